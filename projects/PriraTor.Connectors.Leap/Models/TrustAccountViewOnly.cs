using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Every member is nullable and omitted when null. A read result therefore leaves any field the
    /// service did not return as null, rather than as 0 or false.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Trust account, view-only model for read methods
    /// </summary>
    public class TrustAccountViewOnly
    {
        /// <summary>
        /// Trust account ID
        /// </summary>
        [DataMember(Name = "AccountId", EmitDefaultValue = false)]
        public Guid? AccountId { get; set; }
        /// <summary>
        /// ImportedFrom unique value for cross-referencing
        /// </summary>
        [DataMember(Name = "ImportedFrom", EmitDefaultValue = false)]
        public string ImportedFrom { get; set; }
        /// <summary>
        /// Custom unique identifier. Used as optional parameter on create only.
        /// </summary>
        [DataMember(Name = "ExternalCodeUnique", EmitDefaultValue = false)]
        public string ExternalCodeUnique { get; set; }
        /// <summary>
        /// Account name, required.
        /// </summary>
        [DataMember(Name = "AccountName", EmitDefaultValue = false)]
        public string AccountName { get; set; }
        /// <summary>
        /// Bank name.
        /// </summary>
        [DataMember(Name = "BankName", EmitDefaultValue = false)]
        public string BankName { get; set; }
        /// <summary>
        /// Account number, required.
        /// </summary>
        [DataMember(Name = "AccountNumber", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }
        /// <summary>
        /// Account BSB number.
        /// </summary>
        [DataMember(Name = "AccountBsb", EmitDefaultValue = false)]
        public string AccountBsb { get; set; }
        /// <summary>
        /// Last known receipt number.
        /// </summary>
        [DataMember(Name = "LastReceiptNumber", EmitDefaultValue = false)]
        public int? LastReceiptNumber { get; set; }
        /// <summary>
        /// Last known cheque number.
        /// </summary>
        [DataMember(Name = "LastChequeNumber", EmitDefaultValue = false)]
        public int? LastChequeNumber { get; set; }
        /// <summary>
        /// Last known bank deposit number.
        /// </summary>
        [DataMember(Name = "LastBankDepNumber", EmitDefaultValue = false)]
        public int? LastBankDepNumber { get; set; }
        /// <summary>
        /// Last known journal number.
        /// </summary>
        [DataMember(Name = "LastJournalNumber", EmitDefaultValue = false)]
        public int? LastJournalNumber { get; set; }
        /// <summary>
        /// Last known reconciled date.
        /// </summary>
        [DataMember(Name = "LastReconciledDate", EmitDefaultValue = false)]
        public DateTime? LastReconciledDate { get; set; }
        /// <summary>
        /// Last known cash receipt report page number.
        /// </summary>
        [DataMember(Name = "CashRecReportLastPageNumber", EmitDefaultValue = false)]
        public int? CashRecReportLastPageNumber { get; set; }
        /// <summary>
        /// Last known cash payment report page number.
        /// </summary>
        [DataMember(Name = "CashPayReportLastPageNumber", EmitDefaultValue = false)]
        public int? CashPayReportLastPageNumber { get; set; }
        /// <summary>
        /// Last known journal report page number.
        /// </summary>
        [DataMember(Name = "JournalReportLastPageNumber", EmitDefaultValue = false)]
        public int? JournalReportLastPageNumber { get; set; }
        /// <summary>
        /// Last statement balance.
        /// </summary>
        [DataMember(Name = "LastStatementBalance", EmitDefaultValue = false)]
        public double? LastStatementBalance { get; set; }
        /// <summary>
        /// Is trust account the default account.
        /// </summary>
        [DataMember(Name = "DefaultAccount", EmitDefaultValue = false)]
        public bool? DefaultAccount { get; set; }
        /// <summary>
        /// AccountName.
        /// </summary>
        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }
        /// <summary>
        /// StateCode.
        /// </summary>
        [DataMember(Name = "StateCode", EmitDefaultValue = false)]
        public string StateCode { get; set; }
    }
}
