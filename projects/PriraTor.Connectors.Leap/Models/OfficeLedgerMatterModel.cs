/*
 * One matter ledger transaction, listed in OfficeLedgerModel's OfficeLedgerMatterList. It shares
 * the debit and credit columns, TransactionType, TransactionHeaderGUID and InvoiceStatus with
 * OfficeLedgerHistoryModel. It adds an item guid, a sequence number, a payment type, a reversal
 * field and external payment fields.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class OfficeLedgerMatterModel
	{
		[DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
		public DateTime? TransactionDate { get; set; }

		/// <summary>
		/// The transaction number comes both bare and prefixed as independent strings; nothing here
		/// derives one from the other.
		/// </summary>
		[DataMember(Name = "TransactionNumberNoPrefix", EmitDefaultValue = false)]
		public string TransactionNumberNoPrefix { get; set; }

		[DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
		public string TransactionNumber { get; set; }

		[DataMember(Name = "TransactionDescription", EmitDefaultValue = false)]
		public string TransactionDescription { get; set; }

		[DataMember(Name = "AmountDisbDebit", EmitDefaultValue = false)]
		public double? AmountDisbDebit { get; set; }

		[DataMember(Name = "AmountDisbCredit", EmitDefaultValue = false)]
		public double? AmountDisbCredit { get; set; }

		[DataMember(Name = "AmountDebtorsDebit", EmitDefaultValue = false)]
		public double? AmountDebtorsDebit { get; set; }

		[DataMember(Name = "AmountDebtorsCredit", EmitDefaultValue = false)]
		public double? AmountDebtorsCredit { get; set; }

		[DataMember(Name = "PaymentTypeID", EmitDefaultValue = false)]
		public int? PaymentTypeID { get; set; }

		[DataMember(Name = "TransactionType", EmitDefaultValue = false)]
		public int? TransactionType { get; set; }

		/// <summary>
		/// Rows carry both an item guid and a header guid, so rows belonging to one transaction can
		/// be grouped by TransactionHeaderGUID.
		/// </summary>
		[DataMember(Name = "TransactionItemGUID", EmitDefaultValue = false)]
		public Guid? TransactionItemGUID { get; set; }

		[DataMember(Name = "TransactionHeaderGUID", EmitDefaultValue = false)]
		public Guid? TransactionHeaderGUID { get; set; }

		/// <summary>
		/// AbsSeqNum is an int here, whereas the display model's AbsoluteSequenceNumber is a
		/// string.
		/// </summary>
		[DataMember(Name = "AbsSeqNum", EmitDefaultValue = false)]
		public int? AbsSeqNum { get; set; }
		[DataMember(Name = "InvoiceStatus", EmitDefaultValue = false)]
		public int? InvoiceStatus { get; set; }

		/// <summary>
		/// Like the other status fields, this is a raw nullable int: a 0 is still written and only
		/// null is left out.
		/// </summary>
		[DataMember(Name = "ReversedOrReversal", EmitDefaultValue = false)]
		public int? ReversedOrReversal { get; set; }

		[DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
		public string ExternalURL { get; set; }

		[DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
		public string ExternalJSON { get; set; }

		[DataMember(Name = "AdjustmentDebtorType", EmitDefaultValue = false)]
		public int? AdjustmentDebtorType { get; set; }

		[DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
		public Guid? FunctionGroupId { get; set; }
    }
}
