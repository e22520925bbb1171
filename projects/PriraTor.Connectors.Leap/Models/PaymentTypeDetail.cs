/*
 * Holds the details entered for one payment, a mix of account, cheque, authorisation and biller
 * fields. Every member is optional, and a value left null is left out of serialised output.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PaymentTypeDetail
    {
        [DataMember(Name = "PaymentTypeDetailsGUID", EmitDefaultValue = false)]
        public Guid? PaymentTypeDetailsGUID { get; set; }

        [DataMember(Name = "Addressee", EmitDefaultValue = false)]
        public string Addressee { get; set; }

        [DataMember(Name = "BSB", EmitDefaultValue = false)]
        public string BSB { get; set; }

        [DataMember(Name = "AccountNumber", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "AccountName", EmitDefaultValue = false)]
        public string AccountName { get; set; }

        [DataMember(Name = "Drawer", EmitDefaultValue = false)]
        public string Drawer { get; set; }

        /// <summary>
        /// ChequeNumber is a string here but an int? on OfficeReceiptBankAccount, so moving a value
        /// between them needs parsing or formatting. A value such as "007" keeps its leading zeros
        /// only in this class; as an int it becomes 7.
        /// </summary>
        [DataMember(Name = "ChequeNumber", EmitDefaultValue = false)]
        public string ChequeNumber { get; set; }

        [DataMember(Name = "AuthorisationNumber", EmitDefaultValue = false)]
        public string AuthorisationNumber { get; set; }

        [DataMember(Name = "ExpiryDate", EmitDefaultValue = false)]
        public DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// Notes and Coins are double? values, not text, so they are written as JSON numbers. No
        /// total of the two is computed here.
        /// </summary>
        [DataMember(Name = "Notes", EmitDefaultValue = false)]
        public double? Notes { get; set; }

        [DataMember(Name = "Coins", EmitDefaultValue = false)]
        public double? Coins { get; set; }

        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        [DataMember(Name = "BillerCode", EmitDefaultValue = false)]
        public string BillerCode { get; set; }

        [DataMember(Name = "BillerReference", EmitDefaultValue = false)]
        public string BillerReference { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
    }
}
