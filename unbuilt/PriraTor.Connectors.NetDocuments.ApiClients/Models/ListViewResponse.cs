/*
 * Carries DocumentModel results with a nullable total count and a skip token string that this
 * class stores without interpreting it.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class ListViewResponse
    {
        [DataMember(Name="Results", EmitDefaultValue=false)]
        public List<DocumentModel> Results { get; set; }
        /// <summary>
        /// Only null is omitted on write; a count of 0 is still sent, because null is the default
        /// for long?.
        /// </summary>
        [DataMember(Name="TotalFound", EmitDefaultValue=false)]
        public long? TotalFound { get; set; }
        [DataMember(Name="SkipToken", EmitDefaultValue=false)]
        public string SkipToken { get; set; }
    }
}
