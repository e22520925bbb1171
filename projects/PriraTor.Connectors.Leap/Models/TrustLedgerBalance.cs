/*
 * Holds nullable double amounts under the exact key names given, with no calculation between them.
 * Any relation among Balance, Uncleared and Available comes from the data, not from this type. A
 * zero amount is still written, because only null counts as the default of double?.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustLedgerBalance
    {
        [DataMember(Name = "Balance", EmitDefaultValue = false)]
        public double? Balance { get; set; }
        
        [DataMember(Name = "Uncleared", EmitDefaultValue = false)]
        public double? Uncleared { get; set; }
        
        [DataMember(Name = "Available", EmitDefaultValue = false)]
        public double? Available { get; set; }
        
        [DataMember(Name = "AvailableAbsolute", EmitDefaultValue = false)]
        public double? AvailableAbsolute { get; set; }
        
        [DataMember(Name = "PTFAmount", EmitDefaultValue = false)]
        public double? PTFAmount { get; set; }
        
        [DataMember(Name = "PTFAmountInv", EmitDefaultValue = false)]
        public double? PTFAmountInv { get; set; }
        
        [DataMember(Name = "PTFAmountPay", EmitDefaultValue = false)]
        public double? PTFAmountPay { get; set; }
        
        [DataMember(Name = "AnticipatedDepositAmount", EmitDefaultValue = false)]
        public double? AnticipatedDepositAmount { get; set; }
    }
}
