namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a PurchaseOrderCI search, read from the action's settings.
    /// </summary>
    internal class PurchaseOrderCISearchOptions
    {
        public string ApiEndpointSuffix { get; set; }
        public string SupplierAccountNumber { get; set; }
        public string PONumber { get; set; }
        public string POStatus { get; set; }
        public string LocationCode { get; set; }
        public string Reference1 { get; set; }
    }
}
