/*
 * Groups the parts of an office-payment view: one OfficePaymentInitialisation header, its
 * OfficePaymentItemInitialisation lines, the payment type details and the
 * OfficePaymentInitialisationBankAccount entries. Any part left null is omitted on serialization
 * and stays null when missing from incoming data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentViewInitialisation
    {
        [DataMember(Name = "OfficePayment", EmitDefaultValue = false)]
        public OfficePaymentInitialisation OfficePayment { get; set; }

        [DataMember(Name = "OfficePaymentItems", EmitDefaultValue = false)]
        public List<OfficePaymentItemInitialisation> OfficePaymentItems { get; set; }

        [DataMember(Name = "PaymentTypeDetails", EmitDefaultValue = false)]
        public PaymentTypeDetail PaymentTypeDetails { get; set; }

        [DataMember(Name = "BankAccounts", EmitDefaultValue = false)]
        public List<OfficePaymentInitialisationBankAccount> BankAccounts { get; set; }
    }
}
