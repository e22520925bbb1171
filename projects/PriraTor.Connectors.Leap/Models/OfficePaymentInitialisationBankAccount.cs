/*
 * Describes one bank account in the BankAccounts list of OfficePaymentViewInitialisation, with
 * each property mapped to a data-contract member of the same name. Every member is nullable and
 * marked EmitDefaultValue = false, so only null members are dropped on serialization. Members
 * missing from incoming data are left null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentInitialisationBankAccount
    {
        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Nullable<Guid> BankAccountGUID { get; set; }

        [DataMember(Name = "AccountName", EmitDefaultValue = false)]
        public string AccountName { get; set; }

        /// <summary>
        /// AccountNumber and BSB are strings, so leading zeros and separators are kept exactly as
        /// received.
        /// </summary>
        [DataMember(Name = "AccountNumber", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "BSB", EmitDefaultValue = false)]
        public string BSB { get; set; }

        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }

        [DataMember(Name = "AccountUsage", EmitDefaultValue = false)]
        public Nullable<int> AccountUsage { get; set; }

        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public Nullable<bool> Deleted { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Nullable<Int64> RowVersion { get; set; }

        [DataMember(Name = "Drawer", EmitDefaultValue = false)]
        public string Drawer { get; set; }

        [DataMember(Name = "ChequeSVGLayoutGUID", EmitDefaultValue = false)]
        public Nullable<Guid> ChequeSVGLayoutGUID { get; set; }

        [DataMember(Name = "ChequeLayoutId", EmitDefaultValue = false)]
        public Nullable<int> ChequeLayoutId { get; set; }

        [DataMember(Name = "ChequeMarginV", EmitDefaultValue = false)]
        public Nullable<int> ChequeMarginV { get; set; }

        [DataMember(Name = "ChequeMarginH", EmitDefaultValue = false)]
        public Nullable<int> ChequeMarginH { get; set; }

        /// <summary>
        /// The counters from here to EFTNumber are Nullable&lt;int&gt;, so a value of 0 is still
        /// serialized because only null matches the default.
        /// </summary>
        [DataMember(Name = "ChequeNumber", EmitDefaultValue = false)]
        public Nullable<int> ChequeNumber { get; set; }

        [DataMember(Name = "ReceiptNumber", EmitDefaultValue = false)]
        public Nullable<int> ReceiptNumber { get; set; }

        [DataMember(Name = "BankDepositNumber", EmitDefaultValue = false)]
        public Nullable<int> BankDepositNumber { get; set; }

        [DataMember(Name = "JournalNumber", EmitDefaultValue = false)]
        public Nullable<int> JournalNumber { get; set; }

        [DataMember(Name = "EFTNumber", EmitDefaultValue = false)]
        public Nullable<int> EFTNumber { get; set; }

        /// <summary>
        /// Unlike BankCurrentDate, this date is a typed Nullable&lt;DateTime&gt;, so its text form
        /// on the wire depends on the serializer's date handling.
        /// </summary>
        [DataMember(Name = "BankRecStatementDate", EmitDefaultValue = false)]
        public Nullable<DateTime> BankRecStatementDate { get; set; }

        [DataMember(Name = "BankRecStatementBalance", EmitDefaultValue = false)]
        public Nullable<double> BankRecStatementBalance { get; set; }

        /// <summary>
        /// BankCurrentDate is a string, so unlike BankRecStatementDate it passes through without
        /// being parsed as a date.
        /// </summary>
        [DataMember(Name = "BankCurrentDate", EmitDefaultValue = false)]
        public string BankCurrentDate { get; set; }
    }
}
