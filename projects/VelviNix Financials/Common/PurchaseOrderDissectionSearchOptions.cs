namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a PurchaseOrderDissection search, read from the action's settings.
    /// </summary>
    internal class PurchaseOrderDissectionSearchOptions
    {
        public string FilterExpression { get; set; }
        public bool UseFilterExpressionInSearchWindow { get; set; }
        public string AccountNumber { get; set; }
        public string LedgerCode { get; set; }
        public string OrderNumber { get; set; }
        public string PurchaseSystem { get; set; }
    }
}
