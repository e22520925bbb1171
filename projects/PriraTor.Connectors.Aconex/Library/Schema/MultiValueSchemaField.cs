/*
 * Schema field whose permitted values are listed as Id and Value pairs.
 */
#region

using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

#endregion

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("MultiValueSchemaField")]
    public class MultiValueSchemaField : SchemaFieldBase
    {
        /// <summary>
        /// Wrapped in a SchemaValues element; each child must be named SchemaValue.
        /// </summary>
        [XmlArray("SchemaValues")]
        [XmlArrayItem("SchemaValue", typeof(SchemaValue))]
        public List<SchemaValue> SchemaValues { get; set; }
    }
}
