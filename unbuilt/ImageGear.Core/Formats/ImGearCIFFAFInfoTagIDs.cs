namespace ImageGear.Formats
{
	/// <summary>Provides tag IDs for recognized tags from the Auto-Focus Information Structure Tag</summary>
	/// <remarks>
	/// <para>
	/// The <b>ImGearCIFFAFInfoTagIDsClass</b> class defines IDs for accessing all
	/// metadata tags that ImGear supports reading from the Auto-Focus Information Structure.
	/// </para>
	/// </remarks>
	public enum ImGearCIFFAFInfoTagIDs
	{
		/// <summary>
		/// Do not use.  Used to separate the tag enumeration from the ImGearCIFF metadata
		/// storage.
		/// </summary>
		FORMAT                      = 1305,
		
		/// <summary>
		/// Number of AF points in the area.
		/// </summary>
		NUM_AF_POINTS               = 0,
		
		/// <summary>
		/// Number of valid AF points to the area.
		/// </summary>
		VALID_AF_POINTS             = 1,
		
		/// <summary>
		/// Used beginning in conjunction with later cameras. This gives the actual width of the image in the EOS RAW Canon (i.e. not the MRAW or SRAW image).
		/// </summary>
		CANON_IMAGE_WIDTH           = 2,
		
		/// <summary>
		/// Used beginning in conjunction with later cameras. This gives the actual height of the image in the EOS RAW Camera (i.e. not the MRAW or SRAW image).
		/// </summary>
		CANON_IMAGE_HEIGHT          = 3,
		
		/// <summary>
		/// Values are diagnostic.
		/// </summary>
		AF_IMAGE_WIDTH              = 4,
		
		/// <summary>
		/// Values are diagnostic.
		/// </summary>
		AF_IMAGE_HEIGHT             = 5,
		
		/// <summary>
		/// Number of pixels in x direction of the AF points area in AF image.
		/// </summary>
		AF_AREA_WIDTH               = 6,
		
		/// <summary>
		/// Number of pixels in y direction of the AF points area in AF image.
		/// </summary>
		AF_AREA_HEIGHT              = 7,
		
		/// <summary>
		/// X positions of AF points in the array. This is a variable-sized array whose size depends on whether there are 7, 9, or 19 af points. This array is used to write a red square around each selected AF area.
		/// </summary>
		AF_AREA_X_POSITIONS         = 8,
		
		/// <summary>
		/// Y positions of AF points in the array. This is a variable-sized array whose size depends on whether there are 7, 9, or 19 af points. This array is used to write a red square around each selected AF area.
		/// </summary>
		AF_AREA_Y_POSITIONS         = 9,
		
		/// <summary>
		/// This flag is sometimes set to 9 in long exposures as based on the Canon 10D.
		/// </summary>
		AF_POINTS_IN_FOCUS          = 10,
		
		/// <summary>
		/// Bit 0(n.u.), bit 1(n.u.), bits 2-4: Manual AF point selection: 000(0) = None (MF), 111(7) = Auto selection, 001(1) = Right, 01x(2 or 3) = Center, 010(2) = Center (horizontal), 011(3) = Center (vertical), 100(4) = Left, 101(5) = Far Right, 110(6) = Far Left, 110(6) = Right (vertical). Bit 5: Always set to 0. Bit 6: Set 1 if Multi AF is used. Otherwise, Center AF is used. Bit 7: AF center selection: 0 (1) = Manual (MF), 1 (0) = Auto 
		/// </summary>
		PRIMARY_AF_POINT_or_AFInfo  = 11,
		
		/// <summary>
		/// Primary AF point. For example, 0x4003 means the AF point at index #3 is the primary AF point.
		/// </summary>
		PRIMARY_AF_POINT            = 12,
		
		/// <summary>
		/// The true number of points used in AF will go in here (but only for <see cref="ImGearCIFFTagIDs.AFPOINTS_USED"/>).
		/// </summary>
		AFPOINTS_USED               = 22,
		
		/// <summary>
		/// The true number of points used in AF will go in here (but only for <see cref="ImGearCIFFTagIDs.AFPOINTS_USED"/>).
		/// </summary>
		AFPOINTS_USED1              = 26
	}
}
