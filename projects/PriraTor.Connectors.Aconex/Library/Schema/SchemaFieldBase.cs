/*
 * Common shape for single- and multi-value schema fields: name, data type, identifier and a
 * polymorphic attribute list. Being abstract, it is instantiated only through a subclass chosen by
 * element name.
 */
#region

using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;

#endregion

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [DebuggerDisplay("Id={" + nameof(Identifier) + "}; Title={" + nameof(FieldName) + "}; Type={" + nameof(DataType) + "};")]
    public abstract class SchemaFieldBase
    {
        /// <summary>
        /// Child element names EntityField, SearchResultField and SearchableField select the
        /// concrete AttributeBase subtype; renaming those classes renames the elements.
        /// </summary>
        [XmlArray(nameof(Attributes))]
        [XmlArrayItem(nameof(EntityField), typeof(EntityField))]
        [XmlArrayItem(nameof(SearchResultField), typeof(SearchResultField))]
        [XmlArrayItem(nameof(SearchableField), typeof(SearchableField))]
        public List<AttributeBase> Attributes { get; set; }

        [XmlElement(nameof(FieldName))]
        public string FieldName { get; set; }

        [XmlElement(nameof(DataType))]
        public string DataType { get; set; }

        [XmlElement(nameof(Identifier))]
        public string Identifier { get; set; }
    }
}
