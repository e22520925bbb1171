using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.OAuth;

public interface IToken
{
    string AccessToken { get; }

    string RefreshToken { get; }

    string TokenType { get; }

    /// <summary>When the access token expires (UTC); null when the server did not say.</summary>
    DateTime? ExpiresAt { get; }

    /// <summary>Other values of the token response (tenant ids and the like).</summary>
    IDictionary<string, string> AdditionalProperties { get; }
}
