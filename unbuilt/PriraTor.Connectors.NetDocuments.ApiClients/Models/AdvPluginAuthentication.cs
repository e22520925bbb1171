using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Advanced-plugin authentication payload. It carries the "hugx" string and an expiry timestamp
    /// keyed "eIdExp". The expiry is nullable, so a missing value reads as null, not as already
    /// expired.
    /// </summary>
    [DataContract]
    public class AdvPluginAuthentication {
        
        /// <summary>
        /// Gets or Sets Hugx
        /// </summary>
        [DataMember(Name="hugx", EmitDefaultValue=false)]
        public string Hugx { get; set; }
        
        /// <summary>
        /// Gets or Sets EIdExp
        /// </summary>
        [DataMember(Name="eIdExp", EmitDefaultValue=false)]
        public DateTime? EIdExp { get; set; }
    }
}
