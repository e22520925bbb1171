using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// The outcome of an email download, with the paths of the documents and index files written.
    /// </summary>
    internal class ImportItems
    {
        public ActionResult Result { get; set; }

        public string[] Documents { get; set; }

        public string[] Indexes { get; set; }
    }
}
