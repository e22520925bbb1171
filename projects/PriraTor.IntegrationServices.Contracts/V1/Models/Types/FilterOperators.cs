namespace PriraTor.IntegrationServices.Contracts.V1.Models.Types
{
    /// <summary>How a search filter compares a field with its value.</summary>
    public enum FilterOperators
    {
        Equals,
        Contains,
        GreaterThan,
        LessThan
    }
}
