namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a WorkTask search, read from the action's settings.
    /// </summary>
    internal class WorkTaskSearchOptions
    {
        public string FilterExpression { get; set; }
        public bool UseFilterExpressionInSearchWindow { get; set; }
        public string TaskNumber { get; set; }
        public string TaskStatus { get; set; }
        public string WorkSystem { get; set; }
    }
}
