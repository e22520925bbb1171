using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Field id and value pair on an ancestor path. FieldId is int?, so a missing id stays null
    /// rather than becoming 0.
    /// </summary>
    [DataContract]
    public class AdminLookupAncestry {
        
        /// <summary>
        /// Gets or Sets FieldId
        /// </summary>
        [DataMember(Name="FieldId", EmitDefaultValue=false)]
        public int? FieldId { get; set; }
        
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }
    }
}
