/*
 * Starts the web application by registering areas, global filters and routes, then replacing the
 * controller factory so controllers are built through Ninject with their repository injected.
 */
namespace Produkty
{
    #region Using Directives

    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Produkty.Infrastructure;

    #endregion

    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            // Unhandled exceptions in any action render the Error view when custom errors are on.
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // With all defaults, a request for the site root goes to ProduktController.Produkty;
            // id may be omitted.
            routes.MapRoute(
                "Default",                                              // Route name
                "{controller}/{action}/{id}",                           // URL with parameters
                new { controller = "Produkt", action = "Produkty", id = UrlParameter.Optional }  // Parameter defaults
            );
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);

            //Wyznacz ControllerFactory
            ControllerBuilder.Current.SetControllerFactory(new NinjectFactory());
        }
    }
}
