namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a PurchaseInvoice search, read from the action's settings.
    /// </summary>
    internal class PurchaseInvoiceSearchOptions
    {
        public string DocumentRegister { get; set; }
        public string SupplierLedgerName { get; set; }
        public string SupplierAccountNumber { get; set; }
        public string DocumentReference { get; set; }
        public string DocumentStatus { get; set; }
        public string DocumentDate { get; set; }
        public string Amount { get; set; }
    }
}
