using System.Collections.Generic;

namespace PriraTor.Connectors.Shared.Core.Collections
{
    /// <summary>
    /// Orders text with embedded numbers by the numbers' values, so "a2" comes before "a10"; other
    /// characters compare case-insensitively. Null sorts first.
    /// </summary>
    internal class NaturalComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (ReferenceEquals(x, y))
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;

            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                int result;
                if (IsDigit(x[i]) && IsDigit(y[j]))
                {
                    // Whole runs of digits, leading zeros dropped: the longer run is the larger number.
                    var x_number = ReadNumber(x, ref i);
                    var y_number = ReadNumber(y, ref j);
                    result = x_number.Length != y_number.Length
                        ? x_number.Length.CompareTo(y_number.Length)
                        : string.CompareOrdinal(x_number, y_number);
                }
                else
                {
                    result = char.ToUpperInvariant(x[i++]).CompareTo(char.ToUpperInvariant(y[j++]));
                }

                if (result != 0)
                    return result;
            }

            // Equal so far: the shorter one first, then an ordinal tie-break ("a01" / "a1", "A" / "a").
            var rest = (x.Length - i).CompareTo(y.Length - j);
            return rest != 0 ? rest : string.CompareOrdinal(x, y);
        }

        private static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }

        private static string ReadNumber(string text, ref int index)
        {
            var start = index;
            while (index < text.Length && IsDigit(text[index]))
                index++;

            return text.Substring(start, index - start).TrimStart('0');
        }
    }
}
