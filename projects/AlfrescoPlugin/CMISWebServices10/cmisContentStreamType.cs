using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// A document's content; MTOM sends the stream as a binary part.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public class cmisContentStreamType
    {
        [XmlElement(DataType = "integer")]
        public string length;
        public string mimeType;
        public string filename;
        public byte[] stream;
    }
}
