namespace ImageGear.Core
{
    /// <summary>
    /// Represents rotation angles.
    /// </summary>
    public enum ImGearRotationValues
    {
        /// <summary>
        /// 0 degrees.
        /// </summary>
        VALUE_0 = 0,
        /// <summary>
        /// 90 degrees.
        /// </summary>
        VALUE_90 = 1,
        /// <summary>
        /// 180 degrees.
        /// </summary>
        VALUE_180 = 2,
        /// <summary>
        /// 270 degrees.
        /// </summary>
        VALUE_270 = 3
    }
}
