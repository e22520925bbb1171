namespace A {
	using System;
	using System.IO;
	using ImageGear.Core;
	using ImageGear.Formats;

	// $Workfile: HY.cs $: implementation of the HY class

	/**
	 * @class <CODE>HY</CODE> is used for providing an interface
	 * for work with format functions. This is abstract class that should be
	 * implemented by all formatters.
	 */

	internal abstract class HY : FY, IImGearFormat
	{
		// 
		// Overridable method for per-format identification
		//  
	/**
	 * Determines a specific image format by some distinctive features. Called
	 * by <CODE>IdentifyFromStream</CODE>. If a new image format does not provide
	 * means to identify it without more information than the stream can give,
	 * this function may have a dummy implementation that returns <CODE>FALSE</CODE>.
	 * @param <CODE>WDB</CODE> bgearstream - pointer to the stream object.
	 * @return <CODE>bool</CODE>: <CODE>TRUE</CODE> if the file can be loaded; 
	 * otherwise <CODE>FALSE</CODE>.  
	 */
		public abstract bool JP (WDB bgearstream);

		// 
		// Virtual methods below must be overridden by colleagues for implementing
		// the specific image format functionality 
		//

		// high level functions
		/**
		 * Calculates the number of pages for specified file.
		 * @param <CODE>WDB</CODE> bgearstream - pointer to the stream object.
		 * @param <CODE>BY</CODE> bgearmap - the object that contains references
		 * to the parsers; the metadata will be based on a different format in
		 * case of cross-format loading.
		 * @return <CODE>int</CODE>: the number of pages in file or -1 if file
		 * does not contain correct image. This function must not throw
		 * exceptions.  */
		public abstract int WO (WDB bgearstream,BY bgearmap);
		/**
		 * Loads single page to the <CODE>ImGearPage</CODE> object.
		 * @param <CODE>WDB</CODE> bgearstream - pointer to the stream object.
		 * @param <CODE>int</CODE> bgearpage - 0-based number of page to load.
		 * @param <CODE>MY</CODE> bgeargrParams - The array of parameters that would be passed to concrete
		 * format, you should check the OK status if you want to pass this array as is. 
		 * @param <CODE>BY</CODE> bgearmap - the object that contains references
		 * to the parsers; the metadata will be based on a different format in
		 * case of cross-format loading.
		 * @return <CODE>ImGearPage</CODE> object.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: GENERAL_ERROR,
		 * INTERNAL_ERROR, INVALID_PARAMETER, PAGE_NOT_PRESENT, OUT_OF_MEMORY,
		 * UNSUPPORTED_IMAGE_TYPE, UNSUPPORTED_COMPRESSION</CODE>.  */
		public abstract ImGearPage KP (WDB bgearstream,int bgearpage,MY bgeargrParams,BY bgearmap);
		/**
		 * Loads raster page from the file to the <CODE>ImGearRasterPage</CODE>
		 * object.
		 * @param <CODE>WDB</CODE> bgearstream - pointer to the stream object.
		 * @param <CODE>int</CODE> bgearpage - 0-based number of page to load.
		 * @param <CODE>MY</CODE> bgeargrParams - The array of parameters that would be passed to concrete
		 * format, you should check the OK status if you want to pass this array as is. 
		 * @param <CODE>BY</CODE> bgearmap - the object that contains references
		 * to the parsers; the metadata will be based on a different format in
		 * case of cross-format loading.
		 * @return <CODE>ImGearRasterPage</CODE> object.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: GENERAL_ERROR,
		 * INTERNAL_ERROR, INVALID_PARAMETER, PAGE_NOT_PRESENT, OUT_OF_MEMORY,
		 * UNSUPPORTED_IMAGE_TYPE, UNSUPPORTED_COMPRESSION</CODE>.  */
		public abstract ImGearRasterPage LP (WDB bgearstream,int bgearpage,MY bgeargrParams,BY bgearmap);
		/**
		 * Load the whole document (all the pages) from the file p_Stream.
		 * @param <CODE>WDB</CODE> bgearstream - pointer to the stream object.
		 * @param <CODE>int</CODE> bgearpStart - 0-based number of the first
		 * page to load.
		 * @param <CODE>int</CODE> bgearpEnd - 0-based number of the last
		 * page to load.
		 * @param <CODE>MY</CODE> bgeargrParams - The array of parameters that would be passed to concrete
		 * format, you should check the OK status if you want to pass this array as is. 
		 * @param <CODE>BY</CODE> bgearmap - the object that contains
		 * references to the parsers; the metadata will be based on a different
		 * format in case of cross-format loading.
		 * @return <CODE>ImGearDocument</CODE> object that encapsulates
		 * the <CODE>ImGearPage</CODE> objects.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: GENERAL_ERROR,
		 * INTERNAL_ERROR, INVALID_PARAMETER, INVALID_PAGE_RANGE, OUT_OF_MEMORY,
		 * PAGE_NOT_PRESENT, UNSUPPORTED_COMPRESSION,
		 * UNSUPPORTED_IMAGE_TYPE</CODE>.   */
		public abstract ImGearDocument MP (WDB bgearstream,int bgearpStart,int bgearpEnd,MY bgeargrParams,BY bgearmap);
		/**
		 * Save the page to the specified stream.
		 * @param <CODE>ImGearPage</CODE> bgearpage - the object that encapsulates
		 * the image at one page.
		 * @param <CODE>WDB</CODE> bgearstream - pointer to the stream object.
		 * @param <CODE>int</CODE> bgearpageNumber - the parameter is redundant
		 * to many file formats.
		 * @param <CODE>ImGearCompressions</CODE> bgearcompression - compression
		 * type that would be used for saving.
		 * @param <CODE>ImGearSavingModes</CODE> bgearsavingMode - the mode for
		 * saving: single or multi-page file.
		 * @param <CODE>ImGearSaveOptions</CODE> bgeargrSaveOptions - Format specific save
                 *  options. If set to null , the default format save option will be used.
                 *  @param <CODE>BY</CODE> bgearmap - the object that contains references
                 *  to the parsers; the metadata will be based on a different format in
                 *  case of cross-format saving.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: INTERNAL_ERROR,
		 * INVALID_PARAMETER, INVALID_SAVING_MODE, IO_READ_ERROR, IO_WRITE_ERROR,
		 * OUT_OF_MEMORY, UNSUPPORTED_COMPRESSION</CODE>.  */
		public abstract void NP (ImGearPage bgearpage,WDB bgearstream,int bgearpageNumber,ImGearCompressions bgearcompression,ImGearSavingModes bgearsavingMode,ImGearSaveOptions bgeargrSaveOptions, BY bgearmap);
		public abstract void OP (ImGearDocument bgearimGearDoc,WDB bgearstream,int bgearpageNumber,ImGearCompressions bgearcompression,ImGearSavingModes bgearsavingMode,ImGearSaveOptions bgeargrSaveOptions, BY bgearmap);

		// mappers
		/**
		 * Returns the <CODE>ImGearParserMapper</CODE> object responsible for
		 * single- and multipage parsers of the image format (esp. required for
		 * format-to-format conversion).
		 * @return <CODE>ImGearParseMapper</CODE> object with parsers.
		 */
		public abstract BY PP ();
		public abstract bool CP (ImGearPage bgearpage, ImGearCompressions bgearcompression, ImGearSaveOptions bgeargrSaveOptions);

		/**
		 * Specifies if the format will be used during the format detection
		 * process.
		 * The parsers that are used for internal calls (like parsers for embedded
		 * image stored in metadata) are usually not intended for loading.
		 */
		protected bool mgeardetectionEnabled = true;

		protected ImGearFormats mgearID;
		/**
		 * An interface to the parameters.
		 */
		protected ImGearFormatParameters mgearparameters = new ImGearFormatParameters();
		/**
		 * An interface to the internal parameters; to be replaced with the
		 * parameters that are not intended for API.
		 */
		protected ImGearFormatParameters mgeardparameters = new ImGearFormatParameters();
		/**
		 * A short, ~5-10 symbols identificator used in file descriptions in the
		 * User's Guide. Should consist of the US-ASCII Latin letters only.
		 */
		protected String mgearname;
		/**
		 * A long, ~10-20 symbols identificator used in file descriptions in the
		 * User's Guide. Should consist of the US-ASCII Latin letters only.
		 */
		protected String mgearfullName;
		/**
		 * A string containing a default extension.
		 */
		protected String mgeardefaultExtension;
		/**
		 * A string containing a MIME type, as in 
		 * @see ftp://ftp.isi.edu/in-notes/iana/assignments/media-types/media-types .
		 */
		protected String mgearmimeType;

	/**
	 * Constructs <CODE>HY</CODE> object.
	 */ 
		protected HY() {}

		// Implementation of public and internal API functions
		/**
		 * Calls the per-file identification method <CODE>JP()</CODE> for a format.
		 *
		 * @return <CODE>bool</CODE>: <CODE>TRUE</CODE>if file can be loaded;
		 * <CODE>FALSE</CODE> otherwise.  */
		public bool VO (WDB bgearstream, ImGearLoadOptions options, ref CY metadata)
		{
			long mark = 0;
			try
			{
				// The position is saved so the finally block can restore it; identification must
				// not move the stream, because later formats probe from the same start.
				mark = bgearstream.GB;
				return JP(bgearstream, ref metadata , PP() , options);
			}
			catch (EndOfStreamException)
			{
				// A stream that is too short counts as "not this format" rather than an error;
				// every other exception still reaches the caller.
				return false;
			}
			finally
			{
				// SDB.A is used with the saved absolute position in every restore in this class.
				// If reading the position itself fails, mark is still 0 and the stream is sent
				// back to the beginning.
				bgearstream.OB(mark, SDB.A);
			}
		}
		/**
		 * Writes the metadata of the whole document to the destination stream.
		 * Overridden by the format handler if metadata records are supported.
		 * @param <CODE>WDB</CODE> bgearsource - pointer to the source stream object.
		 * @param <CODE>WDB</CODE> bgeardest - pointer to the destination stream
		 * object.
		 * @param <CODE>ImGearMetadataHead</CODE> tags - the metadata to write.  */
		public virtual void EP (WDB bgearsource, WDB bgeardest, ImGearMetadataHead tags)
		{
			// By default, saving metadata is not supported and always throws; callers must expect
			// NOT_IMPLEMENTED_YET from formats that do not override it.
			ImGearException.ThrowError (ImGearErrorCodes.NOT_IMPLEMENTED_YET , "HY::SaveFileMetadata");
		}
		/**
		 * Creates a new <CODE>ImGearMetadataHead</CODE> object for holding the
		 * metadata for the loaded document. Overridden by the format handler if
		 * metadata records are supported. Can be called before loading a file
		 * to a 2D image or a document to get the metadata for specified file.
		 * @param <CODE>WDB</CODE> bgearstream - pointer to the stream object.
		 * @param <CODE>ImGearLoadOptions</CODE> options - the load options.
		 * @return <CODE>ImGearMetadataHead</CODE> object.   */
		public virtual ImGearMetadataHead FP (WDB bgearstream, ImGearLoadOptions options)
		{
			return new ImGearMetadataHead();
		}
		public virtual ImGearMetadataHead GP (WDB bgearstream, int bgearpage, ImGearLoadOptions options)
		{
			// Only negative page numbers are rejected here; the base class cannot know the page
			// count, so the upper bound is left to overrides.
			if(bgearpage < 0)
				ImGearException.ThrowError (ImGearErrorCodes.PAGE_NOT_PRESENT , "HY::LoadPageMetadata - incorrect page number");
			return new ImGearMetadataHead();
		}
		public virtual void HP (WDB source, WDB bgeardest, ImGearMetadataHead tags)
		{
			ImGearException.ThrowError (ImGearErrorCodes.NOT_IMPLEMENTED_YET , "HY::SaveFileMetadata");
		}
		/**
		 * Writes a new <CODE>ImGearMetadataHead</CODE> object for holding the
		 * metadata for the specified page of the document to be saved.
		 * Overridden by the format handler if metadata records are supported.
		 * @param <CODE>WDB</CODE> source - pointer to the source stream object.
		 @param <CODE>WDB</CODE> bgeardest - pointer to the destination stream
		 * object.
		 * @param <CODE>ImGearMetadataHead</CODE> tags - pointer to the
		 * <CODE>ImGearMetadataHead</CODE> object holding the metadata for
		 * the specified page.
		 * @param <CODE>int</CODE> page - reserved for internal use.  */
		public virtual void IP (WDB source, WDB bgeardest, ImGearMetadataHead tags, int page)
		{
			ImGearException.ThrowError (ImGearErrorCodes.NOT_IMPLEMENTED_YET , "HY::SaveFileMetadata");
		}
		/**
		 * Calculates the number of pages for specified file.
		 * @return <CODE>int</CODE>: the number of pages in file.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: GENERAL_ERROR,
		 * INTERNAL_ERROR, INVALID_PARAMETER, PAGE_NOT_PRESENT, OUT_OF_MEMORY,
		 * UNSUPPORTED_IMAGE_TYPE, UNSUPPORTED_COMPRESSION</CODE>.  */
		public int WO (WDB bgearstream)
		{
			long mark = 0;
			try
			{
				mark = bgearstream.GB;
				BY map = PP();
				// Page counting restores the position both on success and on failure, so a caller
				// can count pages and then load from the same place.
				return WO(bgearstream, map);
			}
			finally
			{
				//nothing we can do here - if we couldn't position the
				// file, then we're already far past the end of the file
				long result = bgearstream.OB(mark, SDB.A);
			}
		}
		/**
		 * Calls the correct page loading method for a format.
		 * @return <CODE>ImGearPage</CODE>: the object holding image and other
		 * information of loaded page.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: GENERAL_ERROR,
		 * INTERNAL_ERROR, INVALID_PARAMETER, PAGE_NOT_PRESENT, OUT_OF_MEMORY,
		 * UNSUPPORTED_IMAGE_TYPE, UNSUPPORTED_COMPRESSION</CODE>.  */
		public ImGearPage XO (WDB bgearstream, int bgearpage, MY bgeargrParams, CY metadataOptions, ImGearLoadOptions options)
		{
			long mark = 0;
			try
			{
				mark = bgearstream.GB;
				BY map = PP();
				// The loading wrappers restore the stream after returning, so the caller sees the
				// same position before and after a load.
				return KP (bgearstream, bgearpage, bgeargrParams, map, metadataOptions , options);
			}
			finally
			{
				long result = bgearstream.OB(mark, SDB.A);
			}
		}
		/**
		 * Calls the correct raster (uncompressed) page loading method for a 
		 * format.
		 * @return <CODE>ImGearRasterPage</CODE>: the object holding raster image
		 * and other information of loaded page.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: GENERAL_ERROR,
		 * INTERNAL_ERROR, INVALID_PARAMETER, PAGE_NOT_PRESENT, OUT_OF_MEMORY,
		 * UNSUPPORTED_IMAGE_TYPE, UNSUPPORTED_COMPRESSION</CODE>.  */
		public ImGearRasterPage YO (WDB bgearstream, int bgearpage, MY bgeargrParams )
		{
			long mark = 0;
			try
			{
				mark = bgearstream.GB;
				BY map = PP();
				return LP(bgearstream,bgearpage,bgeargrParams, map);
			}
			finally
			{
				long result = bgearstream.OB(mark, SDB.A);
			}
		}
		/**
		 * Calls the correct multi-page loading method for a format.
		 * @return <CODE>ImGearDocument</CODE>: the container for page objects
		 * that contains loaded image and other information.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: GENERAL_ERROR,
		 * INTERNAL_ERROR, INVALID_PARAMETER, INVALID_PAGE_RANGE, OUT_OF_MEMORY,
		 * PAGE_NOT_PRESENT, UNSUPPORTED_COMPRESSION,
		 * UNSUPPORTED_IMAGE_TYPE</CODE>.   */
		public ImGearDocument ZO (WDB bgearstream, int bgearpStart, int bgearpEnd, MY bgeargrParams, CY metadataOptions)
		{
			long mark = 0;
			try
			{
				mark = bgearstream.GB;
				BY map = PP();
				return MP(bgearstream,bgearpStart,bgearpEnd,bgeargrParams, map, metadataOptions);
			}
			finally
			{
				long result = bgearstream.OB(mark, SDB.A);
			}
		}
		/**
		 * Calls the correct document saving method for a format.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: INTERNAL_ERROR,
		 * INVALID_PARAMETER, INVALID_SAVING_MODE, IO_READ_ERROR, IO_WRITE_ERROR,
		 * OUT_OF_MEMORY, UNSUPPORTED_COMPRESSION</CODE>.  */
		public void BP (ImGearDocument bgearimGearDoc, WDB bgearstream, int bgearpageNumber, ImGearCompressions bgearcompression, ImGearSavingModes bgearsavingMode , ImGearSaveOptions options)
		{
			long mark = 0;
			try
			{
				// OVERWRITE rewinds to the start before the position is recorded, so a failed
				// overwrite restores the stream to 0 rather than to the caller's position.
				if (bgearsavingMode == ImGearSavingModes.OVERWRITE)
				{
					bgearstream.JB = 0;
				}
				mark = bgearstream.GB;
				BY map = PP();
				OP(bgearimGearDoc,bgearstream,bgearpageNumber,bgearcompression, bgearsavingMode , options, map);
			}
			catch(Exception)
			{
				// Unlike the load wrappers, save restores the position only on failure; after a
				// successful save the stream stays where the writer left it.
				long result = bgearstream.OB(mark, SDB.A);
				throw;
			}
		}
		/**
		 * Calls the correct single page saving method for a format.
		 * @exception ImGearException of <CODE>ImGearErrorCodes: INTERNAL_ERROR,
		 * INVALID_PARAMETER, INVALID_SAVING_MODE, IO_READ_ERROR, IO_WRITE_ERROR,
		 * OUT_OF_MEMORY, UNSUPPORTED_COMPRESSION</CODE>.  */
		public void AP (ImGearPage bgearpage, WDB bgearstream, int bgearpageNumber, ImGearCompressions bgearcompression, ImGearSavingModes bgearsavingMode , ImGearSaveOptions options)
		{
			long mark = 0;
			try
			{
				if (bgearsavingMode == ImGearSavingModes.OVERWRITE)
				{
					bgearstream.JB = 0;
				}
				mark = bgearstream.GB;
				BY map = PP();
				NP(bgearpage,bgearstream,bgearpageNumber,bgearcompression, bgearsavingMode , options, map);
			}
			catch(Exception)
			{
				long result = bgearstream.OB(mark, SDB.A);
				throw;
			}
		}

		// defaults
		public virtual bool JP (WDB bgearstream, ref CY bgearmetadata)
		{
			// The metadata is ignored by default and only the stream is probed; a format that
			// reads metadata during detection overrides this overload.
			return JP(bgearstream);
		}
		public virtual bool JP (WDB bgearstream, ref CY md, BY nap , ImGearLoadOptions options)
		{
			// Calls without the map or the options. An override of either JP overload is reached
			// from VO, because this call chain ends in the abstract JP.
			return JP (bgearstream, ref md);
		}
		public virtual ImGearPage KP (WDB bgearstream, int bgearpage, MY bgeargrParams, BY bgearmap, CY md, ImGearLoadOptions options)
		{
			// The extra metadata and options are dropped here, so formats that need them must
			// override this overload, not the four-argument one.
			return KP(bgearstream, bgearpage, bgeargrParams, bgearmap);
		}
		public virtual ImGearDocument MP (WDB bgearstream, int bgearpStart, int bgearpEnd, MY bgeargrParams, BY bgearmap, CY md)
		{
			return MP(bgearstream,bgearpStart,bgearpEnd,bgeargrParams, bgearmap);
		}
		/// <summary>
		/// The base class supplies no parser map for any level; formats that support one override
		/// this.
		/// </summary>
		public virtual BY QP (GY level)
		{
			return null;
		}
		// IImGearFormat member properties
		public ImGearFormats ID
		{
			get
			{
				return mgearID;
			}
		}
		public String Name
		{
			get
			{
				return mgearname;
			}
		}
		public String FullName
		{
			get
			{
				return mgearfullName;
			}
		}
		public String DefaultExtension
		{
			get
			{
				return mgeardefaultExtension;
			}
		}
		public String MIMEType
		{
			get
			{
				return mgearmimeType;
			}
		}
		public bool DetectionEnabled
		{
			get
			{
				return mgeardetectionEnabled;
			}
			set
			{
				mgeardetectionEnabled = value;
			}
		}
		public ImGearFormatParameters Parameters
		{
			get
			{
				return mgearparameters;
			}
		}
		public ImGearFormatParameters DP
		{
			get
			{
				return mgeardparameters;
			}
		}

		internal class GY
		{
			public bool Ax;
			public bool Bx;
			public GY() {}
		}
	}
}
