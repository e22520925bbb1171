/*
 * Bundles highlight strings, a list of ErrorModel entries, a nullable float relevance and a header
 * string into one optional block.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class MiscellaneousInformation
    {
        [DataMember(Name="Highlights", EmitDefaultValue=false)]
        public List<string> Highlights { get; set; }
        [DataMember(Name="Errors", EmitDefaultValue=false)]
        public List<ErrorModel> Errors { get; set; }
        /// <summary>
        /// float? keeps a missing relevance distinct from 0; a value of 0 is still written.
        /// </summary>
        [DataMember(Name="Relevance", EmitDefaultValue=false)]
        public float? Relevance { get; set; }
        [DataMember(Name="SharespaceHeader", EmitDefaultValue=false)]
        public string SharespaceHeader { get; set; }
    }
}
