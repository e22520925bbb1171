/*
 * Builds search query text by backslash-escaping query-syntax characters, optionally leaving * and
 * ? active as wildcards, and optionally wrapping the value in double quotes as a phrase.
 */
using System.Linq;

namespace PriraTor.Connectors.Aconex.Library
{
   internal static class LuceneUtil
   {
      /// <summary>
      /// Backslash comes first so the backslashes added for later characters are not escaped again;
      /// &amp;&amp; and || are matched only as pairs, so a lone &amp; or | stays as it is.
      /// </summary>
      private static readonly string[] SPECIAL_CHARACTERS = new[]
      {
         "\\", "+", "-", "&&", "||", "!", "(", ")", "{", "}", "[", "]", "^", "\"", "~", "*", "?", ":"
      };

      private static readonly string[] WILDCARDS = new[]
      {
         "*", "?"
      };

      public static string FormatPhraseQuery(string field_name, string phrase_value, bool escape_wildcards = true)
      {
         return field_name + ":" + FormatPhraseValue(phrase_value, escape_wildcards: escape_wildcards);
      }

      /// <summary>
      /// Formats the provided value by possibly wrapping as a phrase query ('value'),
      /// escaping special characters and conditionally to support wildcard characters.
      /// </summary>
      /// <param name="value">The value.</param>
      public static string FormatValueWithOptionalWildcards(string value)
      {
         // Example: AB* keeps its wildcard and stays unquoted as AB*, while A-B has no wildcard
         // and becomes the quoted phrase "A\-B".
         if (ContainsWildcards(value ?? ""))
         {
            return EscapeStringLiteral(value, false);
         }
         else
         {
            return FormatPhraseValue(value);
         }
      }

      public static string FormatPhraseValue(string phrase_value, bool quote_value = true, bool escape_wildcards = true)
      {
         var phrase = EscapeStringLiteral(phrase_value, escape_wildcards);

         if (quote_value)
         {
            phrase = "\"" + phrase + "\"";
         }

         return phrase;
      }

      /// <summary>
      /// Null becomes empty; e.g. a+b gives a\+b, and with escape_wildcards false, a?* keeps its ?
      /// and * unescaped.
      /// </summary>
      public static string EscapeStringLiteral(string value, bool escape_wildcards = true)
      {
         var result = value ?? "";

         foreach (var special_character in SPECIAL_CHARACTERS)
         {
            if (result.Contains(special_character))
            {
               if (escape_wildcards || !WILDCARDS.Contains(special_character))
               {
                  result = result.Replace(special_character, @"\" + special_character);
               }
            }
         }

         return result;
      }

      public static bool ContainsWildcards(string value)
      {
         // A null value throws NullReferenceException, which FormatValueWithOptionalWildcards
         // avoids by passing an empty string instead.
         return WILDCARDS.Any(wildcard => value.Contains(wildcard));
      }
   }
}
