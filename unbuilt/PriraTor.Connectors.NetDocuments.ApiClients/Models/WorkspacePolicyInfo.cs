using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Policy summary used as the value in WorkspaceLookupResponse.WorkspacePolicies, which is
    /// keyed by PolicyId. Applied stays null when the policy was never applied.
    /// </summary>
    [DataContract]
    public  class WorkspacePolicyInfo
    {
        /// <summary>
        /// The ID of the workspace security policy that applies to the workspace.
        /// </summary>
        [DataMember(Name = "policyId", EmitDefaultValue = false)]
        public string PolicyId { get; set; }


        /// <summary>
        /// Name of the workspace security policy that applies to the workspace. Null if user has no permission to view the policy.
        /// </summary>
        [DataMember(Name = "policyName", EmitDefaultValue = false)]
        public string PolicyName { get; set; }


        /// <summary>
        /// When the workspace security policy was applied. It is null if it was never applied.
        /// </summary>
        [DataMember(Name = "applied", EmitDefaultValue = false)]
        public DateTime? Applied { get; set; }
    }
}
