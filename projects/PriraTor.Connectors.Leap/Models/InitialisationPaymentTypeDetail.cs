/*
 * Carries payment type details as a data contract, with each property mapped by DataMember Name to
 * a payload field. Null properties are left out of the output because EmitDefaultValue is false.
 */
using System.Runtime.Serialization;

using System;

namespace PriraTor.Connectors.Leap.Models
{
	[DataContract]
	public class InitialisationPaymentTypeDetail
	{
		[DataMember(Name = "PaymentTypeDetailsGUID", EmitDefaultValue = false)]
		public Guid? PaymentTypeDetailsGUID { get; set; }

		[DataMember(Name = "Addressee", EmitDefaultValue = false)]
		public String Addressee { get; set; }

		/// <summary>
		/// BSB and AccountNumber are strings rather than numbers, which keeps any leading zeros and
		/// formatting exactly as supplied.
		/// </summary>
		[DataMember(Name = "BSB", EmitDefaultValue = false)]
		public String BSB { get; set; }

		[DataMember(Name = "AccountNumber", EmitDefaultValue = false)]
		public String AccountNumber { get; set; }

		[DataMember(Name = "AccountName", EmitDefaultValue = false)]
		public String AccountName { get; set; }

		[DataMember(Name = "Drawer", EmitDefaultValue = false)]
		public String Drawer { get; set; }

		[DataMember(Name = "ChequeNumber", EmitDefaultValue = false)]
		public String ChequeNumber { get; set; }

		[DataMember(Name = "AuthorisationNumber", EmitDefaultValue = false)]
		public String AuthorisationNumber { get; set; }

		[DataMember(Name = "ExpiryDate", EmitDefaultValue = false)]
		public DateTime? ExpiryDate { get; set; }

		/// <summary>
		/// Notes and Coins are Double? values, unlike the surrounding text fields; a value of 0 is
		/// still written, while null is omitted.
		/// </summary>
		[DataMember(Name = "Notes", EmitDefaultValue = false)]
		public Double? Notes { get; set; }

		[DataMember(Name = "Coins", EmitDefaultValue = false)]
		public Double? Coins { get; set; }

		[DataMember(Name = "Memo", EmitDefaultValue = false)]
		public String Memo { get; set; }

		[DataMember(Name = "BillerCode", EmitDefaultValue = false)]
		public String BillerCode { get; set; }

		[DataMember(Name = "BillerReference", EmitDefaultValue = false)]
		public String BillerReference { get; set; }

		/// <summary>
		/// Uses the wire name RowVersion, as InitialisationAnticipatedDisbursement does, rather
		/// than the RowVers used by the item contracts.
		/// </summary>
		[DataMember(Name = "RowVersion", EmitDefaultValue = false)]
		public long? RowVersion { get; set; }

	}
}
