/*
 * Groups four values read together from one JSON object: the last transaction number, an
 * OfficeReceiptPreference, and lists of OfficeReceiptBankAccount and PaymentType. The lists stay
 * null, not empty, when their keys are absent, so check for null before iterating.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceiptCreateInitialisationData
    {
        [DataMember(Name = "LastTranNum", EmitDefaultValue = false)]
        public int? LastTranNum { get; set; }

        [DataMember(Name = "Preference", EmitDefaultValue = false)]
        public OfficeReceiptPreference Preference { get; set; }

        [DataMember(Name = "BankAccounts", EmitDefaultValue = false)]
        public List<OfficeReceiptBankAccount> BankAccounts { get; set; }

        [DataMember(Name = "PaymentTypeList", EmitDefaultValue = false)]
        public List<PaymentType> PaymentTypeList { get; set; }
    }
}
