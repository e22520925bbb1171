namespace ImageGear.Formats
{
	/// <summary>Provides tag IDs for recognized Computer Aided Logistical Applications (CALS) tags.</summary>
	/// <remarks>
	/// <para>The <b>ImGearCALTagIDsClass</b> class defines well-known tag IDs for accessing all
	/// metadata tags that ImGear supports reading and writing for the CALS format.
	/// </para>
	/// </remarks>
	public enum ImGearCALTagIDs
	{
        /// <summary>
        /// Do not use.  Used to separate the tag enumeration from the ImGearCAL metadata
        /// storage.
        /// </summary>
        FORMAT		= 2,
        /// <summary>
        /// A character string of up to 256 ASCII characters containing printable graphic
        /// characters as defined by ISO/IR 6-1983.  This tag should appear after the
        /// "srcdocid" entries.  The entity `SPEC version' string should reference the
        /// specification to which the tag content is compliant.
        /// </summary>
        SPECVERSION		= 300,
        /// <summary>
        /// A character string of up to 256 ASCII characters containing printable graphic
        /// characters as defined by ISO/IR 6-1983.  This tag should follow the SPEC tag in a
        /// raster in source contents. The SRCDOCID entity references the source document
        /// identifier for the CALS document.
        /// </summary>
        SRCDOCID			= 301,
        /// <summary>
        /// A character string of up to 256 ASCII characters containing printable graphic
        /// characters as defined by ISO/IR 6-1983.  This tag should follow the SPEC tag in a
        /// raster in destination contents. This DSTDOCID entity references the destination
        /// document identifier for the CALS document.
        /// </summary>
        DSTDOCID			= 302,
        /// <summary>
        /// A character string of up to 256 ASCII characters containing printable graphic
        /// characters as defined by ISO/IR 6-1983.  This tag only can be used if the new raster
        /// is compressed text or a figure.  The reference lists the name of the file that is
        /// stored in the `f' position of the CVS.  The `f' area begins when the tape mark and
        /// new label are written on the medium.
        /// </summary>
        TXTFILID			= 303,
        /// <summary>
        /// A character string of up to 256 ASCII characters containing printable graphic
        /// characters as defined by ISO/IR 6-1983.  This tag only can be used if the new raster
        /// is compressed text or a figure.  This tag assigns the referenced figure a name.
        /// </summary>
        FIGID			= 304,
        /// <summary>
        /// The string ORIGINAL must follow this item when the serial file is an original file,
        /// otherwise the string must be DELTA.
        /// </summary>
        RTYPE			= 305,
        /// <summary>
        /// Orientation of the body of the text in columns 1-7.  The acceptable combinations are
        /// "0  0  0  0", "0  0  9  0", "9  9  0  0", "9  9  9  0", and "9  22 9  0".  Defined
        /// values are provided in the expressions.  These values will be used for future
        /// expansion.
        /// </summary>
        RORIENT			= 306,
        /// <summary>
        /// Single or total number of units of information in the referenced file.  If a
        /// referenced file is sub-divided into partitions (e.g., matrix data blocks in a
        /// tile-oriented imaging file), this field describes only the number of pels in the
        /// specific partition.  Resolution must be an integer value.
        /// </summary>
        RPELCNT			= 307,
        /// <summary>
        /// Density is described by addressable points per inch.  This value is normally 200 or
        /// 300, but the ERP document may specify other valid values.  Must have a value of L or
        /// R.
        /// </summary>
        RDENSITY			= 308,
        /// <summary>
        /// A character string of up to 256 ASCII characters containing printable graphic
        /// characters as defined by ISO/IR 6-1983.  Positions 8-80 in the reference are used
        /// for an identifier which uniquely identifies the graphic (raster) associated with the
        /// source document (e.g., a figure name).
        /// </summary>
        SRCGPH			= 309,
        /// <summary>
        /// A character string of up to 256 ASCII characters containing printable graphic
        /// characters as defined by ISO/IR 6-1983.  This tag contains the user-defined keywords
        /// that identify a document within a document class.  Not all CALS elements are present
        /// or supported on all-user-defined keyword strings.
        /// </summary>
        DOCCLS			= 310,
        /// <summary>
        /// Publication ID is the number used to describe a traceability number assigned to a
        /// publication by the government source.  Publication ID is an alphanumeric value
        /// derived from the combination of various publication characteristics.
        /// The positions are used as follows:
        ///  Pos. 1 A two-character abbreviation from a standard table of Originator abbreviations
        ///  Style 2
        ///  Pos. 4 A two-character abbreviation from a standard table for Common ERP
        ///  Characteristics (CEC) which describes media type, binding, type of
        ///  lamination, and position.
        ///  Pos. 6 A two- or three-character abbreviation from a standard table for Classification
        ///  Security codes.
        ///  Pos 9 A four-character abbreviation from a standard table for Style Codes.
        ///  Pos 13 A five-digit designator consisting of either an incrementally assigned code
        ///  or a destination code.
        ///  Pos 18 A field with three elements.  The source must be B for bulk orders, R for
        ///  repair, or S for specific stock orders.  The second element is a character code
        ///  from a standard table that defines whether the publication for reference is an
        ///  original, revision, page change, or supplement.
        ///  Pos 22 A two-digit number of reprints.
        ///  Pos 25 A one- to five-digit number for pages in the reference.  This field is left
        ///  justified.  A star is used for continued pages, which fill in the front or
        ///  back page.  An "A&amp;B" is used for front and back pages that are different, e.g.,
        ///  engineering drawings.
        ///  Pos 31 Source ERP indicator which is either "0" for constant varying ratio, "1" for
        ///  constant fixed ratio, or "2" for constant unity ratio.
        ///  Pos 33 Destination ERP indicator, format optional field treated the same as source
        ///  ERP (optional field).  This is used to inform the destination system of the size of the
        ///  rasters as compared with the files that describe the rasters.  If the destination ERP is
        ///  blank, then no information is conveyed up front, and some other means have to be
        ///  employed to establish this relationship.
        ///  Pos 35 Special processing indicator (optional field).  In this 8 element part of the
        ///  id, the first three elements identify a special flag, the next two elements
        ///  identify its count, and the last three elements contain a specifier field that
        ///  describes the flag.
        /// </summary>
        FOSIPUBID		= 311,
        /// <summary>
        /// Two fields that quote Section II paragraphs 3.1.2 and 3.5.2 in DOD-STD-1840A are
        /// made up of text broken out into 20-character strings of up to 256 characters ofASCII
        /// characters containing printable graphic characters as defined by ISO/IR 6-1983.
        /// These elements may be used to send processing instructions and comments to the
        /// operator of the receiving system.
        /// </summary>
        NOTES			= 312
	}
}
