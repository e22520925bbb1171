using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Aging buckets split into internal and external. Either side may be null when the reply omits
    /// it.
    /// </summary>
    [DataContract]
    public class AgingInfo {
        
        /// <summary>
        /// Gets or Sets Internal
        /// </summary>
        [DataMember(Name="Internal", EmitDefaultValue=false)]
        public Aging Internal { get; set; }
        
        /// <summary>
        /// Gets or Sets External
        /// </summary>
        [DataMember(Name="External", EmitDefaultValue=false)]
        public Aging External { get; set; }
    }
}
