namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>How the client id and secret are sent to the token endpoint.</summary>
public enum ClientAuthenticationMethods
{
    /// <summary>Only the client id, in the form body (a public client).</summary>
    None = 0,

    /// <summary>HTTP Basic authorization header (client_secret_basic).</summary>
    AuthorizationHeader = 1,

    /// <summary>client_id and client_secret in the form body (client_secret_post).</summary>
    ClientSecretPost = 2,
    URLEncodedBody = ClientSecretPost
}
