/*
 * String property: each value element holds one string of the property's values.
 */
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class cmisPropertyString : cmisProperty
    {
        [XmlElement("value")]
        public string[] value;
    }
}
