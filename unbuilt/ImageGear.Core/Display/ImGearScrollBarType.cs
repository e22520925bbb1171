namespace ImageGear.Display
{
    /// <summary>
    /// Represents the scroll bar type.
    /// </summary>
    public enum ImGearScrollBarType
    {
        /// <summary>
        /// A horizontal scroll bar.
        /// </summary>
        HORIZONTAL = 1,
        /// <summary>
        /// A vertical scroll bar.
        /// </summary>
        VERTICAL = 2
    }
}
