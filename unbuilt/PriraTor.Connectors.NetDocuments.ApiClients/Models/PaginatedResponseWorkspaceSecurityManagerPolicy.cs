/*
 * Holds one page of WorkspaceSecurityManagerPolicy items with a next token string and an optional
 * total.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class PaginatedResponseWorkspaceSecurityManagerPolicy
    {
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<WorkspaceSecurityManagerPolicy> Items { get; set; }
        [DataMember(Name="NextToken", EmitDefaultValue=false)]
        public string NextToken { get; set; }
        /// <summary>
        /// int? caps the total at 2,147,483,647, while the similar counts in ListViewResponse and
        /// PDCResponse use long?.
        /// </summary>
        [DataMember(Name="TotalItems", EmitDefaultValue=false)]
        public int? TotalItems { get; set; }
    }
}
