namespace ImageGear.Display
{
    /// <summary>
    /// Represents the resampling method of an <see cref="IImGearResample"/> object.
    /// </summary>
    public enum ImGearResampleModes
    {
        /// <summary>
        /// Zero-order resampling.
        /// </summary>
        NONE = 0,
        /// <summary>
        /// Weighted average (bilinear) resampling.
        /// </summary>
        BILINEAR = 1
    }
}
