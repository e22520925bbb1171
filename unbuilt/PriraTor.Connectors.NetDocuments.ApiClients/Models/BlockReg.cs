using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Block registration record: when it was registered, by whom, and its global id. The
    /// "globalId" key is camelCase while "RegDate" and "RegBy" are PascalCase, so each name must
    /// match the JSON exactly.
    /// </summary>
    [DataContract]
    public class BlockReg {
        
        /// <summary>
        /// Gets or Sets RegDate
        /// </summary>
        [DataMember(Name="RegDate", EmitDefaultValue=false)]
        public DateTime? RegDate { get; set; }
        
        /// <summary>
        /// Gets or Sets RegBy
        /// </summary>
        [DataMember(Name="RegBy", EmitDefaultValue=false)]
        public string RegBy { get; set; }
        
        /// <summary>
        /// Gets or Sets GlobalId
        /// </summary>
        [DataMember(Name="globalId", EmitDefaultValue=false)]
        public string GlobalId { get; set; }
    }
}
