/*
 * Holds a PurchaseOrder search's criteria as settable strings, with no filter expression or
 * search-window flag such as the contract and work task options carry.
 */
namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a PurchaseOrder search, read from the action's settings.
    /// </summary>
    internal class PurchaseOrderSearchOptions
    {
        public string ApiEndpointSuffix { get; set; }
        public string PurchasingSystem { get; set; }
        public string SupplierAccountNumber { get; set; }
        public string PONumber { get; set; }
        public string POStatus { get; set; }
        public string Reference1 { get; set; }
        public string Reference2 { get; set; }
        public string UserField1 { get; set; }
        public string UserField2 { get; set; }
        public string UserField3 { get; set; }
    }
}
