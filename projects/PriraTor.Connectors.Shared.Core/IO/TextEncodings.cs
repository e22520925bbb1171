namespace PriraTor.Connectors.Shared.Core.IO;

/// <summary>
/// The text encodings we can detect.
/// </summary>
internal enum TextEncodings
{
    /// <summary>
    /// Unknown
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// ASCII
    /// </summary>
    Ascii = 1,

    /// <summary>
    /// UTF-7
    /// </summary>
    Utf7 = 2,

    /// <summary>
    /// UTF-8
    /// </summary>
    Utf8 = 3,

    /// <summary>
    /// UTF-16 Little Endian
    /// </summary>
    Utf16LE = 4,

    /// <summary>
    /// UTF-16 Big Endian
    /// </summary>
    Utf16BE = 5,

    /// <summary>
    /// UTF-32 Little Endian
    /// </summary>
    Utf32LE = 6,

    /// <summary>
    /// UTF-32 Big Endian
    /// </summary>
    Utf32BE = 7
};
