/*
 * Holds one bank account as read from or written to JSON. Every property is a string or a nullable
 * value bound to a fixed key by DataMember, and the class runs no logic of its own. Because the
 * class is a DataContract, only members marked DataMember take part in serialisation.
 * EmitDefaultValue = false drops any property left null from the output, and a key missing from
 * incoming JSON leaves its property null.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficeReceiptBankAccount
    {
        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Guid? BankAccountGUID { get; set; }

        [DataMember(Name = "AccountName", EmitDefaultValue = false)]
        public string AccountName { get; set; }

        [DataMember(Name = "AccountNumber", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "BSB", EmitDefaultValue = false)]
        public string BSB { get; set; }

        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }

        /// <summary>
        /// EmitDefaultValue compares against the nullable's default, which is null, not 0. So an
        /// AccountUsage of 0 is still written and only an unset value is omitted. The same holds
        /// for every int?, bool? and long? in this class: for example, Deleted = false is sent.
        /// </summary>
        [DataMember(Name = "AccountUsage", EmitDefaultValue = false)]
        public int? AccountUsage { get; set; }

        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        [DataMember(Name = "Drawer", EmitDefaultValue = false)]
        public string Drawer { get; set; }

        [DataMember(Name = "ChequeSVGLayoutGUID", EmitDefaultValue = false)]
        public Guid? ChequeSVGLayoutGUID { get; set; }

        [DataMember(Name = "ChequeLayoutId", EmitDefaultValue = false)]
        public int? ChequeLayoutId { get; set; }

        [DataMember(Name = "ChequeMarginV", EmitDefaultValue = false)]
        public int? ChequeMarginV { get; set; }

        [DataMember(Name = "ChequeMarginH", EmitDefaultValue = false)]
        public int? ChequeMarginH { get; set; }

        [DataMember(Name = "ChequeNumber", EmitDefaultValue = false)]
        public int? ChequeNumber { get; set; }

        [DataMember(Name = "ReceiptNumber", EmitDefaultValue = false)]
        public int? ReceiptNumber { get; set; }

        [DataMember(Name = "BankDepositNumber", EmitDefaultValue = false)]
        public int? BankDepositNumber { get; set; }

        [DataMember(Name = "JournalNumber", EmitDefaultValue = false)]
        public int? JournalNumber { get; set; }

        [DataMember(Name = "EFTNumber", EmitDefaultValue = false)]
        public int? EFTNumber { get; set; }

        [DataMember(Name = "BankRecStatementDate", EmitDefaultValue = false)]
        public DateTime? BankRecStatementDate { get; set; }

        /// <summary>
        /// No rounding or scale is applied here; the value is whatever the serializer parses into a
        /// double.
        /// </summary>
        [DataMember(Name = "BankRecStatementBalance", EmitDefaultValue = false)]
        public double? BankRecStatementBalance { get; set; }

        /// <summary>
        /// BankCurrentDate is a plain string while BankRecStatementDate above is DateTime?, so this
        /// value is carried exactly as received and is never parsed or checked as a date here.
        /// </summary>
        [DataMember(Name = "BankCurrentDate", EmitDefaultValue = false)]
        public string BankCurrentDate { get; set; }

        [DataMember(Name = "RapidPayVerificationStatus", EmitDefaultValue = false)]
        public int? RapidPayVerificationStatus { get; set; }
    }
}
