/*
 * One gift split line: fund, appeal and package each have a string id and an integer record id,
 * campaign has only a string id, plus the amount.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Types
{
    [Obfuscation(Exclude = true)]
    internal class GiftSplit
    {
        public string FundId { get; set; }

        public int FundRecordId { get; set; }

        public string AppealId { get; set; }

        public int AppealRecordId { get; set; }

        public string CampaignId { get; set; }

        public string PackageId { get; set; }

        public int PackageRecordId { get; set; }

        public decimal Amount { get; set; }
    }
}
