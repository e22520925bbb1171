using System.Collections.Generic;
using System.Text;

namespace PriraTor.Connectors.Shared.Core.Extensions
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Splits at each delimiter the escape character does not precede. The escape character is
        /// dropped, so "a~/b/c" split on '/' with '~' gives "a/b" and "c"; empty parts are kept.
        /// </summary>
        public static IEnumerable<string> SplitIgnoringEscapedDelimiters(this string value, char delimiter, char escape)
        {
            var part = new StringBuilder();
            for (var i = 0; i < value.Length; i++)
            {
                if (value[i] == escape && i + 1 < value.Length)
                {
                    part.Append(value[++i]);
                }
                else if (value[i] == delimiter)
                {
                    yield return part.ToString();
                    part.Clear();
                }
                else
                {
                    part.Append(value[i]);
                }
            }

            yield return part.ToString();
        }
    }
}
