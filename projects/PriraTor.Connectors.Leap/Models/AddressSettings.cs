using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Defines which address is preferred for contact
    /// </summary>
    [DataContract]
    public class AddressSettings {
        /// <summary>
        /// Default address type for contact. Available values: address, futureAddress.
        /// </summary>
        /// <value>Default address type for contact. Available values: address, futureAddress.</value>
        [DataMember(Name="defaultAddress", EmitDefaultValue=false)]
        public string DefaultAddress { get; set; }

    }
}
