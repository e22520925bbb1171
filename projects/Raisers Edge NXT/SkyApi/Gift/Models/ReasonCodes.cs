/*
 * Holds the four reason code strings as constants, and All returns them as a new string array each
 * time it is read.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
	internal class ReasonCodes
	{
		public const string APPROVED = "Approved";
		public const string HARD_REJECT = "HardReject";
		public const string HELD = "Held";
		public const string SOFT_REJECT = "SoftReject";
		public static string[] All => new[] { APPROVED, HARD_REJECT, HELD, SOFT_REJECT };
	}
}
