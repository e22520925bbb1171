namespace ImageGear.Core
{
    /// <summary>
    /// Represents the type of an extra channel.
    /// </summary>
    public enum ImGearExtraChannelType
    {
        /// <summary>
        /// Unknown channel type.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Mask channel.
        /// </summary>
        Mask = 1,
        /// <summary>
        /// Spot color channel.
        /// </summary>
        Spot = 2
    }
}
