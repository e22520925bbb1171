namespace ImageGear.Formats
{
	/// <summary>Provides tag IDs for recognized BMP tags.</summary>
	/// <remarks>
	/// <para>The <b>ImGearBMPTagIDsClass</b> class defines well-known tag IDs for accessing all
	/// metadata tags that ImGear supports reading for the BMP format.
	/// </para>
	/// </remarks>
	public enum ImGearBMPTagIDs
	{
		/// <summary>
		/// Do not use.  Used to separate the tag enumeration from the ImGearBMP metadata
		/// storage.
		/// </summary>
		FORMAT               = 1,
		/// <summary>
		/// Width and height of the BMP bitmap in pixels.
		/// </summary>
		SIZE                 = 100,
		/// <summary>
		/// Width of the BMP bitmap in pixels.
		/// </summary>
		WIDTH                = 101,
		/// <summary>
		/// Height of the BMP bitmap in pixels.
		/// </summary>
		HEIGHT               = 102,
		/// <summary>
		/// Number of device planes - must be one.
		/// </summary>
		PLANES               = 103,
		/// <summary>
		/// Number of bits in a single pixel.
		/// </summary>
		BITCOUNT             = 104,
		/// <summary>
		/// Compression type used by the data.
		/// </summary>
		COMPRESSION          = 105,
		/// <summary>
		/// Horizontal resolution.
		/// </summary>
		XPELSPERMETER        = 106,
		/// <summary>
		/// Vertical resolution.
		/// </summary>
		YPELSPERMETER        = 107,
		/// <summary>
		/// Number of colors in the color palette that are used.
		/// </summary>
		CLRUSED              = 108,
		/// <summary>
		/// Number of colors in the color palette that are important.
		/// </summary>
		CLRIMPORTANT         = 109,
		/// <summary>
		/// Units of measurement.
		/// </summary>
		UNITS                = 110,
		/// <summary>
		/// Fill order - the direction of the pixels record field.
		/// </summary>
		RECORDING            = 111,
		/// <summary>
		/// Reserved - do not use.  Used for halftoning in OS/2.
		/// </summary>
		RENDERING            = 112,
		/// <summary>
		/// Reserved - do not use.  Used for halftoning in OS/2.
		/// </summary>
		SIZE1                = 113,
		/// <summary>
		/// Reserved - do not use.  Used for halftoning in OS/2.
		/// </summary>
		SIZE2                = 114,
		/// <summary>
		/// The color encoding scheme that defines the arrangement of pixels.
		/// </summary>
		COLORENCODING        = 115,
		/// <summary>
		/// Reserved - do not use.  Intended to distinguish between different types of OS/2
		/// bitmaps.
		/// </summary>
		IDENTIFIER           = 116,
		/// <summary>
		/// Type of BMP file.
		/// </summary>
		TYPE                 = 117
	}
}
