/*
 * A mutable token that providers fill and stores keep. AdditionalProperties starts as an empty
 * dictionary, so extra reply values can be added at once.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.OAuth;

public class Token : IToken
{
    public string AccessToken { get; set; }

    public string RefreshToken { get; set; }

    public string TokenType { get; set; }

    public DateTime? ExpiresAt { get; set; }

    public IDictionary<string, string> AdditionalProperties { get; set; } = new Dictionary<string, string>();
}
