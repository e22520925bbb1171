using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// An object handle of the form "Type-Number", such as "Collection-12"; "Server" has no number.
    /// </summary>
    public class DSReference
    {
        [XmlAttribute("handle")]
        public string Handle { get; set; }

        [XmlIgnore]
        public string HandleType => Handle?.Split('-')[0];

        /// <summary>
        /// The number after the dash, 0 when there is none.
        /// </summary>
        [XmlIgnore]
        public int HandleNumber => int.TryParse(Handle?.Substring(Handle.IndexOf('-') + 1), out var number) ? number : 0;
    }
}
