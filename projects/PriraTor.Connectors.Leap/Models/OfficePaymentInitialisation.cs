/*
 * Holds the office-payment header that OfficePaymentViewInitialisation carries in its
 * OfficePayment member. Each property maps to a data-contract member with the same wire name.
 * Every member is nullable and marked EmitDefaultValue = false, so a data-contract serializer
 * leaves out any member that is null. A member absent from incoming data stays null after
 * deserialization. The class has no logic and only shapes data.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentInitialisation
    {
        [DataMember(Name = "OfficePaymentGUID", EmitDefaultValue = false)]
        public Nullable<Guid> OfficePaymentGUID { get; set; }

        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Nullable<Guid> BankAccountGUID { get; set; }

        [DataMember(Name = "SupplierGUID", EmitDefaultValue = false)]
        public Nullable<Guid> SupplierGUID { get; set; }

        [DataMember(Name = "PaymentTypeDetailsGUID", EmitDefaultValue = false)]
        public Nullable<Guid> PaymentTypeDetailsGUID { get; set; }

        /// <summary>
        /// The date is a plain string rather than a DateTime, so the text received is kept as it is
        /// and any parsing is left to the caller.
        /// </summary>
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public string TransactionDate { get; set; }

        [DataMember(Name = "PaymentNumber", EmitDefaultValue = false)]
        public string PaymentNumber { get; set; }

        [DataMember(Name = "PayToAddressee", EmitDefaultValue = false)]
        public string PayToAddressee { get; set; }

        [DataMember(Name = "PaymentTypeGUID", EmitDefaultValue = false)]
        public Nullable<Guid> PaymentTypeGUID { get; set; }

        [DataMember(Name = "PaymentTypeName", EmitDefaultValue = false)]
        public string PaymentTypeName { get; set; }

        [DataMember(Name = "PaymentTypeId", EmitDefaultValue = false)]
        public Nullable<int> PaymentTypeId { get; set; }

        [DataMember(Name = "PaymentSubTypeId", EmitDefaultValue = false)]
        public Nullable<int> PaymentSubTypeId { get; set; }

        /// <summary>
        /// The default of a Nullable&lt;bool&gt; is null, not false, so false is still written out
        /// and only an unset value is omitted; the same holds for PaymentProcessed and Void.
        /// </summary>
        [DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
        public Nullable<bool> ReversedOrReversal { get; set; }

        [DataMember(Name = "PaymentProcessed", EmitDefaultValue = false)]
        public Nullable<bool> PaymentProcessed { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Nullable<Int64> RowVersion { get; set; }

        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }

        /// <summary>
        /// AutoNumber is typed int here, whereas OfficePaymentReverse declares its AutoNumber as
        /// bool.
        /// </summary>
        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public Nullable<int> AutoNumber { get; set; }

        [DataMember(Name = "ChequeSVGLayout", EmitDefaultValue = false)]
        public Nullable<Guid> ChequeSVGLayout { get; set; }

        [DataMember(Name = "ReversalInfo", EmitDefaultValue = false)]
        public string ReversalInfo { get; set; }

        [DataMember(Name = "Void", EmitDefaultValue = false)]
        public Nullable<bool> Void { get; set; }

        [DataMember(Name = "ReversalGUID", EmitDefaultValue = false)]
        public Nullable<Guid> ReversalGUID { get; set; }

        [DataMember(Name = "PayToName", EmitDefaultValue = false)]
        public string PayToName { get; set; }
    }
}
