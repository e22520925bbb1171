using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// WorkspaceLookupResponse
    /// </summary>
    [DataContract]
    public class WorkspaceLookupResponse
    {
        /// <summary>
        /// List of values returned by the lookup attribute.
        /// </summary>
        [DataMember(Name = "Values", EmitDefaultValue = false)]
        public List<AdminLookupResponseValues> Values { get; set; }


        /// <summary>
        /// List of ancestors that a list of values has in common..
        /// </summary>
        [DataMember(Name = "Ancestors", EmitDefaultValue = false)]
        public List<Ancestor> Ancestors { get; set; }


        /// <summary>
        /// The offset to use to query for the next set of values.
        /// </summary>
        [DataMember(Name = "NextOffset", EmitDefaultValue = false)]
        public int? NextOffset { get; set; }


        /// <summary>
        /// The offset to use to query for the next set of values. DEPRECATED use NextOffset
        /// </summary>
        [DataMember(Name = "Count", EmitDefaultValue = false)]
        public int? Count { get; set; }


        /// <summary>
        /// Gets or Sets Workspace security policy infos, that the user has no permission to view. Dictionary is keyed by the workspace security policy ID.
        /// </summary>
        [DataMember(Name = "WorkspacePolicies", EmitDefaultValue = false)]
        public Dictionary<string, WorkspacePolicyInfo> WorkspacePolicies { get; set; }
    }
}
