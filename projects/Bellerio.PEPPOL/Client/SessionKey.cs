/*
 * Identifies a session by its client id and secret, with value equality, so two keys built from
 * the same pair compare equal and hash alike.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Bellerio.PEPPOL.ApiClients;
using PriraTor.Connectors.Bellerio.PEPPOL.Common;
using PriraTor.Connectors.Bellerio.PEPPOL.OAuth;
using PriraTor.Connectors.Sdk.Client;
using Integrations = PriraTor.Integrations;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Client
{
    public class SessionKey
    {
        public string Value { get; }

        public SessionKey(string client_id, string client_secret)
        {
            // Joined with a bar, so ("a","b") gives "a|b"; string.Join turns a null part into
            // empty text, so (null,"b") gives "|b".
            Value = string.Join("|", client_id, client_secret);
        }

        public override bool Equals(object obj)
        {
            return obj is SessionKey key && this.Value == key.Value;
        }

        public override int GetHashCode()
        {
            // The hash depends only on Value, matching Equals, so equal keys always hash alike.
            return -1937169414 + EqualityComparer<string>.Default.GetHashCode(Value);
        }
    }
}
