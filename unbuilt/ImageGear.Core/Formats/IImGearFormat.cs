namespace ImageGear.Formats
{
    /// <summary>
    /// Represents an image file format.
    /// </summary>
    public interface IImGearFormat
    {
        /// <summary>
        /// Format identifier.
        /// </summary>
        ImGearFormats ID { get; }
        /// <summary>
        /// Short name of the format.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Full name of the format.
        /// </summary>
        string FullName { get; }
        /// <summary>
        /// Default file extension.
        /// </summary>
        string DefaultExtension { get; }
        /// <summary>
        /// MIME type of the format.
        /// </summary>
        string MIMEType { get; }
        /// <summary>
        /// Gets or sets whether the format is detected.
        /// </summary>
        bool DetectionEnabled { get; set; }
        /// <summary>
        /// Format parameters.
        /// </summary>
        ImGearFormatParameters Parameters { get; }
    }
}
