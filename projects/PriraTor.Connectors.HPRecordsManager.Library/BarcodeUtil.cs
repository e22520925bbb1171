/*
 * Checks and reads TRIM barcode text. Validate rejects a bad barcode and reports why through
 * error_message, and ExtractUri reads the URI part of a barcode that has passed.
 */
namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// TRIM barcodes: an object letter ("R" record, "L" location), the two-character database id, then the URI.
    /// </summary>
    internal static class BarcodeUtil
    {
        public static bool Validate(string barcode, string object_type, string database_id, ref string error_message)
        {
            // Requiring at least four characters leaves room for Substring(1, 2) and Substring(3)
            // below.
            if (string.IsNullOrEmpty(barcode) || barcode.Length < 4 || !barcode.StartsWith(object_type))
            {
                error_message = $"'{barcode}' is not a {object_type} barcode";
                return false;
            }
            // The comparison ignores case, so "Rab12" passes for database id "AB".
            if (string.Compare(barcode.Substring(1, 2), database_id, true) != 0)
            {
                error_message = $"Barcode '{barcode}' is not of database {database_id}";
                return false;
            }
            // "RAB42" gives URI 42; "RAB0" and "RABx" fail.
            if (!int.TryParse(barcode.Substring(3), out var uri) || uri <= 0)
            {
                error_message = $"Barcode '{barcode}' has no URI";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Performs no checks: call it only after Validate succeeds, otherwise int.Parse throws.
        /// </summary>
        public static int ExtractUri(string barcode) => int.Parse(barcode.Substring(3));
    }
}
