using System.Xml;
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// Vendor extension elements of a request or response.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class cmisExtensionType
    {
        [XmlAnyElement]
        public XmlElement[] Any;
    }
}
