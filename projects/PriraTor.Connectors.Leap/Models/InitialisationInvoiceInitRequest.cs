/*
 * Forms the request body that starts invoice initialisation for a matter, as a data contract whose
 * properties map by DataMember Name onto payload fields. EmitDefaultValue is false throughout, so
 * only properties that have been set are sent, and an explicit false on a Boolean? flag is still
 * sent.
 */
using System.Runtime.Serialization;

using System;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class InitialisationInvoiceInitRequest
	{
		[DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
		public Guid? MatterGUID { get; set; }

		[DataMember(Name = "InvSemaphoreGUID", EmitDefaultValue = false)]
		public Guid? InvSemaphoreGUID { get; set; }

		[DataMember(Name = "LABillingStage", EmitDefaultValue = false)]
		public int? LABillingStage { get; set; }

		[DataMember(Name = "MatterBillingMode", EmitDefaultValue = false)]
		public int? MatterBillingMode { get; set; }

		[DataMember(Name = "InvLAStrObjBilling", EmitDefaultValue = false)]
		public String InvLAStrObjBilling { get; set; }

		[DataMember(Name = "InvLAExceptional", EmitDefaultValue = false)]
		public int? InvLAExceptional { get; set; }

		[DataMember(Name = "InvLACRMPSFFExceeded", EmitDefaultValue = false)]
		public int? InvLACRMPSFFExceeded { get; set; }

		/// <summary>
		/// The wire name begins with a lower-case i while the property is IsDeveloperRequest, so
		/// serializers that honour DataMember names emit isDeveloperRequest. Changing the Name
		/// casing changes which field the payload carries.
		/// </summary>
		[DataMember(Name = "isDeveloperRequest", EmitDefaultValue = false)]
		public int? IsDeveloperRequest { get; set; }

		/// <summary>
		/// Each Ex flag is a Boolean?, giving three states: true, false, or omitted entirely when
		/// null.
		/// </summary>
		[DataMember(Name = "ExTimeAndFees", EmitDefaultValue = false)]
		public Boolean? ExTimeAndFees { get; set; }

		[DataMember(Name = "ExCostRecoveries", EmitDefaultValue = false)]
		public Boolean? ExCostRecoveries { get; set; }

		[DataMember(Name = "ExDisbursementJournals", EmitDefaultValue = false)]
		public Boolean? ExDisbursementJournals { get; set; }

		[DataMember(Name = "ExOfficePayments", EmitDefaultValue = false)]
		public Boolean? ExOfficePayments { get; set; }

		[DataMember(Name = "ExAnticipatedPayments", EmitDefaultValue = false)]
		public Boolean? ExAnticipatedPayments { get; set; }

		[DataMember(Name = "BillAtDate", EmitDefaultValue = false)]
		public DateTime? BillAtDate { get; set; }

		[DataMember(Name = "FixedFee", EmitDefaultValue = false)]
		public Boolean? FixedFee { get; set; }

		[DataMember(Name = "FixedFeeAmount", EmitDefaultValue = false)]
		public Double? FixedFeeAmount { get; set; }

	}
}
