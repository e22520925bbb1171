/*
 * An id and display value pair offered by a multi-value schema field.
 */
#region

using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;

#endregion

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("SchemaValue")]
    [DebuggerDisplay("Id={" + nameof(Id) + "}; Value={" + nameof(Value) + "}")]
    public class SchemaValue
    {
        [XmlElement("Id")]
        public string Id { get; set; }

        [XmlElement("Value")]
        public string Value { get; set; }
    }
}
