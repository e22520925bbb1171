using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
	/// <summary>
	/// Data used to initialise the create payment screen. All of the lists and defaults may be
	/// null.
	/// </summary>
	[DataContract]
	public class OfficePaymentCreateInitialisationData
	{
		/// <summary>
		/// List of bank accounts (identifier & description) available for usage via the send payments workflow
		/// </summary>
		[DataMember(Name = "BankAccounts", EmitDefaultValue = false)]
		public List<OfficePaymentInitialisationBankAccount> BankAccounts { get; set; }

		/// <summary>
		///  List of available tax codes.
		/// </summary>
		[DataMember(Name = "TaxCodeList", EmitDefaultValue = false)]
		public List<TaxCode> TaxCodeList { get; set; }

		/// <summary>
		///  List of available payment types.
		/// </summary>
		[DataMember(Name = "PaymentTypeList", EmitDefaultValue = false)]
		public List<PaymentType> PaymentTypeList { get; set; }

		/// <summary>
		/// Identifies payment preferences enabled across the firm
		/// </summary>
		[DataMember(Name = "Preference", EmitDefaultValue = false)]
		public OfficePaymentPreference Preference { get; set; }

		/// <summary>
		/// Default settings to follow on the payment modal
		/// </summary>
		[DataMember(Name = "OfficePayment", EmitDefaultValue = false)]
		public OfficePaymentDefault OfficePayment { get; set; }

		/// <summary>
		/// Payment limit. Null means no limit was sent.
		/// </summary>
		[DataMember(Name = "PaymentLimitAmount", EmitDefaultValue = false)]
		public double? PaymentLimitAmount { get; set; }
	}
}
