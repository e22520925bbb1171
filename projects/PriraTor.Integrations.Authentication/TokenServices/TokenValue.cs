namespace PriraTor.Integrations.TokenServices;

/// <summary>A stored token (JSON of an OAuthToken).</summary>
public class TokenValue
{
    public TokenValue(string value)
    {
        Value = value;
    }

    public string Value { get; }
}
