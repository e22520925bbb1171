/*
 * Holds the single text value of a document registration response.
 */
#region

using System.Reflection;
using System.Xml.Serialization;

#endregion

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("RegisterDocumentResult")]
    public class RegisterDocumentResult
    {
        [XmlElement("RegisterDocument")]
        public string RegisterDocument { get; set; }
    }
}
