/*
 * Groups retention policies with a NextPolicyId value and the lists of document and workspace
 * attributes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class RetentionPolicyModel
    {

        /// <summary>
        /// A null list is omitted, but an empty list is not the default value and is written as [].
        /// </summary>
        [DataMember(Name="Policies", EmitDefaultValue=false)]
        public List<Policy> Policies{ get; set; }

        [DataMember(Name="NextPolicyId", EmitDefaultValue=false)]
        public int? NextPolicyId{ get; set; }

        [DataMember(Name="DocumentAttributes", EmitDefaultValue=false)]
        public List<DocumentAttribute> DocumentAttributes{ get; set; }

        [DataMember(Name="WorkspaceAttributes", EmitDefaultValue=false)]
        public List<WorkspaceAttribute> WorkspaceAttributes{ get; set; }


    }
}
