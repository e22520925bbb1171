/*
 * Describes the register fields for one project, split into fields for creating entities and
 * fields for searching.
 */
#region

using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

#endregion


namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("RegisterSchema")]
    public class RegisterSchema
    {
        [XmlAttribute("projectName")]
        public string ProjectName { get; set; }

        [XmlAttribute("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// The child element name picks the concrete type: SingleValueSchemaField or
        /// MultiValueSchemaField; any other name is not mapped into the list.
        /// </summary>
        [XmlArray("EntityCreationSchemaFields")]
        [XmlArrayItem("SingleValueSchemaField", typeof(SingleValueSchemaField))]
        [XmlArrayItem("MultiValueSchemaField", typeof(MultiValueSchemaField))]
        public List<SchemaFieldBase> EntityCreationSchemaFields { get; set; }

        /// <summary>
        /// Uses the same two-type mapping as EntityCreationSchemaFields.
        /// </summary>
        [XmlArray("SearchSchemaFields")]
        [XmlArrayItem("SingleValueSchemaField", typeof(SingleValueSchemaField))]
        [XmlArrayItem("MultiValueSchemaField", typeof(MultiValueSchemaField))]
        public List<SchemaFieldBase> SearchSchemaFields { get; set; }
    }
}
