/*
 * Builds a session identity from an OAuth client's ID and secret plus an authorisation type,
 * joined into one string. Equality, hashing and ToString all use that string, so two keys made
 * from clients with matching credentials and the same type compare equal and hash alike.
 */
using System;
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client
{
    internal class SessionKey
    {
        public OAuthClient Client { get; }

        public string AuthorisationType { get; }

        public string Value { get; }

        public SessionKey(OAuthClient client, string authorisation_type)
        {
            Client = client ?? throw new ArgumentNullException(nameof(client));
            AuthorisationType = authorisation_type ?? throw new ArgumentNullException(nameof(authorisation_type));
            // For example, ID a, secret b and type c give "a|b|c".
            Value = string.Join("|", Client.ClientId, Client.ClientSecret, authorisation_type);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SessionKey);
        }

        public bool Equals(SessionKey obj)
        {
            // A null or non-SessionKey argument yields false, because the object overload passes
            // it through as null.
            return obj != null && obj.Value == Value;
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
