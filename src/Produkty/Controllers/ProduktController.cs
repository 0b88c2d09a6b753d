/*
 * Serves the product list page: each action reads products from the injected repository, wraps
 * them in a ProduktView and renders the shared Produkty view, either in repository order or sorted
 * by Nazwa.
 */
namespace Produkty.Controllers
{
    #region Using Directives

    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    using Produkty.Models.ViewModel;
    using Produkty.Models.Entities;
    using  Produkty.Models.Abstract;
    using System.Linq.Expressions;

    #endregion

    public class ProduktController : Controller
    {
        private IProduktRepository repo;

        public ProduktController(IProduktRepository _repo)
        {
            repo = _repo;
        }

        public ActionResult Produkty()
        {
            ProduktView model = new ProduktView()
            {
                Produkty = repo.Produkty
            };

            return View(model);
        }

        public ActionResult ProduktySortowanePoNazwie()
        {
            ProduktView model = new ProduktView()
            {
                Produkty = repo.Produkty.OrderBy(x => x.Nazwa)
            };

            // The view name is given because this action's name differs from the Produkty view.
            return View("Produkty", model);
        }

    }
}
