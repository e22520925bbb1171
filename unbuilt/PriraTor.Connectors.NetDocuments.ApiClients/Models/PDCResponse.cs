/*
 * Has the same Results, TotalFound and SkipToken members as ListViewResponse, plus a nullable
 * nextsyncdate timestamp.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class PDCResponse
    {
        /// <summary>
        /// The wire name is all lowercase, so it differs in case from the property name
        /// Nextsyncdate.
        /// </summary>
        [DataMember(Name="nextsyncdate", EmitDefaultValue=false)]
        public DateTime? Nextsyncdate { get; set; }
        [DataMember(Name="Results", EmitDefaultValue=false)]
        public List<DocumentModel> Results { get; set; }
        [DataMember(Name="TotalFound", EmitDefaultValue=false)]
        public long? TotalFound { get; set; }
        [DataMember(Name="SkipToken", EmitDefaultValue=false)]
        public string SkipToken { get; set; }
    }
}
