using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Keys here are camelCase, apart from "ElementName", so check each Name when adding a member.
    /// </summary>
    [DataContract]
    /// <summary>
    /// The name, id and value of the field on a table
    /// </summary>
    public class TemplateField
    {
        /// <summary>
        /// Element name
        /// </summary>
        [DataMember(Name = "ElementName", EmitDefaultValue = false)]
        public string ElementName { get; set; }
        /// <summary>
        /// Table id
        /// </summary>
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }
        /// <summary>
        /// Leaving Order null omits it from the payload, whereas 0 is still sent.
        /// </summary>
        [DataMember(Name = "order", EmitDefaultValue = false)]
        public int? Order { get; set; }
        /// <summary>
        /// Field Id
        /// </summary>
        [DataMember(Name = "fieldId", EmitDefaultValue = false)]
        public string FieldId { get; set; }
        /// <summary>
        /// Field name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
        /// <summary>
        /// Field value
        /// </summary>
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public string Value { get; set; }
    }
}
