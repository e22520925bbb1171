/*
 * Links a policy id, kept as a string, to a list of PolicyAppliedWorkspace entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class PolicyWorkspaces
    {
        [DataMember(Name="policyId", EmitDefaultValue=false)]
        public string PolicyId { get; set; }
        /// <summary>
        /// A null list is left out when written; an empty one is still sent.
        /// </summary>
        [DataMember(Name="workspaces", EmitDefaultValue=false)]
        public List<PolicyAppliedWorkspace> Workspaces { get; set; }
    }
}
