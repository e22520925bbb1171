using System;
using System.Collections.Generic;
using System.Numerics;

namespace PriraTor.Connectors.Sdk.Common;

/// <summary>Orders text with runs of digits compared as numbers ("Item2" before "Item10"), ignoring case.</summary>
public class NaturalComparer : IComparer<string>
{
    public int Compare(string x, string y)
    {
        if (x == null || y == null)
        {
            // Null sorts before any string, and two nulls are equal.
            return x == null ? (y == null ? 0 : -1) : 1;
        }
        int i = 0, j = 0;
        while (i < x.Length && j < y.Length)
        {
            int result;
            if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
            {
                var x_number = ReadNumber(x, ref i);
                var y_number = ReadNumber(y, ref j);
                // Whole digit runs are compared as numbers, with no overflow on long runs; "007"
                // equals "7", so "a007b" against "a7c" is decided by b and c.
                result = BigInteger.Parse(x_number).CompareTo(BigInteger.Parse(y_number));
            }
            else
            {
                result = string.Compare(x[i].ToString(), y[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                i++;
                j++;
            }
            if (result != 0)
            {
                return result;
            }
        }
        // When one text is a prefix of the other, the shorter sorts first: "Item" before "Item2".
        return (x.Length - i).CompareTo(y.Length - j);
    }

    static string ReadNumber(string text, ref int index)
    {
        var start = index;
        while (index < text.Length && char.IsDigit(text[index]))
        {
            index++;
        }
        return text.Substring(start, index - start);
    }
}
