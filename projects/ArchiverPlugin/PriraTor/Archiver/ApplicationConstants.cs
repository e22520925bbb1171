/*
 * Defines 1024-based byte-size factors and unit choices for formatting byte counts.
 */
namespace PriraTor.Archiver
{
    internal static class ApplicationConstants
    {
        // Byte Factors
        internal const int KILO_BYTE = 1024;
        internal const int MEGA_BYTE = 1024 * 1024;
        /// <summary>
        /// Equals 1,073,741,824, which still fits in an int.
        /// </summary>
        internal const int GIGA_BYTE = 1024 * 1024 * 1024;
    }

    internal enum ByteFormats
    {
        FormatAuto,
        FormatBytes,
        FormatKilobytes,
        FormatMegabytes,
        FormatGigabytes

    }
}
