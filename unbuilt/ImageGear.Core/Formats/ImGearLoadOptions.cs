using System;
using ImageGear.Core;

namespace ImageGear.Formats {

	/// <summary>
	/// Conversion to use when loading a file.
	/// </summary>
	public enum ImGearRasterConversionModes {
		/// <summary>
		/// Use format-specific conversion method.
		/// </summary>
		AUTO      = 0,
    /// <summary>
    /// Native ImageGear conversion, guarantees full bits per pixel color depth of file on load but not on save.
    /// </summary>
		NATIVE    = 1,
    /// <summary>
    /// GDI+ conversion, provides fast loading and 24bpp color saving but limited to 1 and 8bit on load.
    /// </summary>
		GDIPLUS   = 2,
    /// <summary>
    /// ImageGear's color conversion engine, guarenteed full bits per pixel color depth of file on load and save.
    /// </summary>		
		ADVANCED  = 3
  }

  /// <summary>
  /// Encapsulates all loading settings.
  /// </summary>
  public class ImGearLoadOptions {

    #region ' Constants '

    /// <summary>
    /// Milliseconds: 5 * 60 * 1000 = 300000, which is five minutes.
    /// </summary>
    internal static Int64 DefaultOfficeProcessingTimeout {
      get { return 5 * 60 * 1000; }
    }

    #endregion ' Constants '

    #region ' Easy-properties '

    /// <summary>
		/// Region to be loaded and stitched together - for DNA and TIFF only.
		/// </summary>
    /// 
    public ImGearRectangle TilesToStitch {
      get { return tilesToStitch; }
      set { tilesToStitch = value; }
    }
    /// <summary>
    /// An empty rectangle from (0,0) to (0,0) is the default and stands for no stitch region
    /// chosen.
    /// </summary>
    private ImGearRectangle tilesToStitch = 
      new ImGearRectangle(new ImGearPoint(0, 0), new ImGearPoint(0, 0));

		/// <summary>
		/// File format to use when loading.
		/// </summary>
    /// 
    public ImGearFormats Format {
      get { return format; }
      set { format = value; }
    }
    private ImGearFormats format;

		
		/// <summary>
		/// Determines if image should be displayed in a thumbnail view.
		/// Specify when the reader should display a given image in a thumbnail 
    /// view.  For efficiency reasons, the reader can load a subset of the data 
    /// for some formats to produce a thumbnail.
		/// </summary>
    /// 
    public bool ThumbnailLoading {
      get { return thumbnailLoading; }
      set { thumbnailLoading = value; }
    }
    private bool thumbnailLoading;


    /// <summary>
    /// Gets or sets a flag indicating whether to parse a XMP metadata object durings loading.
    /// Note, that the parsing can be slow.
    /// </summary>
    public bool ParseXMP {
      get { return parseXMP; }
      set { parseXMP = value; }
    }
    /// <summary>
    /// XMP parsing is on by default even though it can be slow; turn it off for fast bulk loads.
    /// </summary>
    private bool parseXMP = true;

    /// <summary>
    /// Enables/disables the load of hidden sheets.
    /// </summary>
    public bool OfficeLoadHiddenSheets {
      get { return officeLoadHiddenSheets; }
      set { officeLoadHiddenSheets = value; }
    }
    /// <summary>
    /// Hidden sheets load by default, so the page count can be higher than the number of visible
    /// sheets.
    /// </summary>
    private bool officeLoadHiddenSheets = true;

    /// <summary>
    /// Enables/disables the load of each spreadsheet as single page.
    /// </summary>
    public bool OfficeLoadSheetAsSinglePage {
      get { return officeLoadSheetAsSinglePage; }
      set { officeLoadSheetAsSinglePage = value; }
    }
    private bool officeLoadSheetAsSinglePage;

    /// <summary>
    /// Specifies the maximum allower time for a documnet processing.
    /// If the iteration takes the longter time an exception is thrown.
    /// </summary>
    public Int64 OfficeProcessingTimeout {
      get { return officeProcessingTimeout; }
      set { officeProcessingTimeout = value; }
    }
    private Int64 officeProcessingTimeout = DefaultOfficeProcessingTimeout;

		public ImGearFileFilters Filters
		{
			get { return filters; }
			set { filters = value; }
		}
		private ImGearFileFilters filters;
    #endregion ' Easy-properties '

    #region ' Compare support '

    /// <summary>
    /// Equality leaves out OfficeLoadHiddenSheets, OfficeLoadSheetAsSinglePage and Filters. Two
    /// option sets that differ only in those compare equal, so keep this list in step when adding a
    /// setting that should tell loads apart.
    /// </summary>
    internal bool Equals(ImGearLoadOptions other) {
      return other != null &&
        this.TilesToStitch.Equals(other.TilesToStitch) &&
        this.Format == other.Format &&
        this.ThumbnailLoading == other.ThumbnailLoading &&
        this.ParseXMP == other.ParseXMP &&
        this.OfficeProcessingTimeout == other.OfficeProcessingTimeout;
    }

    #endregion
  }
}
