/*
 * Binds an AttributeTypeNames XML element, collecting the text of each AttributeTypeName child, in
 * order, into the Values list.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    #pragma warning disable 1591

    [Obfuscation(Exclude = true)]
    [XmlRoot("AttributeTypeNames")]
    public class AttributeTypeNames
    {
        [XmlElement("AttributeTypeName")]
        public List<string> Values { get; set; }
    }
}
