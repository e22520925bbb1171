using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Minimun time to be charged
    /// </summary>
    [DataContract]
    public class BillingUnit {
        /// <summary>
        /// Gets or Sets Seconds
        /// </summary>
        [DataMember(Name="Seconds", EmitDefaultValue=false)]
        public int? Seconds { get; set; }

    }
}
