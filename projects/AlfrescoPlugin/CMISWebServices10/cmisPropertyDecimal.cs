/*
 * Decimal property: each value element holds one number, read into a decimal.
 */
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class cmisPropertyDecimal : cmisProperty
    {
        [XmlElement("value")]
        public decimal[] value;
    }
}
