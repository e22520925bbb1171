namespace ImageGear.Core
{
    /// <summary>
    /// Represents flip directions.
    /// </summary>
    public enum ImGearFlipModes
    {
        /// <summary>
        /// Horizontal flip.
        /// </summary>
        HORIZONTAL = 0,
        /// <summary>
        /// Vertical flip.
        /// </summary>
        VERTICAL = 1
    }
}
