/*
 * Holds domain, username and password for Windows authentication, with value equality so option
 * sets with the same three strings compare equal and hash alike.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication
{
    internal class WindowsAuthenticationOptions : IAuthenticationOptions
    {
        public string? Domain { get; set; }
        public string? Username { get; set; }
        public string? Password { get; set; }

        public override bool Equals(object? obj)
        {
            if (obj is not WindowsAuthenticationOptions options) return false;

            // All three must match ordinally; a case difference in Domain alone makes the sets
            // unequal.
            return Domain == options.Domain && Username == options.Username && Password == options.Password;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Seed and multiplier fold each field in turn, wrapping on overflow inside
                // unchecked.
                var hash = -809443398;
                hash = hash * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Domain);
                hash = hash * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Username);
                hash = hash * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Password);
                return hash;
            }
        }
    }
}
