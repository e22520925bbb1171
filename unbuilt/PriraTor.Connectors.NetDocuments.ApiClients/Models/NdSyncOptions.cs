/*
 * Pairs a nullable all-users switch with a list of address strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class NdSyncOptions
    {
        [DataMember(Name="IsNdSyncOnForAll", EmitDefaultValue=false)]
        public bool? IsNdSyncOnForAll { get; set; }
        /// <summary>
        /// A null list is omitted on write; an empty list is sent as [].
        /// </summary>
        [DataMember(Name="NdSyncAddresses", EmitDefaultValue=false)]
        public List<string> NdSyncAddresses { get; set; }
    }
}
