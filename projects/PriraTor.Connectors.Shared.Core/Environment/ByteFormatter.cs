using System;

namespace PriraTor.Connectors.Shared.Core.Environment
{
    /// <summary>
    /// Byte counts as text for logs and lists, e.g. "512 bytes" or "1.5 MB".
    /// </summary>
    internal static class ByteFormatter
    {
        /// <summary>
        /// Auto takes the largest unit the value reaches. Bytes are written with bytes_format, the
        /// larger units with unit_format.
        /// </summary>
        public static string FormatValue(long value, ByteFormats format = ByteFormats.Auto, string bytes_format = "#,##0", string unit_format = "#,##0.0")
        {
            if (format == ByteFormats.Auto)
            {
                var size = Math.Abs(value);
                format = size >= ByteSizes.Tera ? ByteFormats.Terabytes
                    : size >= ByteSizes.Giga ? ByteFormats.Gigabytes
                    : size >= ByteSizes.Mega ? ByteFormats.Megabytes
                    : size >= ByteSizes.Kilo ? ByteFormats.Kilobytes
                    : ByteFormats.Bytes;
            }

            switch (format)
            {
                case ByteFormats.Kilobytes:
                    return (value / (double)ByteSizes.Kilo).ToString(unit_format) + " KB";
                case ByteFormats.Megabytes:
                    return (value / (double)ByteSizes.Mega).ToString(unit_format) + " MB";
                case ByteFormats.Gigabytes:
                    return (value / (double)ByteSizes.Giga).ToString(unit_format) + " GB";
                case ByteFormats.Terabytes:
                    return (value / (double)ByteSizes.Tera).ToString(unit_format) + " TB";
                default:
                    return value.ToString(bytes_format) + " bytes";
            }
        }
    }
}
