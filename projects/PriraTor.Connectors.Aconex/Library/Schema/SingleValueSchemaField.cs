/*
 * Schema field subtype with no extra data, told apart from the multi-value form by its element
 * name.
 */
#region

using System.Reflection;
using System.Xml.Serialization;

#endregion


namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("SingleValueSchemaField")]
    public class SingleValueSchemaField : SchemaFieldBase
    {
    }
}
