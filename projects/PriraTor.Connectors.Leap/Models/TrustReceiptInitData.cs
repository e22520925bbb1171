/*
 * Bundles setup data into one JSON object: a matter setting, a preference object, a list of
 * TrustReceiptInitBankAccount entries and a list of payment types. Any part absent from the JSON
 * stays null, including both lists, so callers test them before iterating.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustReceiptInitData
    {
        [DataMember(Name = "MatterSetting", EmitDefaultValue = false)]
        public TrustReceiptInitMatterSetting MatterSetting { get; set; }
        
        [DataMember(Name = "Preference", EmitDefaultValue = false)]
        public TrustReceiptInitPreference Preference { get; set; }
        
        [DataMember(Name = "BankAccounts", EmitDefaultValue = false)]
        public List<TrustReceiptInitBankAccount> BankAccounts { get; set; }
        
        [DataMember(Name = "PaymentTypeList", EmitDefaultValue = false)]
        public List<PaymentType> PaymentTypeList { get; set; }
    }
}
