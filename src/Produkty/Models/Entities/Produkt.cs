namespace Produkty.Models.Entities
{
    /// <summary>
    /// One catalogue product, as the repository reads it from the XML file.
    /// </summary>
    public class Produkt
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public decimal Cena { get; set; }
    }
}
