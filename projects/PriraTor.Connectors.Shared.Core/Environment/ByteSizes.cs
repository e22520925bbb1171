namespace PriraTor.Connectors.Shared.Core.Environment;

/// <summary>
/// Options for byte formatting.
/// </summary>
internal enum ByteFormats
{
    /// <summary>
    /// Automatically choose the correct byte format.
    /// </summary>
    Auto,

    /// <summary>
    /// Bytes
    /// </summary>
    Bytes,

    /// <summary>
    /// Kilobytes
    /// </summary>
    Kilobytes,

    /// <summary>
    /// Megabytes
    /// </summary>
    Megabytes,

    /// <summary>
    /// Gigabytes
    /// </summary>
    Gigabytes,

    /// <summary>
    /// Terabytes
    /// </summary>
    Terabytes
}

/// <summary>
/// Defined useful byte sizes.
/// </summary>
internal static class ByteSizes
{
    /// <summary>
    /// Kilobyte
    /// </summary>
    public const long Kilo = 1024L;

    /// <summary>
    /// Megabyte
    /// </summary>
    public const long Mega = Kilo * 1024L;

    /// <summary>
    /// Gigabyte
    /// </summary>
    public const long Giga = Mega * 1024L;

    /// <summary>
    /// Terabyte
    /// </summary>
    public const long Tera = Giga * 1024L;
}
