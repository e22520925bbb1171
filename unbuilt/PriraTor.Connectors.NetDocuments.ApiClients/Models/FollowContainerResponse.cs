using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Summary information about post-operation status.
    /// </summary>
    [DataContract]
    public class FollowContainerResponse
    {
        /// <summary>
        /// An indicator of the subscription status.
        /// </summary>
        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public string Status { get; set; }
    }
}
