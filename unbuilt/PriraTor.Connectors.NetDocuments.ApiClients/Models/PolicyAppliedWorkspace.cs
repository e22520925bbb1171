/*
 * Records one workspace with an Ancestor, a linked key pair, a name, the applier string and an
 * optional applied time.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class PolicyAppliedWorkspace
    {
        /// <summary>
        /// Wire names in this class start in lowercase, unlike the capitalised property names.
        /// </summary>
        [DataMember(Name="ancestor", EmitDefaultValue=false)]
        public Ancestor Ancestor { get; set; }
        [DataMember(Name="linkedKey", EmitDefaultValue=false)]
        public KeyValuePairInt32String LinkedKey { get; set; }
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        [DataMember(Name="appliedBy", EmitDefaultValue=false)]
        public string AppliedBy { get; set; }
        [DataMember(Name="applied", EmitDefaultValue=false)]
        public DateTime? Applied { get; set; }
    }
}
