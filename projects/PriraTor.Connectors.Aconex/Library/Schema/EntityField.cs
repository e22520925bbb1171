/*
 * Schema attribute entry that adds the field's mandatory status, read from an XML attribute as raw
 * text.
 */
#region

using System.Reflection;
using System.Xml.Serialization;

#endregion

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("EntityField")]
    public class EntityField : AttributeBase
    {
        [XmlAttribute("MandatoryStatus")]
        public string MandatoryStatus { get; set; }
    }
}
