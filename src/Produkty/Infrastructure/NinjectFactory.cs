/*
 * Builds controllers through a Ninject kernel whose bindings are made once, in the constructor, so
 * a controller needing IProduktRepository gets an XMLProduktRepository.
 */
namespace Produkty.Infrastructure
{
    #region Using Directives

    using System;
    using System.Web;
    using Ninject;
    using System.Web.Mvc;
    using System.Web.Routing;

    using test.Models.Concrete;
    using Produkty.Models.Abstract;

    #endregion

    public class NinjectFactory : DefaultControllerFactory
    {
        private IKernel ninjectKernel;

        public NinjectFactory()
        {
            ninjectKernel = new StandardKernel();
            AddBindings();
        }

        protected override IController GetControllerInstance(RequestContext requestContext, Type controllerType)
        {
            return controllerType == null ? null : (IController)ninjectKernel.Get(controllerType);
        }

        public void AddBindings()
        {
            // The argument is matched to the constructor parameter named xmlfilename and points to
            // Resources under the application's base directory.
            ninjectKernel.Bind<IProduktRepository>().To<XMLProduktRepository>().WithConstructorArgument("xmlfilename", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "produkty.xml"));
        }

    }
}
