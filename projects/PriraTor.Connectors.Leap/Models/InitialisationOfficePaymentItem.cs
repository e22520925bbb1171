/*
 * Holds one office payment item as a data contract, mapping each property by DataMember Name onto
 * a payload field and omitting null properties because EmitDefaultValue is false. Its layout
 * matches InitialisationOfficeDisbJournItem, with an added supplier identifier and a
 * PayToAddressee string.
 */
using System.Runtime.Serialization;

using System;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class InitialisationOfficePaymentItem
	{
		[DataMember(Name = "OfficePaymentItemGUID", EmitDefaultValue = false)]
		public Guid? OfficePaymentItemGUID { get; set; }

		[DataMember(Name = "InvoiceItemGUID", EmitDefaultValue = false)]
		public Guid? InvoiceItemGUID { get; set; }

		[DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
		public Guid? TaxCodeGUID { get; set; }

		/// <summary>
		/// The wire name here is SupplierCardGuid with a lower-case uid, unlike SupplierCardGUID in
		/// the disbursement contracts, so the two spellings are distinct field names in the
		/// payload.
		/// </summary>
		[DataMember(Name = "SupplierCardGuid", EmitDefaultValue = false)]
		public Guid? SupplierCardGuid { get; set; }

		[DataMember(Name = "PayToAddressee", EmitDefaultValue = false)]
		public String PayToAddressee { get; set; }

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

		/// <summary>
		/// RowVers is a long? that is omitted when null, so a payload can carry this item with no
		/// version value at all.
		/// </summary>
		[DataMember(Name = "RowVers", EmitDefaultValue = false)]
		public long? RowVers { get; set; }

		[DataMember(Name = "AbsSeqNum", EmitDefaultValue = false)]
		public int? AbsSeqNum { get; set; }

		[DataMember(Name = "SeqNum", EmitDefaultValue = false)]
		public int? SeqNum { get; set; }

	}
}
