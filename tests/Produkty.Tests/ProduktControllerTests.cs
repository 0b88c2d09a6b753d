/*
 * Drives ProduktController's two listing actions over a repository on a three-product XML file:
 * the plain listing keeps file order, and the sorted one reuses the Produkty view in name order.
 */
namespace Produkty.Tests
{
    #region Using Directives

    using System.Globalization;
    using System.Linq;
    using System.Web.Mvc;
    using Xunit;

    using Produkty.Controllers;
    using Produkty.Models.ViewModel;
    using test.Models.Concrete;

    #endregion

    /// <summary>
    /// Both listing actions over a repository on an XML file that the test writes.
    /// </summary>
    public class ProduktControllerTests
    {
        /// <summary>
        /// Ids 4, 2, 7 are out of file order and out of name order, so each action's expected rows
        /// tell the two orders apart; the prices come as 49,90, 350 and 79.5.
        /// </summary>
        private readonly ProduktController controller = new ProduktController(new XMLProduktRepository(PlikXml.Zapisz(
            "<products><Product id=\"4\"><Name>Mysz</Name><Description>Optyczna</Description><Price>49,90</Price></Product>" +
            "<Product id=\"2\"><Name>Biurko</Name><Description>Dębowe</Description><Price>350</Price></Product>" +
            "<Product id=\"7\"><Name>Lampa</Name><Description>LED</Description><Price>79.5</Price></Product></products>")));

        /// <summary>
        /// Flattens each product to "Id Nazwa Opis Cena", printing the price with the invariant
        /// culture so the expected strings do not depend on the machine's culture.
        /// </summary>
        private static string[] Wiersze(ActionResult result)
        {
            return ((ProduktView)((ViewResult)result).Model).Produkty
                .Select(p => p.Id + " " + p.Nazwa + " " + p.Opis + " " + p.Cena.ToString(CultureInfo.InvariantCulture))
                .ToArray();
        }

        [Fact]
        public void ProduktyListsEveryProductOfTheFile()
        {
            Assert.Equal(new[] { "4 Mysz Optyczna 49.90", "2 Biurko Dębowe 350", "7 Lampa LED 79.5" }, Wiersze(controller.Produkty()));
        }

        [Fact]
        public void ProduktySortowanePoNazwieRendersProduktyInNameOrder()
        {
            ActionResult result = controller.ProduktySortowanePoNazwie();

            Assert.Equal("Produkty", ((ViewResult)result).ViewName);
            Assert.Equal(new[] { "2 Biurko Dębowe 350", "7 Lampa LED 79.5", "4 Mysz Optyczna 49.90" }, Wiersze(result));
        }
    }
}
