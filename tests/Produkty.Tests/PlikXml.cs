namespace Produkty.Tests
{
    #region Using Directives

    using System.IO;

    #endregion

    /// <summary>
    /// Writes an XML product file for a test into the temp folder.
    /// </summary>
    internal static class PlikXml
    {
        public static string Zapisz(string xml)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, xml);
            return path;
        }
    }
}
