/*
 * Represents one fee line as a data contract, with each property mapped by its DataMember Name to
 * a payload field. As in the sibling contracts, EmitDefaultValue is false on every member, so null
 * properties are dropped from the serialized output while explicit zeros and false values remain.
 * The time-based members Timed, SecondsElapsed, FeeHoursQuantity, FeeUnits, SecondsPerUnit and
 * RatePerHour sit alongside the amount fields as independent values, and the class computes none
 * of them from the others.
 */
using System.Runtime.Serialization;

using System;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class InitialisationFee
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

		[DataMember(Name = "FeeGUID", EmitDefaultValue = false)]
		public Guid? FeeGUID { get; set; }

		[DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
		public Guid? TaxCodeGUID { get; set; }

		[DataMember(Name = "TaskCodeGUID", EmitDefaultValue = false)]
		public Guid? TaskCodeGUID { get; set; }

		/// <summary>
		/// Timed is a nullable flag, so leaving it null omits the field, which is different on the
		/// wire from sending false.
		/// </summary>
		[DataMember(Name = "Timed", EmitDefaultValue = false)]
		public Boolean? Timed { get; set; }

		/// <summary>
		/// SecondsElapsed and SecondsPerUnit are int?, so durations are whole seconds, while
		/// FeeHoursQuantity is a Double? that can hold fractional hours such as 1.5. Nothing
		/// converts between them, so 5400 seconds and 1.5 hours must both be set if both are
		/// wanted.
		/// </summary>
		[DataMember(Name = "SecondsElapsed", EmitDefaultValue = false)]
		public int? SecondsElapsed { get; set; }

		[DataMember(Name = "FeeHoursQuantity", EmitDefaultValue = false)]
		public Double? FeeHoursQuantity { get; set; }

		/// <summary>
		/// FeeUnits is a whole count; any link to SecondsElapsed divided by SecondsPerUnit is left
		/// to the caller, since nothing here calculates it.
		/// </summary>
		[DataMember(Name = "FeeUnits", EmitDefaultValue = false)]
		public int? FeeUnits { get; set; }

		[DataMember(Name = "SecondsPerUnit", EmitDefaultValue = false)]
		public int? SecondsPerUnit { get; set; }

		[DataMember(Name = "RatePerHour", EmitDefaultValue = false)]
		public Double? RatePerHour { get; set; }

		/// <summary>
		/// WorkDoneByStaffGUID and AttributeFeesToStaffGUID are separate fields, so the staff
		/// member recorded as doing the work and the one credited with the fee can differ.
		/// </summary>
		[DataMember(Name = "WorkDoneByStaffGUID", EmitDefaultValue = false)]
		public Guid? WorkDoneByStaffGUID { get; set; }

		[DataMember(Name = "AttributeFeesToStaffGUID", EmitDefaultValue = false)]
		public Guid? AttributeFeesToStaffGUID { get; set; }

		[DataMember(Name = "IncTax", EmitDefaultValue = false)]
		public Boolean? IncTax { get; set; }

		[DataMember(Name = "MatterBillingMode", EmitDefaultValue = false)]
		public int? MatterBillingMode { get; set; }

		[DataMember(Name = "LABillingStage", EmitDefaultValue = false)]
		public int? LABillingStage { get; set; }

		[DataMember(Name = "RowVers", EmitDefaultValue = false)]
		public long? RowVers { get; set; }

		[DataMember(Name = "AbsSeqNum", EmitDefaultValue = false)]
		public int? AbsSeqNum { get; set; }

		[DataMember(Name = "LaActivityTypeCode", EmitDefaultValue = false)]
		public String LaActivityTypeCode { get; set; }

		/// <summary>
		/// LaFeeJSON, like ExternalJSON, holds JSON as an opaque string and is serialized as text.
		/// </summary>
		[DataMember(Name = "LaFeeJSON", EmitDefaultValue = false)]
		public String LaFeeJSON { get; set; }

		[DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
		public String ExternalURL { get; set; }

		[DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
		public String ExternalJSON { get; set; }

		[DataMember(Name = "BillingMode", EmitDefaultValue = false)]
		public int? BillingMode { get; set; }

		[DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
		public Guid? FunctionGroupId { get; set; }

	}
}
