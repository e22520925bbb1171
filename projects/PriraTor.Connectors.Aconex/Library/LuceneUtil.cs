/*
 * Builds Lucene query text for register searches. Values are escaped by putting a backslash before
 * each special character or operator, optionally leaving the * and ? wildcards active, and are
 * then either quoted as phrases or left bare.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PriraTor.Connectors.Aconex.Library
{
    internal static class LuceneUtil
    {
        /// <summary>
        /// The backslash comes first so that the backslashes added for later tokens are not escaped
        /// again.
        /// </summary>
        private static readonly string[] SPECIAL_CHARACTERS = { @"\", "+", "-", "&&", "||", "!", "(", ")", "{", "}", "[", "]", "^", "\"", "~", "*", "?", ":" };
        private static readonly string[] WILDCARDS = { "*", "?" };

        /// <summary>
        /// For example, docno with A:1 gives docno:"A\:1".
        /// </summary>
        public static string FormatPhraseQuery( string field_name, string phrase_value, bool escape_wildcards = true )
        {
            return field_name + ":" + FormatPhraseValue( phrase_value, true, escape_wildcards );
        }

        /// <summary>
        /// With a wildcard present, the value is escaped except for * and ? and left unquoted so
        /// the wildcards still match; otherwise it becomes a quoted phrase: AB-1* gives AB\-1* and
        /// AB-1 gives "AB\-1".
        /// </summary>
        public static string FormatValueWithOptionalWildcards( string value )
        {
            if ( ContainsWildcards( value ?? "" ) )
            {
                return EscapeStringLiteral( value, false );
            }

            return FormatPhraseValue( value );
        }

        public static string FormatPhraseValue( string phrase_value, bool quote_value = true, bool escape_wildcards = true )
        {
           var value = EscapeStringLiteral( phrase_value, escape_wildcards );

           if ( quote_value )
           {
               value = "\"" + value + "\"";
           }

           return value;
        }

        public static string EscapeStringLiteral( string value, bool escape_wildcards = true )
        {
            var escaped_value = value ?? "";

            foreach ( var token in SPECIAL_CHARACTERS )
            {
                // A null value yields an empty string. Presence is tested on the input while
                // replacement works on the running result, so a+b becomes a\+b.
                if ( value != null && value.Contains( token ) )
                {
                    if ( escape_wildcards || !WILDCARDS.Contains( token ) )
                    {
                        escaped_value = escaped_value.Replace( token, "\\" + token );
                    }
                }
            }

            return escaped_value;
        }

        public static bool ContainsWildcards( string value )
        {
            return WILDCARDS.Any( wildcard => value.Contains( wildcard ) );
        }
    }
}
