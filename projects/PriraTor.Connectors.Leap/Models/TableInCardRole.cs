using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Only members marked DataMember are serialized, under the names given, because the class
    /// carries DataContract. Newtonsoft.Json honours these attributes as well. With
    /// EmitDefaultValue false, a null property is left out of the JSON rather than sent as null.
    /// </summary>
    [DataContract]
    /// <summary>
    /// A list of tables, corresponding card, and layouts
    /// </summary>
    public class TableInCardRole
    {
        /// <summary>
        /// Table friendly name, i.e. based on what’s displayed in Leap UI
        /// </summary>
        [DataMember(Name = "__name", EmitDefaultValue = false)]
        public string Name { get; set; }
        /// <summary>
        /// The ID of the layout
        /// </summary>
        [DataMember(Name = "layoutId", EmitDefaultValue = false)]
        public string LayoutId { get; set; }
        /// <summary>
        /// The ID of the table
        /// </summary>
        [DataMember(Name = "tableId", EmitDefaultValue = false)]
        public string TableId { get; set; }
        /// <summary>
        /// Card description
        /// </summary>
        [DataMember(Name = "desc", EmitDefaultValue = false)]
        public string Desc { get; set; }
    }
}
