namespace ImageGear.Formats
{
	/// <summary>Provides tag IDs for recognized Bitmapped Terminal Representation (BTR) tags.</summary>
	/// <remarks>
	/// <para>The <b>ImGearBTRTagIDsClass</b> class defines well-known tag IDs for accessing all
	/// metadata tags that ImGear supports reading and writing for the BTR format.
	/// </para>
	/// </remarks>
	public enum ImGearBTRTagIDs
	{
        /// <summary>
        /// Do not use.  Used to separate the tag enumeration from the ImGearBTR metadata
        /// storage.
        /// </summary>
        FORMAT		= 29,
        /// <summary>
        /// A string that uniquely identifies the vendor, or source, of the BTR image or, when the
        /// BTR image is processed, the identity of the system that processed the image.  This
        /// can be any printable character. ImGear limits this tag to ASCII characters.
        /// </summary>
        MANUFACTURER		= 900,
        /// <summary>
        /// Version number of this formatted image.  Presently this field should contain "1",
        /// indicating BTR version 1.
        /// </summary>
        VERSION			= 901,
        /// <summary>
        /// Uniquely identifies the BTR data type used to encode the pixel values.
        /// </summary>
        IMAGETYPE			= 902,
        /// <summary>
        /// Horizontal resolution of the device that will be used to generate a hardcopy from this
        /// image.  The value should be expressed in pixels per meter.
        /// </summary>
        HORZRES			= 903,
        /// <summary>
        /// Vertical resolution of the device that will be used to generate a hardcopy from this
        /// image.  The value should be expressed in pixels per meter.
        /// </summary>
        VERTRES			= 904,
        /// <summary>
        /// Number of bits to be used to encode the pixel value of this image.
        /// </summary>
        BITSPERPIXEL		= 905,
        /// <summary>
        /// Number of pixels per row in this image.
        /// </summary>
        PIXELSPERLINE		= 906,
        /// <summary>
        /// Indicates the method being used to compress the pixel data for the image.
        /// </summary>
        STORAGEFMT		= 907,
        /// <summary>
        /// Identifies the method to be used to compress the DCT coefficients of the image.
        /// </summary>
        TRANSFMT			= 908,
        /// <summary>
        /// References to a previous page.  Even though this tag can accept multiple pages, at
        /// the moment ImGear only supports reading/writing of one page.
        /// </summary>
        PREVPAGE			= 909,
        /// <summary>
        /// References to a next page.  Even though this tag can accept multiple pages, at
        /// the moment ImGear only supports reading/writing of one page.
        /// </summary>
        NEXTPAGE			= 910,
        /// <summary>
        /// Total number of lines in the image.
        /// </summary>
        NUMLINES			= 911
	}
}
