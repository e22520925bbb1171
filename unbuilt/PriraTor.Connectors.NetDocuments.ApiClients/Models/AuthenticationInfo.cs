/*
 * Holds one nullable integer read from the JSON key "Timeout".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// The code gives Timeout no unit, and a null value is left out again when written.
    /// </summary>
    [DataContract]
    public class AuthenticationInfo {
        
        /// <summary>
        /// Gets or Sets Timeout
        /// </summary>
        [DataMember(Name="Timeout", EmitDefaultValue=false)]
        public int? Timeout { get; set; }
    }
}
