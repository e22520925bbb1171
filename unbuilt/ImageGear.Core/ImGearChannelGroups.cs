namespace ImageGear.Core
{
    /// <summary>
    /// Represents groups of image channels.
    /// </summary>
    public enum ImGearChannelGroups
    {
        /// <summary>
        /// Color channels.
        /// </summary>
        COLOR = 0,
        /// <summary>
        /// Alpha channel.
        /// </summary>
        ALPHA = 1,
        /// <summary>
        /// Extra channels.
        /// </summary>
        EXTRA = 2,
        /// <summary>
        /// Color and alpha channels.
        /// </summary>
        COLOR_ALPHA = 3,
        /// <summary>
        /// Alpha and extra channels.
        /// </summary>
        ALPHA_EXTRA = 4,
        /// <summary>
        /// All channels.
        /// </summary>
        ALL = 5
    }
}
