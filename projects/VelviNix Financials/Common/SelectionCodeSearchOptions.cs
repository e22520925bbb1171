namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a SelectionCode search, read from the action's settings.
    /// </summary>
    internal class SelectionCodeSearchOptions
    {
        public string FilterExpression { get; set; }
        public bool UseFilterExpressionInSearchWindow { get; set; }
        public string Description { get; set; }
        public string SelectionType { get; set; }
        public string ShortDescription { get; set; }
        public string StatusCode { get; set; }
        public string SelectionCode { get; set; }
    }
}
