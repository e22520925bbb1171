namespace ImageGear.Core {
    /// <summary>
    /// Represents an "Ellipse" shape.
    /// </summary>
    public interface IImGearEllipse: IImGearShape {
        /// <summary>
        /// Minimum coordinate corner of the shape bounding box.
        /// </summary>
        ImGearPoint LeftTop { get; set; }
        /// <summary>
        /// Maximum coordinate corner of the shape bounding box.
        /// </summary>
        ImGearPoint RightBottom { get; set; }
    }
}
