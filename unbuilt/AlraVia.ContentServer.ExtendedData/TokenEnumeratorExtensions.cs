/*
 * Chainable guards over a token enumerator. Each returns the same enumerator on success so that
 * calls can be strung together, and throws a plain Exception otherwise. Call MoveNextOrThrow
 * before asserting, because Current is meaningful only after a successful move.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlraVia.ContentServer.ExtendedData
{
    internal static class TokenEnumeratorExtensions
    {
        /// <summary>
        /// Advances first, so the returned enumerator's Current is the next token. At end of input
        /// it throws instead of returning false.
        /// </summary>
        public static IEnumerator<Token> MoveNextOrThrow(this IEnumerator<Token> enumerator)
        {
            if(enumerator.MoveNext())
            {
                return enumerator;
            }
            throw new Exception("Unexpected end of token enumerator");
        }
        public static IEnumerator<Token> AssertCurrentTokenIs(
            this IEnumerator<Token> enumerator,
            TokenTypes expectedType)
        {
            if (enumerator.Current.Type == expectedType)
            {
                return enumerator;
            }
            throw new Exception($"Encountered an unexpected token type. Type={enumerator.Current.Type} ExpectedType={expectedType}");
        }

        /// <summary>
        /// With an empty allowedTypes, every token fails and the call throws.
        /// </summary>
        public static IEnumerator<Token> AssertCurrentTokenIsAnyOf(
            this IEnumerator<Token> enumerator,
            params TokenTypes[] allowedTypes)
        {
            if (allowedTypes.Contains(enumerator.Current.Type))
            {
                return enumerator;
            }
            throw new Exception(
                $"Encountered an unexpected token type. Type={enumerator.Current.Type} ExpectedTypes=[{string.Join(",", allowedTypes)}]");
        }
    }
}
