/*
 * A plain data holder for one split of a gift. It has string ids for fund, appeal, campaign and
 * package, int record ids for fund, appeal and package, and the amount as a decimal.
 */
using Microsoft.Extensions.Logging;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Types
{
	[Obfuscation(Exclude = true)]
	class GiftSplit
	{
		public string FundId { get; set; }
		/// <summary>
		/// Record ids are non-nullable ints, so an unset one reads as 0.
		/// </summary>
		public int FundRecordId { get; set; }
		public string AppealId { get; set; }
		public int AppealRecordId { get; set; }
		public string CampaignId { get; set; }
		public string PackageId { get; set; }
		public int PackageRecordId { get; set; }
		public decimal Amount { get; set; }
	}
}
