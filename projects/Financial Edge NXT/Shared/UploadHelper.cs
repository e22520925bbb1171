/*
 * Recovers the leading part of display values shaped like "value | label", giving back account
 * numbers, project numbers and vendor ids.
 */
using System;
using System.Linq;

namespace PriraTor.Connectors.FinancialEdgeNxt.Shared
{
    static class UploadHelper
    {
        public static string GetLeftPart(string input, string delimiter)
        {
            // The split makes at most two pieces, so only the first delimiter counts: "123 | Acme
            // | East" gives "123", and input with no delimiter comes back whole.
            return input.Split(new[] { delimiter }, 2, StringSplitOptions.None).FirstOrDefault();
        }

        public static string ExtractAccountNumber(string formatted_value)
        {
            return GetLeftPart(formatted_value, " | ");
        }

        public static string ExtractProjectNumber(string formatted_value)
        {
            return GetLeftPart(formatted_value, " | ");
        }

        public static int ExtractAndParseVendorId(string formatted_value)
        {
            // int.Parse throws FormatException when the left part is not a whole number, for
            // example with "Acme | 12".
            return int.Parse(GetLeftPart(formatted_value,
                                         " | "));
        }
    }
}
