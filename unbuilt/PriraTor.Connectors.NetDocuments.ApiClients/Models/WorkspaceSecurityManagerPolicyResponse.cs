using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// One page of security policies. Pass NextOffset back to request the following page; a null
    /// value means the service sent no offset. TotalCount ignores the limit and offset, so it can
    /// exceed Items.Count.
    /// </summary>
    [DataContract]
    public class WorkspaceSecurityManagerPolicyResponse
    {
        /// <summary>
        /// An array of objects that represent the policies.
        /// </summary>
        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<WorkspaceSecurityManagerPolicy> Items { get; set; }


        /// <summary>
        /// An offset that can be used in subsequent calls to get the next subset of items.
        /// </summary>
        [DataMember(Name = "nextOffset", EmitDefaultValue = false)]
        public int? NextOffset { get; set; }


        /// <summary>
        /// The total number of policies without taking in consideration the limit and offset parameters.
        /// </summary>
        [DataMember(Name = "totalCount", EmitDefaultValue = false)]
        public int? TotalCount { get; set; }
    }
}
