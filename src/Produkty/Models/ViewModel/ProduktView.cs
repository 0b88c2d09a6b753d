/*
 * Carries the product sequence from the controllers to the view; whatever sequence is assigned,
 * sorted or not, is passed through unchanged.
 */
namespace Produkty.Models.ViewModel
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Web;

    using Produkty.Models.Entities;

    #endregion

    public class ProduktView
    {
        private IEnumerable<Produkt> _produkty;

        public IEnumerable<Produkt> Produkty
        {
            get { return _produkty; }
            set { _produkty = value; }
        }
    }
}
