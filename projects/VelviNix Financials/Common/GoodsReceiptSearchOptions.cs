namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a GoodsReceipt search, read from the action's settings.
    /// </summary>
    internal class GoodsReceiptSearchOptions
    {
        public string ApiEndpointSuffix { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string PurchasingSystem { get; set; }
        public decimal? TotalReceiptIncludingBaseAmount { get; set; }
        public string Reference1 { get; set; }
        public string Reference2 { get; set; }
    }
}
