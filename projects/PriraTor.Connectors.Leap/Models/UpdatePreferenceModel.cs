/*
 * Holds preference values in one JSON object: one GUID followed by a run of string members, each
 * written under its PascalCase key and dropped when null. Every value except the first is a
 * string, so nothing here checks or converts their content, and whatever text is set is sent as it
 * stands.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class UpdatePreferenceModel
    {
        /// <summary>
        /// Typed Guid?, not a number or a string, so the value under this key has to be a GUID
        /// despite the member's name.
        /// </summary>
        [DataMember(Name = "StatutoryDepositMatterFileNumber", EmitDefaultValue = false)]
        public Guid? StatutoryDepositMatterFileNumber { get; set; }
        
        [DataMember(Name = "UndepositedFunds", EmitDefaultValue = false)]
        public string UndepositedFunds { get; set; }
        
        [DataMember(Name = "DebtorsAdjustment", EmitDefaultValue = false)]
        public string DebtorsAdjustment { get; set; }
        
        [DataMember(Name = "Debtors", EmitDefaultValue = false)]
        public string Debtors { get; set; }
        
        [DataMember(Name = "ClientFees", EmitDefaultValue = false)]
        public string ClientFees { get; set; }
        
        [DataMember(Name = "CostRecoveries", EmitDefaultValue = false)]
        public string CostRecoveries { get; set; }
        
        [DataMember(Name = "PaymentsReceived", EmitDefaultValue = false)]
        public string PaymentsReceived { get; set; }
        
        [DataMember(Name = "ClientCredits", EmitDefaultValue = false)]
        public string ClientCredits { get; set; }
        
        [DataMember(Name = "OfficePayment", EmitDefaultValue = false)]
        public string OfficePayment { get; set; }
        
        [DataMember(Name = "DiscountsGiven", EmitDefaultValue = false)]
        public string DiscountsGiven { get; set; }
        
        [DataMember(Name = "DebtorWriteOffs", EmitDefaultValue = false)]
        public string DebtorWriteOffs { get; set; }
        
        [DataMember(Name = "PaymentWriteOffs", EmitDefaultValue = false)]
        public string PaymentWriteOffs { get; set; }
        
        /// <summary>
        /// A free string as well; no enum restricts its values.
        /// </summary>
        [DataMember(Name = "AccountingBasis", EmitDefaultValue = false)]
        public string AccountingBasis { get; set; }
        
        /// <summary>
        /// Like the other strings, only null leaves this key out of the output.
        /// </summary>
        [DataMember(Name = "XeroTaxAccountCode", EmitDefaultValue = false)]
        public string XeroTaxAccountCode { get; set; }
    }
}
