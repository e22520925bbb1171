namespace PriraTor.Server.Web.Integrations.Authentication;

/// <summary>
/// What a connection profile's sign-in carries through the OAuth provider as its state: the profile and where to
/// return to.
/// </summary>
public record SignInContext(string ConnectionProfileUid, string ReturnUrl);
