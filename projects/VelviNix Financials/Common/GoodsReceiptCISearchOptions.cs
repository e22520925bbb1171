namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a GoodsReceiptCI search, read from the action's settings.
    /// </summary>
    internal class GoodsReceiptCISearchOptions
    {
        public string ApiEndpointSuffix { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string LocationCode { get; set; }
        public string TotalReceiptAmount { get; set; }
        public string BackOrderNumber { get; set; }
    }
}
