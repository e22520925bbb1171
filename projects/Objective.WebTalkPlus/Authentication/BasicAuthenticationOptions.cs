/*
 * Holds a username and password for basic authentication, with value equality so two option sets
 * holding the same strings compare equal and hash alike.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication
{
    internal class BasicAuthenticationOptions : IAuthenticationOptions
    {
        public string? Username { get; set; }
        public string? Password { get; set; }

        public override bool Equals(object? obj)
        {
            if (obj is not BasicAuthenticationOptions options) return false;

            // String == is ordinal and case-sensitive; two null usernames count as equal.
            return Username == options.Username && Password == options.Password;
        }

        public override int GetHashCode()
        {
            // Overflow wraps instead of throwing.
            unchecked
            {
                var hash = 1155857689;
                hash = hash * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Username);
                hash = hash * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Password);
                return hash;
            }
        }
    }
}
