namespace ImageGear.Core {
    /// <summary>
    /// Represents a color of a color book.
    /// </summary>
    public interface IImGearColorBookColor
    {
        /// <summary>
        /// Color name (read-only).
        /// </summary>
        string Name { get;}
        /// <summary>
        /// Color ID (read-only).
        /// </summary>
        long ID { get;}
        /// <summary>
        /// Gets a copy of the color value of this color.
        /// </summary>
        ImGearPixel GetColorValueCopy();
    }
}
