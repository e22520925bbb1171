namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria of a ContractSchedule search, read from the action's settings.
    /// </summary>
    internal class ContractScheduleSearchOptions
    {
        public string FilterExpression { get; set; }
        public bool UseFilterExpressionInSearchWindow { get; set; }
        public string ContractSystem { get; set; }
        public string ContractNumber { get; set; }
    }
}
