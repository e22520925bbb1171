/*
 * Describes an office receipt: who it came from, the bank account and deposit it relates to, its
 * number, date and payment type, and reversal details. Members are nullable and marked
 * EmitDefaultValue = false, so null members are left out of serialized output and members missing
 * from incoming data stay null. Unlike the payment models, it has no item list.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceipt
    {
        [DataMember(Name = "OfficeReceiptGUID", EmitDefaultValue = false)]
        public Nullable<Guid> OfficeReceiptGUID { get; set; }

        [DataMember(Name = "ReceivedFrom", EmitDefaultValue = false)]
        public string ReceivedFrom { get; set; }

        [DataMember(Name = "MailTo", EmitDefaultValue = false)]
        public string MailTo { get; set; }

        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Nullable<Guid> BankAccountGUID { get; set; }

        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public Nullable<int> AutoNumber { get; set; }

        /// <summary>
        /// TransactionDate is a string here, as in OfficePaymentInitialisation, so its text is not
        /// parsed into a date.
        /// </summary>
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public string TransactionDate { get; set; }

        [DataMember(Name = "PaymentTypeName", EmitDefaultValue = false)]
        public string PaymentTypeName { get; set; }

        [DataMember(Name = "PaymentTypeGUID", EmitDefaultValue = false)]
        public Nullable<Guid> PaymentTypeGUID { get; set; }

        [DataMember(Name = "PaymentTypeId", EmitDefaultValue = false)]
        public Nullable<int> PaymentTypeId { get; set; }

        [DataMember(Name = "PaymentSubTypeId", EmitDefaultValue = false)]
        public Nullable<int> PaymentSubTypeId { get; set; }

        [DataMember(Name = "PaymentTypeDetailsGUID", EmitDefaultValue = false)]
        public Nullable<Guid> PaymentTypeDetailsGUID { get; set; }

        /// <summary>
        /// ReversedOrReversal is a Nullable&lt;int&gt; here but a Nullable&lt;bool&gt; in the
        /// office-payment models. Because its default is null, a value of 0 is still written.
        /// </summary>
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public Nullable<int> ReversedOrReversal { get; set; }

        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        /// <summary>
        /// NeedsBanking is also a Nullable&lt;int&gt;, so both 0 and 1 are serialized and only null
        /// is omitted.
        /// </summary>
        [DataMember(Name = "NeedsBanking", EmitDefaultValue = false)]
        public Nullable<int> NeedsBanking { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Nullable<Int64> RowVersion { get; set; }

        [DataMember(Name = "AccountFileAs", EmitDefaultValue = false)]
        public string AccountFileAs { get; set; }

        [DataMember(Name = "ReversalGUID", EmitDefaultValue = false)]
        public Nullable<Guid> ReversalGUID { get; set; }

        [DataMember(Name = "ReversalInfo", EmitDefaultValue = false)]
        public string ReversalInfo { get; set; }

        [DataMember(Name = "TrustToOfficeTrustpayGUID", EmitDefaultValue = false)]
        public Nullable<Guid> TrustToOfficeTrustpayGUID { get; set; }

        /// <summary>
        /// The deposit GUID, deposit account GUID and deposit account name are separate members,
        /// and no link between them is enforced.
        /// </summary>
        [DataMember(Name = "BankDepositGUID", EmitDefaultValue = false)]
        public Nullable<Guid> BankDepositGUID { get; set; }

        [DataMember(Name = "BankDepositAccountGUID", EmitDefaultValue = false)]
        public Nullable<Guid> BankDepositAccountGUID { get; set; }

        [DataMember(Name = "BankDepositAccountFileAs", EmitDefaultValue = false)]
        public string BankDepositAccountFileAs { get; set; }
    }
}
