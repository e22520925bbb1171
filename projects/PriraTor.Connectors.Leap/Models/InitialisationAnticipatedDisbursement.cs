/*
 * Carries one anticipated disbursement as a data contract whose properties map by their DataMember
 * Name onto fields of a serialized payload. Each DataMember sets EmitDefaultValue to false, and
 * each property is nullable or a string. A property left null is therefore dropped from the
 * output, while a value of zero or false is still written, because only null is the default here.
 */
using System.Runtime.Serialization;

using System;

namespace PriraTor.Connectors.Leap.Models
{
	/// <summary>
	/// Serialization is opt-in under DataContract: a property added without a DataMember attribute
	/// is neither read nor written.
	/// </summary>
	[DataContract]
	public class InitialisationAnticipatedDisbursement
	{
		[DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
		public DateTime? TransactionDate { get; set; }

		[DataMember(Name = "SupplierCardGUID", EmitDefaultValue = false)]
		public Guid? SupplierCardGUID { get; set; }

		[DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
		public String BillingDescription { get; set; }

		[DataMember(Name = "AmountIncTax", EmitDefaultValue = false)]
		public Double? AmountIncTax { get; set; }

		[DataMember(Name = "AnticipatedDisbursementsGUID", EmitDefaultValue = false)]
		public Guid? AnticipatedDisbursementsGUID { get; set; }

		[DataMember(Name = "BillingMode", EmitDefaultValue = false)]
		public int? BillingMode { get; set; }

		[DataMember(Name = "PaymentMode", EmitDefaultValue = false)]
		public int? PaymentMode { get; set; }

		[DataMember(Name = "Deleted", EmitDefaultValue = false)]
		public Boolean? Deleted { get; set; }

		/// <summary>
		/// The wire name here is RowVersion, whereas several sibling contracts use RowVers.
		/// Renaming the C# property keeps the wire name, but editing Name changes the payload
		/// field.
		/// </summary>
		[DataMember(Name = "RowVersion", EmitDefaultValue = false)]
		public long? RowVersion { get; set; }

		[DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
		public DateTime? DeletedDate { get; set; }

		[DataMember(Name = "InvoiceItemGUID", EmitDefaultValue = false)]
		public Guid? InvoiceItemGUID { get; set; }

		[DataMember(Name = "BalanceDue", EmitDefaultValue = false)]
		public Double? BalanceDue { get; set; }

		[DataMember(Name = "PayTo", EmitDefaultValue = false)]
		public String PayTo { get; set; }

		[DataMember(Name = "InvoiceNumber", EmitDefaultValue = false)]
		public String InvoiceNumber { get; set; }

		[DataMember(Name = "OfficePaymentNumber", EmitDefaultValue = false)]
		public String OfficePaymentNumber { get; set; }

		[DataMember(Name = "OfficePaymentGUID", EmitDefaultValue = false)]
		public Guid? OfficePaymentGUID { get; set; }

		[DataMember(Name = "PayToAddressee", EmitDefaultValue = false)]
		public String PayToAddressee { get; set; }

		[DataMember(Name = "PayToName", EmitDefaultValue = false)]
		public String PayToName { get; set; }
	}
}
