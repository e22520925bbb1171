namespace ImageGear.Core
{
    /// <summary>
    /// Represents the meaning of color in a mask channel.
    /// </summary>
    public enum ImGearMaskChannelModes
    {
        /// <summary>
        /// Color indicates the selected area.
        /// </summary>
        ColorIndicatesSelectedArea = 0,
        /// <summary>
        /// Color indicates the masked area.
        /// </summary>
        ColorIndicatesMaskedArea = 1
    }
}
