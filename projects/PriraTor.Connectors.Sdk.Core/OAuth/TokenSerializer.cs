/*
 * Converts a token to JSON text and back with one DataContract serializer shared by both
 * directions. Serialize first copies any IToken into a Token, so only its five properties are
 * written.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>A token as text (JSON) for a setting value, and back.</summary>
public static class TokenSerializer
{
    /// <summary>
    /// UseSimpleDictionaryFormat writes AdditionalProperties as a plain JSON object of keys and
    /// values rather than an array of Key/Value pairs.
    /// </summary>
    static readonly DataContractJsonSerializer Serializer = new DataContractJsonSerializer(typeof(Token),
        new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true, KnownTypes = new[] { typeof(Dictionary<string, string>) } });

    public static string Serialize(IToken token)
    {
        using var stream = new MemoryStream();
        // A null AdditionalProperties is written as an empty dictionary, and the copy leaves the
        // caller's dictionary untouched.
        Serializer.WriteObject(stream, new Token
        {
            AccessToken = token.AccessToken,
            RefreshToken = token.RefreshToken,
            TokenType = token.TokenType,
            ExpiresAt = token.ExpiresAt,
            AdditionalProperties = new Dictionary<string, string>(token.AdditionalProperties ?? new Dictionary<string, string>())
        });
        return Encoding.UTF8.GetString(stream.ToArray());
    }

    /// <summary>The token the text holds; null for empty text.</summary>
    public static Token Deserialize(string text)
    {
        // Blank text gives null, while malformed JSON throws from ReadObject.
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }
        using var stream = new MemoryStream(Encoding.UTF8.GetBytes(text));
        return (Token)Serializer.ReadObject(stream);
    }
}
