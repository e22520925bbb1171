/*
 * Wraps a single nullable flag read from the JSON key "isValid".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// A null IsValid is left out when written and comes from an absent or null key, which differs
    /// from false.
    /// </summary>
    [DataContract]
    public class AnalyticsValidationModel {
        
        /// <summary>
        /// Gets or Sets IsValid
        /// </summary>
        [DataMember(Name="isValid", EmitDefaultValue=false)]
        public bool? IsValid { get; set; }
    }
}
