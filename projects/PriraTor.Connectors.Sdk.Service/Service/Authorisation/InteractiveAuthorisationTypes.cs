namespace PriraTor.Connectors.Sdk.Service.Authorisation;

/// <summary>How a user signs in to a connector's back end.</summary>
public enum InteractiveAuthorisationTypes
{
    /// <summary>No interactive sign-in (out of band); for a client authorisation: not signed in.</summary>
    None = 0,
    OutOfBand = None,

    OAuth2 = 1,
    OAuth = OAuth2,
    AuthorisationCode = OAuth2,

    UsernamePassword = 2
}
