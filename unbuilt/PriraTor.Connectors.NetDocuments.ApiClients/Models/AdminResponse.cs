using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Admin decision with who made it and when. Status is nullable, and its enum starts at 1, so
    /// only "Approved" and "Rejected" map; another string from the service fails deserialisation
    /// with StringEnumConverter. UtcTime is typed as DateTime?, and its Kind depends on the
    /// serialiser's date handling, not on the name.
    /// </summary>
    [DataContract]
    public class AdminResponse {
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            
            /// <summary>
            /// Enum Approved for "Approved"
            /// </summary>
            [EnumMember(Value = "Approved")]
            Approved = 1,
            
            /// <summary>
            /// Enum Rejected for "Rejected"
            /// </summary>
            [EnumMember(Value = "Rejected")]
            Rejected = 2
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public StatusEnum? Status { get; set; }
        
        /// <summary>
        /// Gets or Sets AdminId
        /// </summary>
        [DataMember(Name="AdminId", EmitDefaultValue=false)]
        public string AdminId { get; set; }
        
        /// <summary>
        /// Gets or Sets AdminName
        /// </summary>
        [DataMember(Name="AdminName", EmitDefaultValue=false)]
        public string AdminName { get; set; }
        
        /// <summary>
        /// Gets or Sets UtcTime
        /// </summary>
        [DataMember(Name="UtcTime", EmitDefaultValue=false)]
        public DateTime? UtcTime { get; set; }
    }
}
