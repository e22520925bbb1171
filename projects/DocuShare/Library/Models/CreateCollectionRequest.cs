using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// An MKCOL body: the title of the new collection.
    /// </summary>
    [XmlRoot("mkcol")]
    public class CreateCollectionRequest
    {
        public CreateCollectionRequest()
        {
        }

        public CreateCollectionRequest(string title)
        {
            Title = title;
        }

        [XmlElement("title")]
        public string Title { get; set; }
    }
}
