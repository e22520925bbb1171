namespace ImageGear.Core
{
    /// <summary>
    /// Represents color space identifiers.
    /// </summary>
    public enum ImGearColorSpaceIDs
    {
        /// <summary>
        /// No color space.
        /// </summary>
        NONE = 0,
        /// <summary>
        /// RGB color space.
        /// </summary>
        RGB = 1,
        /// <summary>
        /// Grayscale color space.
        /// </summary>
        Gy = 2,
        /// <summary>
        /// Intensity color space.
        /// </summary>
        I = 3,
        /// <summary>
        /// IHS color space.
        /// </summary>
        IHS = 4,
        /// <summary>
        /// HLS color space.
        /// </summary>
        HLS = 5,
        /// <summary>
        /// LAB color space.
        /// </summary>
        LAB = 6,
        /// <summary>
        /// YIQ color space.
        /// </summary>
        YIQ = 7,
        /// <summary>
        /// CMY color space.
        /// </summary>
        CMY = 8,
        /// <summary>
        /// CMYK color space.
        /// </summary>
        CMYK = 9,
        /// <summary>
        /// YCbCr color space.
        /// </summary>
        YCbCr = 10,
        /// <summary>
        /// YUV color space.
        /// </summary>
        YUV = 11,
        /// <summary>
        /// Mask for the color part of the identifier.
        /// </summary>
        ColorMask = 255,
        /// <summary>
        /// Alpha channel flag.
        /// </summary>
        A = 256,
        /// <summary>
        /// Premultiplied alpha flag.
        /// </summary>
        P = 512,
        /// <summary>
        /// Extra channels flag.
        /// </summary>
        Ex = 1024,
        /// <summary>
        /// RGB with alpha.
        /// </summary>
        RGBA = 257,
        /// <summary>
        /// RGB with premultiplied alpha.
        /// </summary>
        RGBPA = 513,
        /// <summary>
        /// Grayscale with alpha.
        /// </summary>
        GyA = 258,
        /// <summary>
        /// Grayscale with premultiplied alpha.
        /// </summary>
        GyPA = 514,
        /// <summary>
        /// Grayscale with premultiplied alpha and extra channels.
        /// </summary>
        GyPAEx = 1538,
        /// <summary>
        /// RGB with alpha and extra channels.
        /// </summary>
        RGBAEx = 1281,
        /// <summary>
        /// RGB with premultiplied alpha and extra channels.
        /// </summary>
        RGBPAEx = 1537,
        /// <summary>
        /// RGB with extra channels.
        /// </summary>
        RGBEx = 1025,
        /// <summary>
        /// CMYK with extra channels.
        /// </summary>
        CMYKEx = 1033,
        /// <summary>
        /// Unknown color space.
        /// </summary>
        Unknown = 1024
    }
}
