/*
 * Holds one office disbursement journal item as a data contract, with each property bound by
 * DataMember Name to a payload field. Null properties are skipped on output because
 * EmitDefaultValue is false. Alongside its own OfficeDJItemGUID, the item carries InvoiceItemGUID
 * and TaxCodeGUID as separate identifiers.
 */
using System.Runtime.Serialization;

using System;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class InitialisationOfficeDisbJournItem
	{
		[DataMember(Name = "OfficeDJItemGUID", EmitDefaultValue = false)]
		public Guid? OfficeDJItemGUID { get; set; }

		[DataMember(Name = "InvoiceItemGUID", EmitDefaultValue = false)]
		public Guid? InvoiceItemGUID { get; set; }

		[DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
		public Guid? TaxCodeGUID { get; set; }

		[DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
		public DateTime? TransactionDate { get; set; }

		[DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
		public String TransactionNumber { get; set; }

		[DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
		public String BillingDescription { get; set; }

		[DataMember(Name = "AmountIncTax", EmitDefaultValue = false)]
		public Double? AmountIncTax { get; set; }

		[DataMember(Name = "AmountExTax", EmitDefaultValue = false)]
		public Double? AmountExTax { get; set; }

		[DataMember(Name = "AmountTax", EmitDefaultValue = false)]
		public Double? AmountTax { get; set; }

		[DataMember(Name = "TaxCode", EmitDefaultValue = false)]
		public String TaxCode { get; set; }

		[DataMember(Name = "RowVers", EmitDefaultValue = false)]
		public long? RowVers { get; set; }

		/// <summary>
		/// AbsSeqNum and SeqNum are independent int? fields; a SeqNum of 0 is still written, since
		/// only null counts as the default and is omitted.
		/// </summary>
		[DataMember(Name = "AbsSeqNum", EmitDefaultValue = false)]
		public int? AbsSeqNum { get; set; }

		[DataMember(Name = "SeqNum", EmitDefaultValue = false)]
		public int? SeqNum { get; set; }

	}
}
