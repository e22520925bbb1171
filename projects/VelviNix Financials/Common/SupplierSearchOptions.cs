namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a Supplier search, read from the action's settings.
    /// </summary>
    internal class SupplierSearchOptions
    {
        /// <summary>
        /// This becomes the search element's filter only when the mapper's flag is true.
        /// </summary>
        public string FilterExpression { get; set; }
        /// <summary>
        /// SupplierSearchMapper does not read this.
        /// </summary>
        public bool UseFilterExpressionInSearchWindow { get; set; }
        public string BusinessRegistrationNumber { get; set; }
        public string BusinessRegistrationNumber2 { get; set; }
        public string BankAccountNumber { get; set; }
        public string ChartName { get; set; }
        public string ChartType { get; set; }
        public string PostCode { get; set; }
        public string Status { get; set; }
        public string SupplierName { get; set; }
        public string SupplierAccountNumber { get; set; }
    }
}
