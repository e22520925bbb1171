/*
 * One row of ledger history, carried in OfficeLedgerModel's OfficeLedgerHistoryList, with debit
 * and credit amounts split between disbursement and debtor columns. Dates here are DateTime?,
 * unlike the string dates of the invoice display models.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class OfficeLedgerHistoryModel
    {
		[DataMember(Name = "OVOMLIGUID", EmitDefaultValue = false)]
		public Guid? OVOMLIGUID { get; set; }

		[DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
		public DateTime? TransactionDate { get; set; }

		[DataMember(Name = "ItemRefNum", EmitDefaultValue = false)]
		public string ItemRefNum { get; set; }

        [DataMember(Name = "ItemDescription", EmitDefaultValue = false)]
        public string ItemDescription { get; set; }

        /// <summary>
        /// Debit and credit are separate nullable fields rather than one signed amount, so a row
        /// may set either one, both or neither.
        /// </summary>
        [DataMember(Name = "AmountDisbDebit", EmitDefaultValue = false)]
		public double? AmountDisbDebit { get; set; }

		[DataMember(Name = "AmountDisbCredit", EmitDefaultValue = false)]
		public double? AmountDisbCredit { get; set; }

		[DataMember(Name = "AmountDebtorsDebit", EmitDefaultValue = false)]
		public double? AmountDebtorsDebit { get; set; }

		[DataMember(Name = "AmountDebtorsCredit", EmitDefaultValue = false)]
		public double? AmountDebtorsCredit { get; set; }

		/// <summary>
		/// TransactionType and InvoiceStatus are raw ints whose meanings are not defined in this
		/// class; a 0 is still written and only null is dropped.
		/// </summary>
		[DataMember(Name = "TransactionType", EmitDefaultValue = false)]
		public int? TransactionType { get; set; }

		[DataMember(Name = "TransactionHeaderGUID", EmitDefaultValue = false)]
		public Guid? TransactionHeaderGUID { get; set; }

		[DataMember(Name = "InvoiceStatus", EmitDefaultValue = false)]
		public int? InvoiceStatus { get; set; }
	}
}
