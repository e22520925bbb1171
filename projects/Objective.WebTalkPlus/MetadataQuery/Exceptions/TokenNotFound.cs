/*
 * Raised when tokens run out where the parser still needs the named token.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Exceptions
{
    public class TokenNotFound : Exception
    {
        public TokenNotFound(string token_name)
            : base($"Could not find {token_name}")
        {

        }
    }
}
