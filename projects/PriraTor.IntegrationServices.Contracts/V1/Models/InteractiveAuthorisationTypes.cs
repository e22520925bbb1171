namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>How a user signs in (the values of the connector SDK's).</summary>
    public enum InteractiveAuthorisationTypes
    {
        None,
        OutOfBand = None,
        OAuth2
    }
}
