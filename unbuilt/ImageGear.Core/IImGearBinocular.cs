namespace ImageGear.Core {
    /// <summary>
    /// Represents a "Binocular" shape.
    /// </summary>
    public interface IImGearBinocular: IImGearShape {
        /// <summary>
        /// Minimum coordinate corner of the shape bounding box.
        /// </summary>
        ImGearPoint LeftTop { get; set; }
        /// <summary>
        /// Maximum coordinate corner of the shape bounding box.
        /// </summary>
        ImGearPoint RightBottom { get; set; }
        /// <summary>
        /// Distance between the two circles edges.
        /// </summary>
        int Distance { get; set; }
    }
}
