using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Last access and change per container, split into internal and external. Each slot holds its
    /// own Activity and may be null when the reply omits it. Keys are PascalCase and must match
    /// exactly.
    /// </summary>
    [DataContract]
    public class Activities {
        
        /// <summary>
        /// Gets or Sets ContainerName
        /// </summary>
        [DataMember(Name="ContainerName", EmitDefaultValue=false)]
        public string ContainerName { get; set; }
        
        /// <summary>
        /// Gets or Sets ExternalAccess
        /// </summary>
        [DataMember(Name="ExternalAccess", EmitDefaultValue=false)]
        public Activity ExternalAccess { get; set; }
        
        /// <summary>
        /// Gets or Sets InternalAccess
        /// </summary>
        [DataMember(Name="InternalAccess", EmitDefaultValue=false)]
        public Activity InternalAccess { get; set; }
        
        /// <summary>
        /// Gets or Sets ExternalChange
        /// </summary>
        [DataMember(Name="ExternalChange", EmitDefaultValue=false)]
        public Activity ExternalChange { get; set; }
        
        /// <summary>
        /// Gets or Sets InternalChange
        /// </summary>
        [DataMember(Name="InternalChange", EmitDefaultValue=false)]
        public Activity InternalChange { get; set; }
    }
}
