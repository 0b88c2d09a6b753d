/*
 * Defines the product store: a queryable view of all products and a way to add one.
 */
namespace Produkty.Models.Abstract
{
    #region Using Directives

    using System.Linq;

    using Produkty.Models.Entities;

    #endregion

    public interface IProduktRepository
    {
        IQueryable<Produkt> Produkty { get; }
        void AddProduct(Produkt produkt);

    }
}
