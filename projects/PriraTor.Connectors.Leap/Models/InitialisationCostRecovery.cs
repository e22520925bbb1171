/*
 * Holds one cost recovery item as a data contract, with each property bound by its DataMember Name
 * to a field of the serialized payload. EmitDefaultValue is false throughout, so null properties
 * are omitted on output, while a Quantity of 0 or an IncTax of false is still emitted. The tax
 * members TaxCode, TaxCodeGUID, AmountExTax, AmountTax and AmountIncTax are separate fields, and
 * nothing in the class keeps them consistent with one another.
 */
using System.Runtime.Serialization;

using System;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class InitialisationCostRecovery
	{
		[DataMember(Name = "InvoiceItemGUID", EmitDefaultValue = false)]
		public Guid? InvoiceItemGUID { get; set; }

		[DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
		public DateTime? TransactionDate { get; set; }

		[DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
		public String TransactionNumber { get; set; }

		[DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
		public String BillingDescription { get; set; }

		/// <summary>
		/// No amount property derives from another, so AmountIncTax, AmountExTax and AmountTax are
		/// each sent exactly as set.
		/// </summary>
		[DataMember(Name = "AmountIncTax", EmitDefaultValue = false)]
		public Double? AmountIncTax { get; set; }

		[DataMember(Name = "AmountExTax", EmitDefaultValue = false)]
		public Double? AmountExTax { get; set; }

		[DataMember(Name = "AmountTax", EmitDefaultValue = false)]
		public Double? AmountTax { get; set; }

		[DataMember(Name = "TaxCode", EmitDefaultValue = false)]
		public String TaxCode { get; set; }

		[DataMember(Name = "CostRecoveryGUID", EmitDefaultValue = false)]
		public Guid? CostRecoveryGUID { get; set; }

		[DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
		public Guid? TaxCodeGUID { get; set; }

		/// <summary>
		/// Quantity is an int? while AmountEach is a Double?, so a quantity cannot be fractional
		/// here even though the per-item amount can.
		/// </summary>
		[DataMember(Name = "Quantity", EmitDefaultValue = false)]
		public int? Quantity { get; set; }

		[DataMember(Name = "AmountEach", EmitDefaultValue = false)]
		public Double? AmountEach { get; set; }

		[DataMember(Name = "PurchaseSupplierCardGUID", EmitDefaultValue = false)]
		public Guid? PurchaseSupplierCardGUID { get; set; }

		[DataMember(Name = "TaskCodeGUID", EmitDefaultValue = false)]
		public Guid? TaskCodeGUID { get; set; }

		[DataMember(Name = "BillingMode", EmitDefaultValue = false)]
		public int? BillingMode { get; set; }

		[DataMember(Name = "SearchingId", EmitDefaultValue = false)]
		public int? SearchingId { get; set; }

		[DataMember(Name = "IncTax", EmitDefaultValue = false)]
		public Boolean? IncTax { get; set; }

		[DataMember(Name = "LABillingStage", EmitDefaultValue = false)]
		public int? LABillingStage { get; set; }

		[DataMember(Name = "MatterBillingMode", EmitDefaultValue = false)]
		public int? MatterBillingMode { get; set; }

		/// <summary>
		/// Uses the wire name RowVers, unlike InitialisationAnticipatedDisbursement and
		/// InitialisationPaymentTypeDetail, which use RowVersion.
		/// </summary>
		[DataMember(Name = "RowVers", EmitDefaultValue = false)]
		public long? RowVers { get; set; }

		[DataMember(Name = "AbsSeqNum", EmitDefaultValue = false)]
		public int? AbsSeqNum { get; set; }

		[DataMember(Name = "LaActivityTypeCode", EmitDefaultValue = false)]
		public String LaActivityTypeCode { get; set; }

		[DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
		public String ExternalURL { get; set; }

		/// <summary>
		/// ExternalURL and ExternalJSON are plain strings; any JSON in ExternalJSON travels as text
		/// and is not parsed by this class.
		/// </summary>
		[DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
		public String ExternalJSON { get; set; }

		[DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
		public Guid? FunctionGroupId { get; set; }

	}
}
