using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Bank account information
    /// </summary>
    [DataContract]
    public class BankAccountJson {
        /// <summary>
        /// Gets or Sets Bsb
        /// </summary>
        [DataMember(Name="bsb", EmitDefaultValue=false)]
        public string Bsb { get; set; }

        /// <summary>
        /// Gets or Sets AccountName
        /// </summary>
        [DataMember(Name="accountName", EmitDefaultValue=false)]
        public string AccountName { get; set; }

        /// <summary>
        /// Gets or Sets AccountNumber
        /// </summary>
        [DataMember(Name="accountNumber", EmitDefaultValue=false)]
        public string AccountNumber { get; set; }

    }
}
