using System.ComponentModel;

namespace ImageGear.Display
{
    /// <summary>
    /// Holds the parameters of one scroll bar.
    /// </summary>
    [TypeConverterAttribute(typeof(ImGearScrollComponentInfoConverter))]
    public struct ImGearScrollComponentInfo
    {
        /// <summary>
        /// Maximum scroll position.
        /// </summary>
        public int Max;
        /// <summary>
        /// Minimum scroll position.
        /// </summary>
        public int Min;
        /// <summary>
        /// Page size.
        /// </summary>
        public int Page;
        /// <summary>
        /// Current scroll position.
        /// </summary>
        public int Pos;
        /// <summary>
        /// Scroll bar mode.
        /// </summary>
        public ImGearScrollBarModes Mode;
    }
}
