/*
 * Keeps products from an XML file in a list: the constructor parses each Product element, Produkty
 * exposes the list as a query, and AddProduct appends a new element to the file before adding to
 * the list.
 */
namespace test.Models.Concrete
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;

    using Produkty.Models.Entities;
    using Produkty.Models.Abstract;

    #endregion

    public class XMLProduktRepository : IProduktRepository
    {
        private string filename;

        private List<Produkt> products;

        public XMLProduktRepository(string xmlfilename)
        {
            filename = xmlfilename;
            products = new List<Produkt>();            
            
            XDocument xdoc = LoadDocument(xmlfilename);

            IEnumerable<XElement> elements = xdoc.Descendants("Product");

            // Commas in Price become points before an invariant-culture parse, so both 12,50 and
            // 12.50 give 12.50.
            foreach (XElement item in elements)
            {
                // A missing id attribute or child element, or text that does not parse, throws and
                // stops construction.
                products.Add(new Produkt() {
                    Id = int.Parse(item.Attribute("id").Value),
                    Nazwa = item.Element("Name").Value,
                    Opis = item.Element("Description").Value,
                    Cena = decimal.Parse(item.Element("Price").Value.Replace(",", "."), CultureInfo.InvariantCulture)
                });
            }
        }

        public IQueryable<Produkt> Produkty
        {
            // Each call wraps the live list, so products added later appear in new queries.
            get { return products.AsQueryable<Produkt>(); }
        }
        public void AddProduct(Produkt product)
        {
            XDocument xdoc = LoadDocument(filename);

            XElement products = xdoc.Element("products");

            XElement newProduct = new XElement("Product");
            // The new id is one more than the largest id in the list, or 1 when the list is empty.
            product.Id = this.products.Select(x => x.Id).DefaultIfEmpty().Max() + 1;
            newProduct.Add(new XAttribute("id", product.Id));
            newProduct.Add(new XElement("Name", product.Nazwa));
            newProduct.Add(new XElement("Description", product.Opis));
            // The decimal is written in invariant form with a point, which the constructor reads
            // back.
            newProduct.Add(new XElement("Price", product.Cena));

            products.Add(newProduct);

            xdoc.Save(filename);

            // The in-memory list changes only after the file has been saved.
            this.products.Add(product);
        }

        private static XDocument LoadDocument(string path)
        {
            XmlReaderSettings settings = new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Prohibit,
                XmlResolver = null
            };

            // A file containing a DTD throws XmlException; the reader is disposed once loading
            // ends.
            using (XmlReader reader = XmlReader.Create(path, settings))
            {
                return XDocument.Load(reader);
            }
        }

    }
}
