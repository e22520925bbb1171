using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A document's details as the web service returns them.
    /// </summary>
    public class DocumentInfo
    {
        public DocumentInfo(XElement element)
        {
            Id = (int)element.Attribute("DocumentID");
            Name = (string)element.Attribute("Name");
            Path = (string)element.Attribute("Path");
            CheckoutBy = (string)element.Attribute("CheckoutBy");
        }

        public int Id { get; }

        public string Name { get; }

        public string Path { get; }

        /// <summary>
        /// The user who has the document checked out, empty when nobody has.
        /// </summary>
        public string CheckoutBy { get; }
    }
}
