using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Attribute record with location, parent and key fields plus an optional cabinet. Delete is a
    /// nullable bool; false is still written, and only null is omitted. This class shares its name
    /// with System.Attribute, which the "using System" directive brings into scope, so an
    /// unqualified use where both namespaces are imported is ambiguous.
    /// </summary>
    [DataContract]
    public class Attribute {
        
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="status", EmitDefaultValue=false)]
        public string Status { get; set; }
        
        /// <summary>
        /// Gets or Sets LocationId
        /// </summary>
        [DataMember(Name="locationId", EmitDefaultValue=false)]
        public string LocationId { get; set; }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        
        /// <summary>
        /// Gets or Sets ParentId
        /// </summary>
        [DataMember(Name="parentId", EmitDefaultValue=false)]
        public string ParentId { get; set; }
        
        /// <summary>
        /// Gets or Sets LKey
        /// </summary>
        [DataMember(Name="lKey", EmitDefaultValue=false)]
        public string LKey { get; set; }
        
        /// <summary>
        /// Gets or Sets PKey
        /// </summary>
        [DataMember(Name="pKey", EmitDefaultValue=false)]
        public string PKey { get; set; }
        
        /// <summary>
        /// Gets or Sets Delete
        /// </summary>
        [DataMember(Name="delete", EmitDefaultValue=false)]
        public bool? Delete { get; set; }
        
        /// <summary>
        /// Gets or Sets Cabinet
        /// </summary>
        [DataMember(Name="cabinet", EmitDefaultValue=false)]
        public Cabinet Cabinet { get; set; }
    }
}
