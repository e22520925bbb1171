using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Attribute id, type flag and value list. Id is int?, and Values is null, not empty, when
    /// absent.
    /// </summary>
    [DataContract]
    public class Attributes {
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int? Id { get; set; }
        
        /// <summary>
        /// Gets or Sets IsType
        /// </summary>
        [DataMember(Name="IsType", EmitDefaultValue=false)]
        public bool? IsType { get; set; }
        
        /// <summary>
        /// Gets or Sets Values
        /// </summary>
        [DataMember(Name="Values", EmitDefaultValue=false)]
        public List<string> Values { get; set; }
    }
}
