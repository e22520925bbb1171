/*
 * Describes a gift payment for Newtonsoft.Json, with each property mapped to a snake_case JSON
 * field, and defines the payment method strings as constants. Payment only carries data.
 * PaymentMethods offers nine named values, and its All property lets callers enumerate or check
 * against them.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
	public class Payment
	{
		[JsonProperty(PropertyName = "account_token")]
		public string AccountToken { get; set; }
		[JsonProperty(PropertyName = "bbps_configuration_id")]
		public string BbpsConfigurationId { get; set; }
		[JsonProperty(PropertyName = "bbps_transaction_id")]
		public string BbpsTransactionId { get; set; }
		[JsonProperty(PropertyName = "check_date")]
		public FuzzyDate CheckDate { get; set; }
		[JsonProperty(PropertyName = "check_number")]
		public string CheckNumber { get; set; }
		[JsonProperty(PropertyName = "checkout_transaction_id")]
		public string CheckoutTransactionId { get; set; }
		/// <summary>
		/// This is nullable, so a payload that omits charge_transaction leaves it null rather than
		/// false.
		/// </summary>
		[JsonProperty(PropertyName = "charge_transaction")]
		public bool? ChargeTransaction { get; set; }
		/// <summary>
		/// This is held as a free string. Nothing in these types ties it to the PaymentMethods
		/// constants, so matching must use their exact spelling, such as "PersonalCheck".
		/// </summary>
		[JsonProperty(PropertyName = "payment_method")]
		public string PaymentMethod { get; set; }
		[JsonProperty(PropertyName = "reason")]
		public string Reason { get; set; }
		[JsonProperty(PropertyName = "reference")]
		public string Reference { get; set; }
		[JsonProperty(PropertyName = "reference_date")]
		public FuzzyDate ReferenceDate { get; set; }
		[JsonProperty(PropertyName = "rejection_details")]
		public string RejectionDetails { get; set; }
	}

	internal static class PaymentMethods
	{
		public const string CASH = "Cash";
		public const string PERSONAL_CHECK = "PersonalCheck";
		public const string CREDIT_CARD = "CreditCard";
		public const string STANDING_ORDER = "StandingOrder";
		public const string DIRECT_DEBIT = "DirectDebit";
		public const string VOUCHER = "Voucher";
		public const string OTHER = "Other";
		public const string PAYPAL = "PayPal";
		public const string VENMO = "Venmo";

		/// <summary>
		/// Builds a fresh array on every read, so a caller can't change a shared list. The order
		/// follows the constant declarations.
		/// </summary>
		public static System.Collections.Generic.IEnumerable<string> All => new[] {
			CASH, PERSONAL_CHECK, CREDIT_CARD, STANDING_ORDER, DIRECT_DEBIT, VOUCHER, OTHER, PAYPAL, VENMO
		};
	}
}
