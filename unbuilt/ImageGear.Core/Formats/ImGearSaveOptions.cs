using ImageGear.Core;

namespace ImageGear.Formats {
  /// <summary>
  /// Encapsulates the most common saving settings.
  /// </summary>
  public class ImGearSaveOptions {

    #region ' Constants '

    /// <summary>
    /// One shared instance is used when no options are passed. Changing its mutable properties
    /// changes the defaults for every later caller.
    /// </summary>
    internal static readonly ImGearSaveOptions Default = new ImGearSaveOptions();

    #endregion ' Constants '

    #region ' Easy-properties '

    /// <summary>
    /// Embedding is on by default. ConversionContext.Options sets ForceColorspaceFlag when this is
    /// false.
    /// </summary>
    private bool embedColorProfile = true;
    /// <summary>
    /// Specifies whether to process file color profile.
    /// </summary>
    public bool EmbedColorProfile {
      get { return embedColorProfile; }
      set { embedColorProfile = value; }
    }

    /// <summary>
    /// This is read only when EmbedColorProfile is false; the colour space named here is then
    /// forced.
    /// </summary>
    private ImGearColorSpaceIDs forceColorspace;
    /// <summary>
    /// Specifies the color space of the saved image.
    /// </summary>
    public ImGearColorSpaceIDs ForceColorspace {
      get { return forceColorspace; }
      set { forceColorspace = value; }
    }

    /// <summary>
    /// Specifies the conversion mode when embedding the color profile.
    /// </summary>
    public ImGearRasterConversionModes ConversionMode {
      get { return conversionMode; }
      set { conversionMode = value; }
    }

    private ImGearRasterConversionModes conversionMode;

    /// <summary>
    /// Created once and exposed without a setter, so callers change the settings in place and the
    /// reference is never null.
    /// </summary>
    private ImGearSaveThumbnailOptions thumbnailOptions = new ImGearSaveThumbnailOptions();
    /// <summary>
    /// Specifies whether to save the file as a thumbnail
    /// </summary>
    public ImGearSaveThumbnailOptions Thumbnail {
      get { return thumbnailOptions; }
    }

    /// <summary>
    /// Specifies the filters used upon file saveing
    /// </summary>
    public ImGearFileFilters Filters
    {
      get { return filters; }
      set { filters = value; }
    }
    private ImGearFileFilters filters;  
  
    #endregion ' Easy-properties '

    #region ' Internal Fields '
    internal bool EmbedingProfile {
      get { return embedingProfile; }
      set { embedingProfile = value; }
    }
    /// <summary>
    /// Internal switches default to true, matching EmbedColorProfile, and are separate from the
    /// public settings.
    /// </summary>
    private bool embedingProfile = true;

    internal bool EmbedingXmp {
      get { return embedingXmp; }
      set { embedingXmp = value; }
    }
    private bool embedingXmp = true;
    #endregion ' Internal Fields '
  }

  /// <summary>
  /// Encapsulates the most common saving settings of a raster page.
  /// </summary>
  public class ImGearRasterSaveOptions : ImGearSaveOptions {

    private int bitDepth;
    /// <summary>
    /// A scale of 1 keeps the original size; 0.5 halves that dimension before saving.
    /// </summary>
    private double scaleX = 1;
    private double scaleY = 1;

    #region ' Easy-properties '

    /// <summary>
    /// Specifies how many bits per channel to use when saving.
    /// </summary>
    public int BitDepth {
      get { return bitDepth; }
      set { bitDepth = value; }
    }

    /// <summary>
    /// Specifies how to scale the image before saving. Horizontally.
    /// </summary>
    public double ScaleX {
      get { return scaleX; }
      set { scaleX = value; }
    }

    /// <summary>
    /// Specifies how to scale the image before saving. Vertically.
    /// </summary>
    public double ScaleY {
      get { return scaleY; }
      set { scaleY = value; }
    }

    #endregion ' Easy-properties '
  }

	/// <summary>
	/// Provides custom settings when saving to cm stream.  Note that
	/// not all file formats support all previews.
	/// </summary>
  public sealed class ImGearSaveThumbnailOptions {

    internal ImGearSaveThumbnailOptions() { }

    #region ' Easy-properties '

    /// <summary>
		/// Specifies whether the image will be saved as a preview.
		/// </summary>
		public bool Enabled {
      get { return enabled; }
      set { enabled = value; }
    }
    private bool enabled;

		/// <summary>
		/// Specifies the width to save a preview as.
		/// </summary>
		public int Width {
      get { return width; }
      set { width = value; }
    }
    /// <summary>
    /// The preview is 64 by 64 pixels by default and is written only when Enabled is set.
    /// </summary>
    private int width = 64;

		/// <summary>
		/// Specifies the height to save a preview as.
		/// </summary>
		public int Height {
      get { return height; }
      set { height = value; }
    }
    private int height = 64;

    /// <summary>
    /// Specifies whether data is  compressed for the file formats that 
    /// need compression of previews
    /// </summary>
    public bool Compressed {
      get { return compressed; }
      set { compressed = value; }
    }
    private bool compressed;

    #endregion ' Easy-properties '
  }
}
