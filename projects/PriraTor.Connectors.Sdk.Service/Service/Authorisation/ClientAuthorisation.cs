namespace PriraTor.Connectors.Sdk.Service.Authorisation;

/// <summary>How the calling user is signed in, passed by the host to every service call.</summary>
public class ClientAuthorisation
{
    public InteractiveAuthorisationTypes Type { get; set; }

    /// <summary>Set when Type is OAuth2; null when the user is not signed in (or the token was dropped).</summary>
    public OAuth2ClientAuthorisation OAuth { get; set; }
}
