namespace PriraTor.Connectors.Sdk.Service.Authorisation;

/// <summary>Filled by IConnector.InteractiveAuthorisationParameters: how the user signs in.</summary>
public class InteractiveAuthorisationParameters
{
    public InteractiveAuthorisationTypes Type { get; set; }

    /// <summary>Set when Type is OAuth2.</summary>
    public OAuth2AuthorisationParameters OAuth2 { get; set; }
}
