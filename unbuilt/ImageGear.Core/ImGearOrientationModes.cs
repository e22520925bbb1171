namespace ImageGear.Core
{
    /// <summary>
    /// Represents image orientation modes.
    /// </summary>
    public enum ImGearOrientationModes
    {
        /// <summary>
        /// Top left.
        /// </summary>
        TOP_LEFT = 1,
        /// <summary>
        /// Top right.
        /// </summary>
        TOP_RIGHT = 2,
        /// <summary>
        /// Bottom right.
        /// </summary>
        BOTTOM_RIGHT = 3,
        /// <summary>
        /// Bottom left.
        /// </summary>
        BOTTOM_LEFT = 4,
        /// <summary>
        /// Left top.
        /// </summary>
        LEFT_TOP = 5,
        /// <summary>
        /// Right top.
        /// </summary>
        RIGHT_TOP = 6,
        /// <summary>
        /// Right bottom.
        /// </summary>
        RIGHT_BOTTOM = 7,
        /// <summary>
        /// Left bottom.
        /// </summary>
        LEFT_BOTTOM = 8
    }
}
