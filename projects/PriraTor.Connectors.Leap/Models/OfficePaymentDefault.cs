using System.Runtime.Serialization;
using Newtonsoft.Json;
namespace PriraTor.Connectors.Leap.Models
{
	/// <summary>
	/// Defaults for the payment modal. Any flag that is false or null is omitted from the payload.
	/// </summary>
	[DataContract]
	public class OfficePaymentDefault

	{
		/// <summary>
		/// Enable automatic reference number assignment on the payment modal?
		/// </summary>
		[DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
		public bool? AutoNumber { get; set; }

		/// <summary>
		/// Auto allocate available firm credit sufficient to cover the invoice/matter balance?
		/// </summary>
		[DataMember(Name = "PaymentProcessed", EmitDefaultValue = false)]
		public bool? PaymentProcessed { get; set; }

		/// <summary>
		/// Display invoice/matters transaction amounts including tax?
		/// </summary>
		[DataMember(Name = "IncTax", EmitDefaultValue = false)]
		public bool? IncTax { get; set; }
	}
}
