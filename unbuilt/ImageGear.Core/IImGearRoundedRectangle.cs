namespace ImageGear.Core {
    /// <summary>
    /// Represents a "Rounded Rectangle" shape.
    /// </summary>
    public interface IImGearRoundedRectangle: IImGearShape {
        /// <summary>
        /// Minimum coordinate corner of the shape bounding box.
        /// </summary>
        ImGearPoint LeftTop { get; set; }
        /// <summary>
        /// Maximum coordinate corner of the shape bounding box.
        /// </summary>
        ImGearPoint RightBottom { get; set; }
        /// <summary>
        /// Corner arc radius.
        /// </summary>
        int Radius { get; set; }
    }
}
