namespace ImageGear.Core
{
    /// <summary>
    /// Represents color management rendering intents.
    /// </summary>
    public enum ImGearRenderingIntents
    {
        /// <summary>
        /// Perceptual intent.
        /// </summary>
        PERCEPTUAL = 0,
        /// <summary>
        /// Relative colorimetric intent.
        /// </summary>
        RELATIVE_COLORIMETRIC = 1,
        /// <summary>
        /// Saturation intent.
        /// </summary>
        SATURATION = 2,
        /// <summary>
        /// Absolute colorimetric intent.
        /// </summary>
        ABSOLUTE_COLORIMETRIC = 3
    }
}
