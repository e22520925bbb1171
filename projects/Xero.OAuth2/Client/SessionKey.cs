/*
 * Gives session lookups value equality: two keys match when the client ID and secret joined with
 * "|" are equal. For example, ID "abc" and secret "xyz" give "abc|xyz", and the hash code comes
 * from that same text.
 */
using System;
using System.Linq;
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.Xero.Client
{
    public class SessionKey
    {
        public OAuthClient Client { get; }
        public string Value { get; }


        public SessionKey(OAuthClient client)
        {
            // A null client is rejected at once, so Value is always computed from a real client.
            Client = client ?? throw new ArgumentNullException(nameof(client));
            Value = string.Join("|", Client.ClientId, Client.ClientSecret);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SessionKey);
        }

        public bool Equals(SessionKey obj)
        {
            return obj != null && (obj.Value == Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
