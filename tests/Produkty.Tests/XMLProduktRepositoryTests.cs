/*
 * Tests AddProduct on temp XML files: new ids follow the highest existing id, an empty products
 * root starts at 1, and a file without a products root makes AddProduct throw while the file and
 * the in-memory list stay as they were.
 */
namespace Produkty.Tests
{
    #region Using Directives

    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Xunit;

    using Produkty.Models.Entities;
    using test.Models.Concrete;

    #endregion

    /// <summary>
    /// AddProduct on XML files that the tests write.
    /// </summary>
    public class XMLProduktRepositoryTests
    {
        [Fact]
        public void AddProductWritesEachProductUnderItsOwnNewId()
        {
            // Ids 1 and 4 leave a gap, so the expected 5 and 6 show that each new id is the
            // largest id plus one (4+1, then 5+1), not the product count plus one, which would
            // give 3.
            string path = PlikXml.Zapisz("<products><Product id=\"1\"><Name>Mysz</Name><Description>Optyczna</Description><Price>49</Price></Product>" +
                "<Product id=\"4\"><Name>Biurko</Name><Description>Dębowe</Description><Price>350</Price></Product></products>");
            var repo = new XMLProduktRepository(path);

            repo.AddProduct(new Produkt { Nazwa = "Lampa", Opis = "LED", Cena = 79.55m });
            repo.AddProduct(new Produkt { Nazwa = "Krzesło", Opis = "Obrotowe", Cena = 120m });

            var expected = new[] { "1 Mysz Optyczna 49", "4 Biurko Dębowe 350", "5 Lampa LED 79.55", "6 Krzesło Obrotowe 120" };
            Func<Produkt, string> row = p => p.Id + " " + p.Nazwa + " " + p.Opis + " " + p.Cena.ToString(CultureInfo.InvariantCulture);
            // A fresh repository on the same path checks what reached the file; the next assert
            // checks the list of the repository that did the adding.
            Assert.Equal(expected, new XMLProduktRepository(path).Produkty.Select(row));
            Assert.Equal(expected, repo.Produkty.Select(row));
        }

        [Fact]
        public void AddProductGivesTheFirstProductOfAnEmptyFileIdOne()
        {
            string path = PlikXml.Zapisz("<products></products>");

            new XMLProduktRepository(path).AddProduct(new Produkt { Nazwa = "Lampa", Opis = "LED", Cena = 79m });

            Assert.Equal(new[] { 1 }, new XMLProduktRepository(path).Produkty.Select(p => p.Id));
        }

        [Fact]
        public void AddProductLeavesFileAndListAsTheyWereWithoutProductsRoot()
        {
            string xml = "<catalogue><Product id=\"1\"><Name>Mysz</Name><Description>Optyczna</Description><Price>49</Price></Product></catalogue>";
            string path = PlikXml.Zapisz(xml);
            var repo = new XMLProduktRepository(path);

            // The root is catalogue, not products, so the add fails; the asserts after it require
            // that nothing was kept in memory or written to the file.
            Assert.ThrowsAny<Exception>(() => repo.AddProduct(new Produkt { Nazwa = "Lampa", Opis = "LED", Cena = 79m }));

            Assert.Equal(new[] { 1 }, repo.Produkty.Select(p => p.Id));
            Assert.Equal(xml, File.ReadAllText(path));
        }
    }
}
