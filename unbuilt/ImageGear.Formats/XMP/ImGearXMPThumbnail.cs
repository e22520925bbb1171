using ImageGear.Core;

namespace ImageGear.Formats.XMP {
  /// <summary>
  /// Represents a thumbnail image stored in metadata.
  /// </summary>
	public class ImGearXMPThumbnail : ImGearXMPValue
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ImGearXMPThumbnail"/> class.
    /// </summary>
    public ImGearXMPThumbnail()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ImGearXMPThumbnail"/> class
    /// from the specified page.
    /// </summary>
    /// <param name="page">The page to use as the thumbnail.</param>
    public ImGearXMPThumbnail(ImGearPage page)
    {
    }

    /// <summary>
    /// Gets or sets the thumbnail page. Always returns null.
    /// </summary>
    public ImGearPage Value
    {
      // The getter always returns null and the setter discards its value.
      get { return null; }
      set { }
    }

    /// <summary>
    /// Parsing from a string has no effect on this type.
    /// </summary>
    internal override void SD(string value)
    {
    }
  }
}
