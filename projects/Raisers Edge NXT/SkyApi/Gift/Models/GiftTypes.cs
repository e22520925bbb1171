/*
 * Lists the sixteen gift type strings named in the Type comments of Gift and BatchGiftRead, and
 * gathers them in All.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    static class GiftTypes
    {
        /// <summary>
        /// These values are PascalCase, unlike the upper-case acknowledgement and receipt strings,
        /// so an ordinal comparison against them must keep this casing.
        /// </summary>
        public const string AMENDMENT = "Amendment";
        public const string DONATION = "Donation";
        public const string GIFT_IN_KIND = "GiftInKind";
        public const string GENERAL_LEDGER_REVERSAL = "GeneralLedgerReversal";
        public const string MATCHING_GIFT_PLEDGE = "MatchingGiftPledge";
        public const string MATCHING_GIFT_PAYMENT = "MatchingGiftPayment";
        public const string MATCHING_GIFT_WRITE_OFF = "MatchingGiftWriteOff";
        public const string PLANNED_GIFT = "PlannedGift";
        public const string PLEDGE = "Pledge";
        public const string PLEDGE_PAYMENT = "PledgePayment";
        public const string PLEDGE_WRITE_OFF = "PledgeWriteOff";
        public const string RECURRING_GIFT = "RecurringGift";
        public const string RECURRING_GIFT_PAYMENT = "RecurringGiftPayment";
        public const string STOCK = "Stock";
        public const string SOLD_STOCK = "SoldStock";
        public const string OTHER = "Other";

        /// <summary>
        /// All keeps declaration order and builds a new array on each read; a constant added above
        /// is left out of All unless it is listed here too.
        /// </summary>
        public static IEnumerable<string> All { get { return new[] { AMENDMENT, DONATION, GIFT_IN_KIND, GENERAL_LEDGER_REVERSAL, MATCHING_GIFT_PLEDGE, MATCHING_GIFT_PAYMENT, MATCHING_GIFT_WRITE_OFF, PLANNED_GIFT, PLEDGE, PLEDGE_PAYMENT, PLEDGE_WRITE_OFF, RECURRING_GIFT, RECURRING_GIFT_PAYMENT, STOCK, SOLD_STOCK, OTHER}; } }
    }
}
