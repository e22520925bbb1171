using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// A display label of the schema.
    /// </summary>
    public class Label
    {
        [XmlText]
        public string Value { get; set; }
    }
}
