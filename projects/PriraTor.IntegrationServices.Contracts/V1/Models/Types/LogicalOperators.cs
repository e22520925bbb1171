namespace PriraTor.IntegrationServices.Contracts.V1.Models.Types
{
    /// <summary>How the filters of a search query combine.</summary>
    public enum LogicalOperators
    {
        And,
        Or
    }
}
