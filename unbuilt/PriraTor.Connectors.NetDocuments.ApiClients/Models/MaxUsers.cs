/*
 * Holds two optional user-count limits, internal and external, as nullable ints.
 */
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class MaxUsers
    {
        /// <summary>
        /// Only null is omitted on write; a limit of 0 is still sent.
        /// </summary>
        [DataMember(Name="MaxInternalUserCount", EmitDefaultValue=false)]
        public int? MaxInternalUserCount { get; set; }
        [DataMember(Name="MaxExternalUserCount", EmitDefaultValue=false)]
        public int? MaxExternalUserCount { get; set; }
    }
}
