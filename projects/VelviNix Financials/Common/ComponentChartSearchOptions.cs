namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a ComponentChart search, read from the action's settings.
    /// </summary>
    internal class ComponentChartSearchOptions
    {
        public string FilterExpression { get; set; }
        public bool UseFilterExpressionInSearchWindow { get; set; }
        public string Account { get; set; }
        public string AccountName { get; set; }
        public string AccountName2 { get; set; }
        public string ChartName { get; set; }
        public string DataEntryStatusCode { get; set; }
        public string ShortName { get; set; }
    }
}
