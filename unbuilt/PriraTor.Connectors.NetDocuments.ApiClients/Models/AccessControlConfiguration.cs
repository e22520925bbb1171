using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// One view/edit/share/administrator/none entry for a user or group named by Id. Each right is
    /// a nullable bool, so null (left out of the JSON) is distinct from an explicit false. The enum
    /// members start at 1, so default(EntityTypeEnum) is 0 and has no JSON name; leave EntityType
    /// null rather than defaulting it.
    /// </summary>
    [DataContract]
    public class AccessControlConfiguration {
        /// <summary>
        /// Gets or Sets EntityType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum EntityTypeEnum
        {
            
            /// <summary>
            /// Enum User for "User"
            /// </summary>
            [EnumMember(Value = "User")]
            User = 1,
            
            /// <summary>
            /// Enum Group for "Group"
            /// </summary>
            [EnumMember(Value = "Group")]
            Group = 2
        }

        /// <summary>
        /// Gets or Sets EntityType
        /// </summary>
        [DataMember(Name="entityType", EmitDefaultValue=false)]
        public EntityTypeEnum? EntityType { get; set; }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        
        /// <summary>
        /// Gets or Sets View
        /// </summary>
        [DataMember(Name="view", EmitDefaultValue=false)]
        public bool? View { get; set; }
        
        /// <summary>
        /// Gets or Sets Edit
        /// </summary>
        [DataMember(Name="edit", EmitDefaultValue=false)]
        public bool? Edit { get; set; }
        
        /// <summary>
        /// Gets or Sets Share
        /// </summary>
        [DataMember(Name="share", EmitDefaultValue=false)]
        public bool? Share { get; set; }
        
        /// <summary>
        /// Gets or Sets Administrator
        /// </summary>
        [DataMember(Name="administrator", EmitDefaultValue=false)]
        public bool? Administrator { get; set; }
        
        /// <summary>
        /// Gets or Sets None
        /// </summary>
        [DataMember(Name="none", EmitDefaultValue=false)]
        public bool? None { get; set; }
    }
}
