/*
 * Raised by the parser when a token has the wrong type, reporting its raw text, position and what
 * was expected.
 */
using System;
using PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Exceptions
{
    public class InvalidToken : Exception
    {
        public InvalidToken(TokenMatch token, string expected_token)
            : base($"Invalid token {token.RawText} at character position {token.CharPosition}, expected {expected_token}")
        {

        }
    }
}
