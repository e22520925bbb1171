namespace ImageGear.Display
{
    /// <summary>
    /// Represents the scroll bar modes.
    /// </summary>
    public enum ImGearScrollBarModes
    {
        /// <summary>
        /// The scroll bar is shown when needed.
        /// </summary>
        SCROLLBAR_AUTO = 128,
        /// <summary>
        /// The scroll bar is enabled.
        /// </summary>
        SCROLLBAR_ENABLE = 1,
        /// <summary>
        /// The scroll bar is disabled.
        /// </summary>
        SCROLLBAR_DISABLE = 2
    }
}
