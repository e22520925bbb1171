namespace ImageGear.Display
{
    /// <summary>
    /// Represents the kind of a scroll change.
    /// </summary>
    public enum ImGearScrollChangeType
    {
        /// <summary>
        /// The page was scrolled.
        /// </summary>
        PageScrolled = 0,
        /// <summary>
        /// A scroll bar was enabled or disabled.
        /// </summary>
        ScrollBarEnabledChanged = 1,
        /// <summary>
        /// A scroll bar was shown or hidden.
        /// </summary>
        ScrollBarVisibleChanged = 2
    }
}
