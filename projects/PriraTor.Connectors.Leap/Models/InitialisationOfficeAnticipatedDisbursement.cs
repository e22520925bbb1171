/*
 * Describes an office anticipated disbursement item as a data contract, mapping each property by
 * its DataMember Name to a serialized field and omitting any that are null because
 * EmitDefaultValue is false. It shares its amount and tax fields with the other item contracts.
 * Its record identifier, however, uses the singular wire name AnticipatedDisbursementGUID, unlike
 * the AnticipatedDisbursementsGUID name in InitialisationAnticipatedDisbursement.
 */
using System.Runtime.Serialization;

using System;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class InitialisationOfficeAnticipatedDisbursement
	{
		[DataMember(Name = "InvoiceItemGUID", EmitDefaultValue = false)]
		public Guid? InvoiceItemGUID { get; set; }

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

		[DataMember(Name = "AnticipatedDisbursementGUID", EmitDefaultValue = false)]
		public Guid? AnticipatedDisbursementGUID { get; set; }

		[DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
		public Guid? TaxCodeGUID { get; set; }

		[DataMember(Name = "SupplierCardGUID", EmitDefaultValue = false)]
		public Guid? SupplierCardGUID { get; set; }

		/// <summary>
		/// IncTax is a separate flag and is not derived from AmountIncTax or AmountExTax, so each
		/// field is sent as set.
		/// </summary>
		[DataMember(Name = "IncTax", EmitDefaultValue = false)]
		public Boolean? IncTax { get; set; }

		[DataMember(Name = "RowVers", EmitDefaultValue = false)]
		public long? RowVers { get; set; }

		[DataMember(Name = "AbsSeqNum", EmitDefaultValue = false)]
		public int? AbsSeqNum { get; set; }

	}
}
