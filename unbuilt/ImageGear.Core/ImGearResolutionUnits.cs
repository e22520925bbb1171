namespace ImageGear.Core
{
    /// <summary>
    /// Represents resolution units.
    /// </summary>
    public enum ImGearResolutionUnits
    {
        /// <summary>
        /// No absolute units.
        /// </summary>
        NO_ABS = 0,
        /// <summary>
        /// Meters.
        /// </summary>
        METERS = 1,
        /// <summary>
        /// Inches.
        /// </summary>
        INCHES = 2,
        /// <summary>
        /// Centimeters.
        /// </summary>
        CENTIMETERS = 3,
        /// <summary>
        /// Ten inches.
        /// </summary>
        TEN_INCHES = 4,
        /// <summary>
        /// Ten centimeters.
        /// </summary>
        TEN_CENTIMETERS = 5
    }
}
