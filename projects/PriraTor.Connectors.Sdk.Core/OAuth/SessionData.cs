namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>What a connector keeps per connection between sessions: the client and its token.</summary>
public class SessionData
{
    public SessionData(OAuthClient client, Token token = null)
    {
        Client = client;
        Token = token;
    }

    public OAuthClient Client { get; }

    public Token Token { get; set; }
}
