using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using A;
using ImageGear.Core;

namespace ImageGear.Formats
{
   /// <summary>
   /// This class allows the Platform to work with image format files.
   /// </summary>
   /// <remarks>
   /// <para>
   /// This class provides load and save features for format files. 
   /// A list of supported formats can be accessed through 
   /// <see cref="ImageGear.Formats.ImGearFileFormats.Filters">the Filters property</see>.
   /// </para>
   /// </remarks>
   public sealed class ImGearFileFormats
   {
      #region Construction & Destruction
      ///<summary>This class could not be inherited.</summary>
      private ImGearFileFormats() { }

      ///<summary>Default filters object</summary>
      private static ImGearFileFilters defaultFilters = new ImGearFileFilters(false); // Private static filters object

      ///<summary>Private static filters object</summary>
      private static ImGearFileFilters internalFilters = new ImGearFileFilters (false);
      #endregion Construction & Destruction
	   
      #region Formats, Filters
      /// <summary>
      /// This property returns the <see cref="ImageGear.Formats.ImGearFileFilters">ImGearFileFilters</see> object.
      /// </summary>
      public static ImGearFileFilters Filters
      {
         get { return defaultFilters; }
      }
      #endregion Formats, Filters

      #region Provide Access To Formats
      internal static IImGearFormat DetectFormat(WDB wrapper, ImGearLoadOptions options, ref CY charInfo)
      {
         // When no options are given, or the options carry no filter set, the static default set
         // is used.
         ImGearFileFilters filters = (options != null && options.Filters != null ? options.Filters : ImGearFileFormats.defaultFilters);
         IImGearFormat detected = null;

         // Filter sets can be shared across threads, so enumeration runs under a lock on the set
         // itself. Code that adds or removes filters on the same set must lock it too, or this
         // loop can fail with a collection-modified error.
         lock (filters)
         {
            // Filters are probed in collection order and the first one that claims the stream
            // wins. Reordering the set can therefore change which format is detected for ambiguous
            // data.
            foreach (FY filter in filters)
            {
               if (filter.DetectionEnabled)
               {
                  if (filter.VO(wrapper, options, ref charInfo))
                  {
                     detected = filter; break;
                  }
               }
            }
         }

         // A failed detection never returns null; it always throws CANT_DETECT_FORMAT. Callers
         // cast the result without a null check and depend on this.
         if (detected == null) { ImGearException.ThrowError(ImGearErrorCodes.CANT_DETECT_FORMAT); }
         return detected;
      }

      internal static IImGearFormat DetectFormat(WDB wrapper, ref CY charInfo)
      {
         ImGearLoadOptions noOptions = null;
         return DetectFormat(wrapper, noOptions, ref charInfo);
      }

      /// <summary>
      /// This method detects image format by given stream.
      /// </summary>
      /// <param name="stream">The stream positioned at the beginning of an image format rasterization or its parameterization object.</param>
      /// <returns>An <strong>IImGearFormat</strong> interface for the given stream is returned.
      /// The detected format can be represented by <see cref="ImageGear.Formats.ImGearFormats ImGearFormats"/> enumerated elements.</returns>
      /// <remarks>
      /// <para>The <strong>Detect</strong> method detects image format by given stream.</para>
      /// </remarks>
      public static IImGearFormat Detect(Stream stream)
      {
         IImGearFormat format;
         CY charInfo = new CY();
         // The wrapper is disposed even if detection throws, so a failed detection does not leave
         // it open.
         WDB wrapper = WDB.VB(stream);
         try { format = DetectFormat(wrapper, ref charInfo); }
         finally { if (wrapper != null) { ((IDisposable)wrapper).Dispose(); } }
         return format;
      }

      /// <summary>
      /// This method retrieves DICOM metadata from an input stream and writes it to an output stream,
      /// if metadata does not exist in an input stream.
      /// </summary>
      /// <param name="sourceStream">The <em>Stream</em> object, opened for reading, that contains an image file.</param>
      /// <param name="destinationStream">The destination <em>Stream</em> object that will receive an image file with DICOM metadata.</param>
      /// <param name="metadata">The metadata that is to be inserted into a generic image format.</param>
      [Obsolete ("This method will be removed from the public API in a future release. Use UpdateDocumentMetadata to update DICOM metadata.")]
      public static void UpdatePageMetadata(Stream sourceStream, Stream destinationStream, ImGearMetadataHead metadata)
      {
         UpdatePageMetadata (sourceStream, destinationStream, metadata, null);
      }

      /// <summary>
      /// This method retrieves DICOM metadata from an input stream and writes it to an output stream,
      /// if metadata does not exist in an input stream.
      /// </summary>
      /// <param name="sourceStream">The <em>Stream</em> object, opened for reading, that contains an image file.</param>
      /// <param name="destinationStream">The destination <em>Stream</em> object that will receive an image file with DICOM metadata.</param>
      /// <param name="metadata">The metadata that is to be inserted into a generic image format.</param>
      /// <param name="options">The <see cref="ImageGear.Formats.ImGearLoadOptions">ImGearLoadOptions</see> object that
      /// defines the filters which should be used during read/write operation.</param>
      [Obsolete ("This method will be removed from the public API in a future release. Use UpdateDocumentMetadata to update DICOM metadata.")]
      public static void UpdatePageMetadata (Stream sourceStream, Stream destinationStream, ImGearMetadataHead metadata, ImGearLoadOptions options)
      {
         if (metadata == null) { return; }

         // An empty source stream throws instead of returning quietly. Note that a null metadata
         // argument, checked just above, returns without any error.
         if (sourceStream.Length == 0)
         { ImGearException.ThrowError (ImGearErrorCodes.PAGE_NOT_PRESENT, "Source stream [sourceStream] does not contain generic image format representation"); return; }

         WDB srcWrapper = WDB.VB(sourceStream);
         WDB dstWrapper = WDB.VB (destinationStream);

         CY charInfo = new A.CY();
         FY format = (FY)DetectFormat(srcWrapper, options, ref charInfo);
         ImGearFileFilters filters = (options != null && options.Filters != null ? options.Filters : ImGearFileFormats.Filters);
         HY genericFormat = (HY)(filters.Get(format.ID));

         // If the detected format is UNKNOWN, or it differs from the format recorded in the
         // metadata, the method returns without writing anything to the destination stream.
         if (genericFormat.ID == ImGearFormats.UNKNOWN)
         {
            return;
         }
         if ((int)genericFormat.ID != (int)metadata.Child.Format)
         {
            return;
         }

         // Detection advanced the wrapper, so it is rewound to absolute offset 0 before the
         // rewrite. This method expects the image to start at the very beginning of the source
         // stream, not at its current position.
         srcWrapper.OB (0, SDB.A);
         genericFormat.EP (srcWrapper, dstWrapper, metadata);
      }

      /// <summary>
      /// Reads DICOM document metadata from the specified stream.
      /// </summary>
      /// 
      /// <param name="stream">The stream containing image data that has DICOM metadata.</param>
      /// 
      /// <returns>An <see cref="ImGearMetadataHead"/> object representing DICOM metadata contained in the stream.</returns>
      /// 
      /// <remarks>
      /// This method reads DICOM document metadata from a given stream. 
      /// It returns an <see cref="ImGearMetadataHead"/> object. If metadata does not exist, the method returns <strong>null</strong>.
      /// Elements of the returned <strong>ImGearMetadata</strong> object can then be modified/added/removed.
      /// </remarks>
      /// 
      ///<seealso cref="UpdateDocumentMetadata(Stream, Stream, ImGearMetadataHead)"/>
      public static ImGearMetadataHead LoadDocumentMetadata(Stream stream)
      {
         return LoadDocumentMetadata(stream, null);
      }

      /// <summary>
      /// Reads DICOM document metadata from the specified stream.
      /// </summary>
      /// 
      /// <param name="stream">The stream containing image data that has DICOM metadata.</param>
      /// <param name="options">Filters are used to read generic image format's metadata. 
      /// It allows the use of third-party filters for format rasterization.</param>
      /// 
      /// <returns>An <see cref="ImGearMetadataHead"/> object representing DICOM metadata contained in the stream.</returns>
      /// 
      /// <remarks>
      /// This method reads DICOM document metadata from a given stream. 
      /// It returns an <see cref="ImGearMetadataHead"/> object. If metadata does not exist, the method returns <strong>null</strong>.
      /// Elements of the returned <strong>ImGearMetadata</strong> object can then be modified/added/removed.
      /// </remarks>
      /// 
      ///<seealso cref="UpdateDocumentMetadata(Stream, Stream, ImGearMetadataHead)"/>
      public static ImGearMetadataHead LoadDocumentMetadata(Stream stream, ImGearLoadOptions options)
      {
         if (stream == null) { throw new ArgumentNullException ("stream", "Source stream [stream] cannot be null"); }
         if (options == null) { options = new ImGearLoadOptions(); }

         // The caller's position is saved before detection. This lets the stream be rewound to
         // where the image starts, which need not be offset 0.
         long position = stream.Position;
         
         WDB wrapper = WDB.VB(stream);
         CY charInfo = new CY(); IImGearFormat format = DetectFormat(wrapper, ref charInfo);
         // Detection moves the stream position, so it is restored before the format reads the
         // metadata from the start of the image.
         long offset = wrapper.OB (position, SDB.A);

         return ((HY)(format)).FP(wrapper, options);
      }

      /// <summary>
      /// Reads DICOM page metadata for a specific page from the specified stream.
      /// </summary>
      /// 
      /// <param name="stream">The stream containing image data that has DICOM metadata.</param>
      /// <param name="pageNumber">The zero-based page index.</param>
      /// 
      /// <returns>An <see cref="ImGearMetadataHead"/> object representing DICOM metadata contained in the stream.</returns>
      /// 
      /// <remarks>
      /// This method reads generic image format's metadata from a given stream. 
      /// It returns an <see cref="ImGearMetadataHead"/> object. If metadata does not exist, the method returns <strong>null</strong>.
      /// Elements of the returned <strong>ImGearMetadata</strong> object can then be modified/added/removed.
      /// </remarks>
      /// 
      ///<seealso cref="UpdatePageMetadata(Stream, Stream, ImGearMetadataHead, int)"/>
      public static ImGearMetadataHead LoadPageMetadata(Stream stream, int pageNumber)
      {
         return LoadPageMetadata(stream, pageNumber, null);
      }

      /// <summary>
      /// Reads DICOM page metadata for a specific page from the specified stream.
      /// </summary>
      /// 
      /// <param name="stream">The stream containing image data that has DICOM metadata.</param>
      /// <param name="pageNumber">The zero-based page index.</param>
      /// <param name="options">Filters are used to read generic image format's metadata. 
      /// It allows the use of third-party filters for format rasterization.</param>
      /// 
      /// <returns>An <see cref="ImGearMetadataHead"/> object representing DICOM metadata contained in the stream.</returns>
      /// 
      /// <remarks>
      /// This method reads generic image format's metadata from a given stream. 
      /// It returns an <see cref="ImGearMetadataHead"/> object. If metadata does not exist, the method returns <strong>null</strong>.
      /// Elements of the returned <strong>ImGearMetadata</strong> object can then be modified/added/removed.
      /// </remarks>
      /// 
      ///<seealso cref="UpdatePageMetadata(Stream, Stream, ImGearMetadataHead, int)"/>
      public static ImGearMetadataHead LoadPageMetadata(Stream stream, int pageNumber, ImGearLoadOptions options)
      {
         if (stream == null) { throw new ArgumentNullException ("stream", "Source stream [stream] cannot be null"); }

         long position = stream.Position;
         
         WDB wrapper = WDB.VB(stream);
         CY charInfo = new CY(); IImGearFormat format = DetectFormat(wrapper, ref charInfo);
         // The stream is rewound to where the caller left it so that the page read starts at the
         // image header.
         wrapper.OB (position, SDB.A);

         return ((HY)(format)).GP(wrapper, pageNumber, options);
      }

      /// <summary>
      /// Writes DICOM metadata to an image file.
      /// </summary>
      /// 
      /// <param name="sourceStream">The <em>Stream</em> object, opened for reading, that contains an image file.</param>
      /// <param name="destinationStream">The destination <em>Stream</em> object that will receive an image file with DICOM metadata.</param>
      /// <param name="metadata">The metadata that is to be inserted into an image file.</param>
      /// 
      /// <remarks>
      /// This method is used to write a modified DICOM metadata to the image file.
      /// </remarks>
      ///
      ///<seealso cref="LoadDocumentMetadata(Stream)"/>
      public static void UpdateDocumentMetadata(Stream sourceStream, Stream destinationStream, ImGearMetadataHead metadata)
      {
         if (sourceStream == null) { throw new ArgumentNullException ("sourceStream", "Source stream [sourceStream] cannot be null"); }
         if (destinationStream == null) { throw new ArgumentNullException ("destinationStream", "Destination stream [destinationStream] cannot be null"); }
         if (metadata == null) { throw new ArgumentNullException ("metadata", "Metadata [metadata] cannot be null"); }

         // The original position is recorded so the source can be rewound after detection consumes
         // bytes. The destination stream is written from its own current position.
         long position = sourceStream.Position;

         WDB srcWrapper = WDB.VB(sourceStream);
         WDB dstWrapper = WDB.VB (destinationStream);

         CY charInfo = new A.CY();
         IImGearFormat format = DetectFormat(srcWrapper, ref charInfo);

         // This rewind must stay between detection and the rewrite. Without it the format would
         // copy the source from wherever detection stopped.
         srcWrapper.OB (position, SDB.A);

         ((HY)(format)).HP(srcWrapper, dstWrapper, metadata);
      }

      /// <summary>
      /// Writes DICOM page metadata to an image file.
      /// </summary>
      /// 
      /// <param name="sourceStream">The <em>Stream</em> object, opened for reading, that contains an image file.</param>
      /// <param name="destinationStream">The destination <em>Stream</em> object that will receive an image file with DICOM metadata.</param>
      /// <param name="metadata">The metadata that is to be inserted into an image file.</param>
      /// <param name="pageNumber">The zero-based page index in the input stream for a generic image format.</param>
      /// 
      /// <remarks>
      /// This method is used to write a modified DICOM metadata to the image file.
      /// </remarks>
      ///
      ///<seealso cref="LoadPageMetadata(Stream, int)"/>
      public static void UpdatePageMetadata(Stream sourceStream, Stream destinationStream, ImGearMetadataHead metadata, int pageNumber)
      {
         if (sourceStream == null) { throw new ArgumentNullException ("sourceStream", "Source stream [sourceStream] cannot be null"); }
         if (destinationStream == null) { throw new ArgumentNullException ("destinationStream", "Destination stream [destinationStream] cannot be null"); }
         if (metadata == null) { throw new ArgumentNullException ("metadata", "Metadata [metadata] cannot be null"); }
         
         long position = sourceStream.Position;

         WDB srcWrapper = WDB.VB(sourceStream);
         WDB dstWrapper = WDB.VB (destinationStream);
         
         CY charInfo = new A.CY();
         IImGearFormat format = DetectFormat(srcWrapper, ref charInfo);
         // As in UpdateDocumentMetadata, the rewind to the caller's original position must come
         // after detection and before the page rewrite.
         long offset = srcWrapper.OB (position, SDB.A);

         ((HY)(format)).IP(srcWrapper, dstWrapper, metadata, pageNumber);
      }

      internal static ImGearPage LoadPageCore(WDB wrapper, int pageNumber)
      {
         // An empty stream, judged by the wrapper's length, yields a null page rather than an
         // exception.
         if (wrapper.JB == 0)
         {
            return null;
         }

         // Negative page numbers are rejected before detection. The upper bound is left to the
         // format's own loader.
         if (pageNumber < 0)
         {
            ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(6160), pageNumber);
         }

         CY charInfo = new A.CY();

         FY _format = (FY)ImGearFileFormats.DetectFormat(wrapper, ref charInfo);
         // No caller options reach this overload: a fresh default ImGearLoadOptions is always
         // passed, so custom filters are never used here.
         ImGearPage page = _format.XO(wrapper, pageNumber, MY.C, charInfo, new ImGearLoadOptions());
         global::A.TAB.R.V (UFB.B(7878), _format.ID.ToString());
         
         return page;
      }

      /// <summary>
      /// This method allows a program to read a stream and load the first
      /// format page found into a new <see cref="ImageGear.Core.ImGearPage">ImGearPage</see> object.
      /// </summary>
      /// <param name="stream">The <em>Stream</em> object, opened for reading, whose content should be read.
      /// The stream must have <see cref="System.IO.Stream">System.IO.Stream</see> interface.</param>
      /// <param name="pageNumber">The zero-based page index determines which stream file page should be used for requested image.</param>
      /// <returns>A new <em>ImGearPage</em> object that uses the DIB from a stream is returned.
      /// The resulting object should be deleted after future use by calling the <see cref="System.IDisposable.Dispose">IDisposable.Dispose</see> method.</returns>
      /// <remarks>
      /// <para>The format is detected from the stream structure; file name extensions are not used.
      /// The method throws an exception for unknown or incompatible formats.</para>
      /// </remarks>
      public static ImGearPage LoadPage(Stream stream, int pageNumber)
      {
         // The license counter is charged only after a successful load. If loading throws, nothing
         // is counted.
         ImGearPage page = LoadPageCore(stream, pageNumber);
         ImGearLicense.N(ImGearLicenseFeature.CORE, 1);
         return page;
      }

      internal static ImGearPage LoadPageCore(Stream stream, int pageNumber)
      { 
         ImGearPage returnData;
         // The wrapper is disposed when loading ends. The returned page must therefore not depend
         // on the wrapper staying open.
         using (A.WDB wrapper = A.WDB.VB(stream))
         { returnData = LoadPageCore(wrapper, pageNumber);}
         return returnData;
      }

      /// <summary>
      /// Allows a program to read a stream and load the first page found into a
      /// new <see cref="ImageGear.Core.ImGearPage">ImGearPage</see> object.
      /// </summary>
      /// <param name="stream">The <em>Stream</em> object, opened for reading, whose content should be read.
      /// The stream must have <see cref="System.IO.Stream">System.IO.Stream</see> interface. 
      /// The <em>Stream</em> position must reference a beginning of an image format.</param>
      /// <returns>A new <em>ImGearPage</em> object that uses the DIB from a stream is returned.
      /// The resulting object should be deleted after future use by calling the <see cref="System.IDisposable.Dispose">IDisposable.Dispose</see> method.</returns>
      /// <remarks>
      /// <para>The format is detected from the stream structure; file name extensions are not used.
      /// The method throws an exception for unknown or incompatible formats.</para>
      /// </remarks>
      public static ImGearPage LoadPage(Stream stream)
      {
         ImGearPage page = LoadPageCore(stream);
         ImGearLicense.N(ImGearLicenseFeature.CORE, 1);
         return page;
      }

      internal static ImGearPage LoadPageCore(Stream stream)
      {
         // Loading with no page number means page 0.
         return LoadPageCore(stream,0);
      }

      /// <summary>
      /// This method allows a program read and load the first page found into a
      /// new <see cref="ImageGear.Core.ImGearPage">ImGearPage</see> object allocated without any memory buffer for image data.
      /// </summary>
      /// <param name="stream">The <em>Stream</em> object, opened for reading, whose content should be read.
      /// The stream must have <see cref="System.IO.Stream">System.IO.Stream</see> interface. 
      /// This stream position must be at the beginning of the page header.</param>
      /// <param name="pageNumber">The zero-based page index determines what stream file page should be used for requested image.</param>
      /// <returns>
      /// A new <em>ImGearPage</em> object without DIB allocated.
      /// The resulting object must be deleted after using it by calling the <see cref="System.IDisposable.Dispose">IDisposable.Dispose</see> method.
      /// </returns>
      /// <seealso cref="ImGearFileFormats.LoadPage(Stream, int)">LoadPage(Stream stream, int pageNumber)</seealso>
      public static ImGearPage LoadPageHeader(Stream stream, int pageNumber)
      {
         return LoadPageHeader(stream, pageNumber, null);
      }

      /// <summary>
      /// This method allows a program to read and load the first page found into a
      /// new <see cref="ImageGear.Core.ImGearPage">ImGearPage</see> object allocated without any memory buffer for image data.
      /// </summary>
      /// <param name="stream">The <em>Stream</em> object, opened for reading, whose content should be read.
      /// The stream must have <see cref="System.IO.Stream">System.IO.Stream</see> interface. 
      /// This stream position must be at the beginning of the page header.</param>
      /// <param name="pageNumber">The zero-based page index determines what stream file page should be used for requested image.</param>
      /// <param name="options">Filters are used to read header of raster image only. 
      /// It allows using of third-party filters for formats rasterization.</param>
      /// <returns>
      /// A new <em>ImGearPage</em> object without DIB allocated.
      /// The resulting object must be deleted after using it by calling the <see cref="System.IDisposable.Dispose">IDisposable.Dispose</see> method.
      /// </returns>
      /// <seealso cref="ImGearFileFormats.LoadPage(Stream, int)">LoadPage(Stream stream, int pageNumber)</seealso>
      public static ImGearPage LoadPageHeader(Stream stream, int pageNumber, ImGearLoadOptions options)
      {
         ImGearPage returnData;
         using (A.WDB wrapper = A.WDB.VB(stream))
         { returnData = LoadPageHeaderCore(wrapper, pageNumber, options);}
         return returnData;
      }

      internal static ImGearPage LoadPageHeaderCore(WDB wrapper, int pageNumber, ImGearLoadOptions options)
      {
         ImGearPage returnData; 
         CY charInfo = new A.CY();
         // Here detection happens before the page-number check. A negative page on undetectable
         // data reports CANT_DETECT_FORMAT rather than an invalid parameter.
         FY format = (FY)ImGearFileFormats.DetectFormat(wrapper, options, ref charInfo);

         if (pageNumber < 0)
         {
            ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(6160), pageNumber);
         }

         // MY.A is used here, while full loads use MY.C, which distinguishes a header-only load
         // from a full one. A null options argument is replaced with defaults.
         returnData = format.XO(wrapper, pageNumber, MY.A, charInfo, ((options != null) ? options : new ImGearLoadOptions()));
         return returnData;
      }

      internal static ImGearPage LoadPageCore(WDB wrapper, int pageNumber, ImGearLoadOptions options)
      {
         // Null options become defaults with format detection on and thumbnail loading off.
         if (options == null)
         {
            options = new ImGearLoadOptions();
            options.Format = ImGearFormats.UNKNOWN;
            options.ThumbnailLoading = false;
         }

         FY helperFormat;

         ImGearPage returnValue;
         CY charInfo = new A.CY();

         // UNKNOWN means the format is detected from the stream. Any other value skips detection
         // and takes the filter for that format directly, even if the data is of another type.
         if (options.Format == ImGearFormats.UNKNOWN)
         {
            helperFormat = (FY)ImGearFileFormats.DetectFormat(wrapper, options, ref charInfo);
         }
         else
         {
            ImGearFileFilters filters = (options != null && options.Filters !=null) ? options.Filters : ImGearFileFormats.defaultFilters;
            helperFormat = (FY)filters.Get(options.Format);
         }

         // The Office processing timeout is put in the wrapper's property bag only for DOCX, XLSX
         // and PPTX, because only those formats read it.
         if (helperFormat.ID == ImGearFormats.DOCX || helperFormat.ID == ImGearFormats.XLSX || helperFormat.ID == ImGearFormats.PPTX)
            wrapper.O[UFB.B(7909)] = options.OfficeProcessingTimeout;

         // Thumbnail loading goes through a separate entry point that takes neither charInfo nor
         // options.
         if (options.ThumbnailLoading == true)
         {
            returnValue = helperFormat.YO (wrapper, pageNumber, MY.C);
         }
         else
         {
            returnValue = helperFormat.XO(wrapper, pageNumber, MY.C, charInfo, options);
         }
         bool hasTrans = global::A.TAB.R.V(UFB.B(7878), helperFormat.ID.ToString());
         return returnValue;
      }

      /// <summary>
      /// This method allows a program read and load the first page found into a
      /// new <see cref="ImageGear.Core.ImGearPage">ImGearPage</see> object using several loading options.
      /// </summary>
      /// <param name="stream">The <em>Stream</em> object, opened for reading, whose content should be read.
      /// The stream must have <see cref="System.IO.Stream">System.IO.Stream</see> interface. 
      /// The stream position must be at the beginning of the file page header to be read.</param>
      /// <param name="pageNumber">The zero-based page index determines what stream file page should be used for requested image.</param>
      /// <param name="loadOptions">The <see cref="ImageGear.Formats.ImGearLoadOptions">ImGearLoadOptions</see> object that defines 
      /// the filters which should be used during the read operation.</param>
      /// <returns>A new <em>ImGearPage</em> object that uses the DIB from a stream is returned.
      /// The resulting object should be deleted after future use by calling the <see cref="System.IDisposable.Dispose">IDisposable.Dispose</see> method.</returns>
      /// <seealso cref="ImGearFileFormats.LoadPage(Stream, int)">LoadPage(Stream stream, int pageNumber)</seealso>
      public static ImGearPage LoadPage(Stream stream, int pageNumber, ImGearLoadOptions loadOptions)
      {
         ImGearPage returnData = LoadPageCore(stream, pageNumber, loadOptions);
         ImGearLicense.N(ImGearLicenseFeature.CORE, 1);
         return returnData;
      }

      internal static ImGearPage LoadPageCore(Stream stream, int pageNumber, ImGearLoadOptions options)
      {
         ImGearPage returnData;
         using (A.WDB wrapper = A.WDB.VB(stream))
         { returnData = LoadPageCore(wrapper, pageNumber, options);}
         return returnData;
      }

      /// <summary>
      /// Reads the document from the specified stream.
      /// </summary>
      /// <param name="stream">The stream containing an image document.</param>
      /// <returns>An <see cref="ImageGear.Core.ImGearDocument"/> object representing the document contained in the stream.</returns>
      /// <remarks><para>The document read from the file must have a single file format. <see cref="ImageGear.Formats.ImGearFormats"/> Enumeration
      /// provides a list of all supported by the ImageGear formats.</para></remarks>
      public static ImGearDocument LoadDocument(Stream stream)
      {
         return LoadDocument(stream, 0, -1, null);
      }

      internal static ImGearDocument LoadDocumentCore(Stream stream)
      {
         return LoadDocumentCore(stream, 0, -1, null);
      }

      /// <summary>
      /// Reads a specific range of pages of the document from the specified stream.
      /// </summary>
      /// <param name="stream">The stream containing an image document.</param>
      /// <param name="startPageNumber">The zero-based index of the page to be read.</param>
      /// <param name="count">The number of pages to read.</param>
      /// <returns>An <see cref="ImageGear.Core.ImGearDocument"/> object representing the specific range of pages contained in the stream.</returns>
      /// <remarks><para>The document read from the stream must have a single file format. <see cref="ImageGear.Formats.ImGearFormats"/> Enumeration
      /// provides a list of all supported by the ImageGear formats.</para></remarks>
      public static ImGearDocument LoadDocument(Stream stream, int startPageNumber, int count)
      {
         return LoadDocument(stream, startPageNumber,count, null);
      }

      internal static ImGearDocument LoadDocumentCore(Stream stream, int startPageNumber, int count)
      {
         return LoadDocumentCore(stream, startPageNumber, count, null);
      }

      /// <summary>
      /// This method allows reading of document pages with options.
      /// </summary>
      /// <param name="stream">Input stream containing image pages.</param>
      /// <param name="startPageNumber">Zero-based page number, from which load operation should start.</param>
      /// <param name="count">Number of file pages to be read.</param>
      /// <param name="options">Load options. The <see cref="ImGearLoadOptions" /> allows to set the following
      /// properties: <see cref="ImGearLoadOptions.Filters" />, <see cref="ImGearLoadOptions.ThumbnailLoading" />, <see cref="ImGearLoadOptions.Format" />,
      /// <see cref="ImGearLoadOptions.OfficeProcessingTimeout" />, <see cref="ImGearLoadOptions.OfficeLoadHiddenSheets" />,
      /// <see cref="ImGearLoadOptions.OfficeLoadSheetAsSinglePage" />. Such a way we can specify format, compression and exact version of rasterization codec.
      /// The behavior when format is not specified depends on  default <see cref="ImageGear.Formats.ImGearFileFilters">Filters</see> property for <see cref="ImageGear.Formats.ImGearFileFormats">ImGearFileFormats</see> class.
      /// </param>
      /// <returns>A new document with loaded pages is returned.</returns>
      public static ImGearDocument LoadDocument(Stream stream, int startPageNumber, int count, ImGearLoadOptions options)
      {
         ImGearLicense.K (ImGearLicenseFeature.CORE, UFB.B(7956));
         // The page count is read from the stream first, and then the same stream is handed to the
         // loader. Both steps create their own wrappers over the caller's stream.
         int pageCountOfAllDocument = GetPageCount(stream, ImGearFormats.UNKNOWN);
         ImGearDocument iGDoc = LoadDocumentCore(stream, startPageNumber, count, options);
         int pageCountInDoc = iGDoc.Pages.Count;
         int maxPages;

         // When the page count is -1, the count could not be determined, and exactly one page is
         // charged.
         if (pageCountOfAllDocument == -1)
         {
            maxPages = 1;
         }
         else
         {
            // The charge is limited to the pages both present in the file and actually loaded. For
            // example, a 10-page file with a 3-page range is charged 3.
            maxPages = Math.Min (pageCountOfAllDocument, pageCountInDoc);
         }
         
         ImGearLicense.N (ImGearLicenseFeature.CORE, maxPages);
         return iGDoc;  
      }

      internal static ImGearDocument LoadDocumentCore(Stream stream, int startPageNumber, int count, ImGearLoadOptions options)
      {
         ImGearDocument returnData;
         using (WDB wrapper = WDB.VB(stream))
         {
            CY _info = new A.CY();
            
            FY realFormat;
            try
            {
               realFormat = (FY)ImGearFileFormats.DetectFormat(wrapper, options, ref _info);
            }
            catch (ImGearException e)
            {
               // Only CANT_DETECT_FORMAT takes the fallback path, and only when the wrapper
               // carries the boolean flag under this key set to true. Every other error is
               // rethrown unchanged.
               if (e.ErrorCode == ImGearErrorCodes.CANT_DETECT_FORMAT)
               {
                  object isDebug;
                  if (wrapper.O.TryGetValue (UFB.B(7971), out isDebug) && isDebug is Boolean && (bool)isDebug)
                  {
                     try
                     {
                        // The fallback uses the static default filters rather than the filters in
                        // options. It tries DOCX, then XLSX, then PPTX, moving to the next only
                        // when the previous one is not registered (CANT_FIND_FORMAT).
                        realFormat = (FY)ImGearFileFormats.Filters.Get(ImGearFormats.DOCX);
                     }
                     catch (ImGearException exInt)
                     {
                        if (exInt.ErrorCode == ImGearErrorCodes.CANT_FIND_FORMAT)
                        {
                           try
                           {
                              realFormat = (FY)ImGearFileFormats.Filters.Get(ImGearFormats.XLSX);
                           }
                           catch (ImGearException ex)
                           {
                              if (ex.ErrorCode == ImGearErrorCodes.CANT_FIND_FORMAT)
                                 realFormat = (FY)ImGearFileFormats.Filters.Get(ImGearFormats.PPTX);
                              else
                                 throw;
                           }
                        }
                        else
                           throw;
                     }
                  }
                  else
                     throw;
               }
               else 
                  throw;
            }

            if (realFormat.ID == ImGearFormats.DOCX || realFormat.ID == ImGearFormats.XLSX || realFormat.ID == ImGearFormats.PPTX)
            {
               // With no options, the Office settings fall back to the default timeout, hidden
               // sheets loaded, and sheets not merged into one page.
               if (options != null)
               {
                  wrapper.O[UFB.B(7909)] = options.OfficeProcessingTimeout;
                  wrapper.O[UFB.B(8018)] = options.OfficeLoadHiddenSheets;
                  wrapper.O[UFB.B(8063)] = options.OfficeLoadSheetAsSinglePage;
               }
               else
               {
                  wrapper.O[UFB.B(7909)] = ImGearLoadOptions.R;
                  wrapper.O[UFB.B(8018)] = true;
                  wrapper.O[UFB.B(8063)] = false;
               }
            }

            // The count of -1 passed by the short overloads is forwarded unchanged, so it is left
            // to the format to decide what a negative count means.
            returnData = realFormat.ZO (wrapper, startPageNumber, count, MY.C, _info);
            global::A.TAB.R.V(UFB.B(7878), realFormat.ID.ToString());
         }
         return returnData;
      }

      private static void SplitSavingFormat (ImGearSavingFormats savingFormat, out ImGearFormats format, out ImGearCompressions compression)
      {
         // A saving format packs two values into one int: the low 16 bits are the format ID and
         // the bits above 16 are the compression. For example, 0x00030005 splits into format 5 and
         // compression 3.
         format = (ImGearFormats)((int)savingFormat & 0xFFFF);
         // The shift is arithmetic on a signed int, so a saving format value with the top bit set
         // gives a negative compression.
         compression = (ImGearCompressions)((int)savingFormat >> 0x10);
      }

      private static void ResolveSavingFormat(WDB wrapper, ImGearSavingFormats savingFormat, ImGearSaveOptions options, out FY filterFormat, out ImGearCompressions compression)
      {
         filterFormat = null;
         ImGearFormats format;
         // An explicit format in the saving value takes priority. UNKNOWN falls back to the
         // file-name extension, which is only possible when the stream is a FileStream.
         ImGearFileFilters filters = ((options != null) && (options.Filters != null)) ? options.Filters : ImGearFileFormats.defaultFilters;
         SplitSavingFormat(savingFormat, out format, out compression);

         if (format == ImGearFormats.UNKNOWN)
         {
            if (wrapper.FB is FileStream)
            {
               // try to retrieve format from file name extension
               string fileName = ((FileStream)wrapper.FB).Name;
               int extPos = fileName.LastIndexOf(UFB.B(2676));
               // A trailing separator, or a name with no separator, is not treated as an extension
               // and ends in the generic CANT_FIND_FORMAT error.
               if (extPos >= 0 && extPos < fileName.Length - 1)
               {
                  string ext = fileName.Substring(extPos+1, fileName.Length - extPos - 1).ToLower();
                  foreach (FY format1 in filters)
                  {
                     string[] exts = format1.DefaultExtension.ToLower().Split(';');
                     foreach (string e in exts)
                     {
                        // Matching uses EndsWith on each semicolon-separated default extension,
                        // not an exact match. A short extension can therefore match a longer one,
                        // and the first filter in collection order wins.
                        if (e.EndsWith(ext))
                        {
                           filterFormat = format1;
                           return;
                        }
                     }
                  }
                  // A known extension that no filter claims throws here, so the generic error
                  // below is reached only when no extension was available.
                  ImGearException.ThrowError(ImGearErrorCodes.CANT_FIND_FORMAT, UFB.B(8118)+ext+UFB.B(2676));
               }
            }
            ImGearException.ThrowError(ImGearErrorCodes.CANT_FIND_FORMAT, UFB.B(8217));
            return;
         }
         else
         {
            filterFormat = (FY) filters.Get(format);
            return;
         }
      }

      internal static void SavePageCore(ImGearPage page, WDB wrapper, int pageNumber, ImGearSavingModes mode, ImGearSavingFormats savingFormat, ImGearSaveOptions options = null)
      {
         // The page may handle the save itself. If it reports true, the filter-based save is
         // skipped entirely.
         if (page.AC(wrapper, pageNumber, (int)mode, (int)savingFormat))
         {
            return;
         }
         FY format = null; ImGearCompressions compression;
         ResolveSavingFormat(wrapper, savingFormat, options, out format, out compression);

         // This overload checks the page hook first. The public overload with options instead goes
         // straight to the filter and never calls the hook.
         format.AP(page, wrapper, pageNumber, compression, mode, options);
      }

      /// <summary>
      /// This method saves <em>rasterized image content</em> to a <em>stream</em>.
      /// </summary>
      /// <param name="page">The <strong>ImGearPage</strong> with the DIB to save and additional parameters, including DPI values.</param>
      /// <param name="stream">An output stream with saved image. The <strong>Stream</strong> object must be opened for writing.</param>
      /// <param name="pageNumber">The zero-based page index (PCX and TARGA formats do not have <em>pages</em> support).</param>
      /// <param name="saveMode">Page saving mode.</param>
      /// <param name="saveFormat">Saving format, which includes format ID and compression.</param>             
      /// <remarks>
      /// <para>
      /// The stream must have <see cref="System.IO.Stream">System.IO.Stream</see> interface.
      /// The stream should be ready for writing (opened using <a href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemiofilestreamclassctortopic.asp">
      /// FileStream</a> constructor, with a write access allowed - check <a href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemiofilestreamclasscanwritetopic.asp">
      /// FileStream.CanWrite</a>).
      /// </para>
      /// Image saving format is set via <a href="ImageGear.Formats.ImGearSavingFormats.html">ImGearSavingFormats</a> enumerated elements. Enumerators
      /// specify a particular format and compression pair, which can be used for the image saving.
      /// <para>A number of available formats and compression pairs can be returned by the 
      /// <a href="ImageGear.Formats.ImGearFileFormats.GetSavingFormats.html">ImGearFileFormats.GetSavingFormats</a> method.</para></remarks>
      
      public static void SavePage(ImGearPage page, Stream stream, int pageNumber, ImGearSavingModes saveMode, ImGearSavingFormats saveFormat)
      { 
         SavePageCore(page, stream, pageNumber, saveMode, saveFormat); 
         ImGearLicense.N(ImGearLicenseFeature.CORE, 1); 
      }
      
      internal static void SavePageCore(ImGearPage page, Stream stream, int pageNumber, ImGearSavingModes mode, ImGearSavingFormats savingFormat)
      { using (A.WDB wrapper = A.WDB.VB(stream)) { SavePageCore(page, wrapper, pageNumber, mode, savingFormat, null); } }

      /// <summary>
      /// This method saves <em>rasterized image content</em> to a <em>stream</em>.
      /// </summary>
      /// <param name="page">The <strong>ImGearPage</strong> with the DIB to save and additional parameters, including DPI values.</param>
      /// <param name="stream">An output stream with saved image. The <strong>Stream</strong> object must be opened for writing.</param>
      /// <param name="saveFormat">Saving format, which includes format ID and compression.</param>
      /// <remarks>
      /// The stream must have <see cref="System.IO.Stream">System.IO.Stream</see> interface.
      /// The stream should be ready for writing (opened using <a href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemiofilestreamclassctortopic.asp">
      /// FileStream</a> constructor, with a write access allowed - check <a href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemiofilestreamclasscanwritetopic.asp">
      /// FileStream.CanWrite</a>).
      /// Image saving format is set via <a href="ImageGear.Formats.ImGearSavingFormats.html">ImGearSavingFormats</a> enumerated elements. Enumerators
      /// specify a particular format and compression pair, which can be used for the image saving.
      /// <para>A number of available formats and compression pairs can be returned by the 
      /// <a href="ImageGear.Formats.ImGearFileFormats.GetSavingFormats.html">ImGearFileFormats.GetSavingFormats</a> method.
      /// The page is saved in overwrite mode.</para></remarks>
      public static void SavePage(ImGearPage page, Stream stream, ImGearSavingFormats saveFormat)
      { 
         SavePageCore(page, stream, saveFormat); 
         ImGearLicense.N(ImGearLicenseFeature.CORE, 1); 
      }

      internal static void SavePageCore(ImGearPage page, Stream stream, ImGearSavingFormats savingFormat)
      {
         A.WDB wrapper = A.WDB.VB(stream);
         try
         {
            // A page number of -1 together with OVERWRITE is what the documentation calls
            // overwrite mode with no page index.
            SavePageCore(page, wrapper, -1, ImGearSavingModes.OVERWRITE, savingFormat, null);
         }
         finally { if (wrapper != null) { ((IDisposable)wrapper).Dispose(); } }
      }

      /// <summary>
      /// This method saves <em>rasterized image content</em> to a <em>stream</em> using specified save options.
      /// </summary>
      /// <param name="page">The <strong>ImGearPage</strong> with the DIB to save and additional parameters, including DPI values.</param>
      /// <param name="stream">An output stream with saved image. The <strong>Stream</strong> object must be opened for writing.</param>
      /// <param name="pageNumber">The zero-based page index (PCX and TARGA formats do not have <em>pages</em> support).</param>
      /// <param name="mode">Page saving mode.</param>
      /// <param name="saveFormat">Saving format, which includes format ID and compression.</param>
      /// <param name="saveOptions">Additional filters, allows to specify special parameters.</param>
      /// <remarks>
      /// <para>
      /// The stream must have <see cref="System.IO.Stream">System.IO.Stream</see> interface.
      /// The stream should be ready for writing (opened using <a href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemiofilestreamclassctortopic.asp">
      /// FileStream</a> constructor, with a write access allowed - check <a href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemiofilestreamclasscanwritetopic.asp">
      /// FileStream.CanWrite</a>).
      /// </para>
      /// Image saving format is set via <a href="ImageGear.Formats.ImGearSavingFormats.html">ImGearSavingFormats</a> enumerated elements. Enumerators
      /// specify a particular format and compression pair, which can be used for the image saving.
      /// <para>A number of available formats and compression pairs can be returned by the 
      /// <a href="ImageGear.Formats.ImGearFileFormats.GetSavingFormats.html">ImGearFileFormats.GetSavingFormats</a> method.</para>
      /// <para>If saveOptions is null then Platform works in this way: <see cref="ImGearFileFormats.SavePage(ImGearPage, Stream, int, ImGearSavingModes, ImGearSavingFormats)">SavePage</see></para>
      /// </remarks>
      public static void SavePage(ImGearPage page, Stream stream, int pageNumber, ImGearSavingModes mode, ImGearSavingFormats saveFormat, ImGearSaveOptions saveOptions)
      { 
         SavePageCore(page, stream, pageNumber, mode, saveFormat, saveOptions); 
         ImGearLicense.N(ImGearLicenseFeature.CORE, 1);
      }
      
      internal static void SavePageCore(ImGearPage page, Stream stream, int pageNumber, ImGearSavingModes mode, ImGearSavingFormats savingFormat, ImGearSaveOptions options)
      {
         A.WDB wrapper = A.WDB.VB(stream);
         try
         {
            FY format = null; ImGearCompressions compression;
            ResolveSavingFormat(wrapper, savingFormat, options, out format, out compression);
            format.AP(page, wrapper, pageNumber, compression, mode, options);
         }
         finally { if (wrapper != null) { ((IDisposable)wrapper).Dispose(); } }
      }
      
      /// <summary>
      /// This method saves the document to a stream.
      /// </summary>
      /// <param name="document">The <strong>ImGearDocument</strong> to save.</param>
      /// <param name="stream">An output stream with saved image. The <strong>Stream</strong> object must be opened for writing.</param>
      /// <param name="startPageInFile">The zero-based index of the page in the file object; used when <b>mode</b> is <b>APPEND</b> and the save format supports multiple pages. Otherwise, set to zero.</param>
      /// <param name="mode">The saving mode of the image; overwrite or append to existing file.</param>
      /// <param name="saveFormat">The image format and encoding (compression) for the image file.</param>
      /// <param name="saveOptions">Optional save filters.</param>
      /// <remarks><para>This method saves the document to a stream.</para>
      /// <para>
      /// The stream must have <see cref="System.IO.Stream">System.IO.Stream</see> interface.
      /// The stream should be ready for writing (opened using <a href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemiofilestreamclassctortopic.asp">
      /// FileStream</a> constructor, with a write access allowed - check <a href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemiofilestreamclasscanwritetopic.asp">
      /// FileStream.CanWrite</a>).
      /// </para>
      /// Image saving format is set via <a href="ImageGear.Formats.ImGearSavingFormats.html">ImGearSavingFormats</a> enumerated elements. Enumerators
      /// specify a particular format and compression pair, which can be used for the image saving.
      /// <para>A number of available formats and compression pairs can be returned by the 
      /// <a href="ImageGear.Formats.ImGearFileFormats.GetSavingFormats.html">ImGearFileFormats.GetSavingFormats</a> method.</para>
      /// </remarks>
      public static void SaveDocument(ImGearDocument document, Stream stream, int startPageInFile, ImGearSavingModes mode, ImGearSavingFormats saveFormat, ImGearSaveOptions saveOptions)
      { 
         SaveDocumentCore(document, stream, startPageInFile, mode, saveFormat, saveOptions);
         // The license is charged for every page in the document, whatever startPageInFile is.
         ImGearLicense.N(ImGearLicenseFeature.CORE, document.Pages.Count);
      }
      
      internal static void SaveDocumentCore(ImGearDocument document, Stream stream, int startPageInFile, ImGearSavingModes mode, ImGearSavingFormats savingFormat, ImGearSaveOptions options)
      {
         using (A.WDB wrapper = A.WDB.VB(stream))
         {
            // The document may save itself, just as pages can. Only when it declines does the
            // filter resolution and save run.
            if (!document.GB(wrapper, startPageInFile, (int)mode, (int)savingFormat))
            {
               FY format = null;
               ImGearCompressions compression;
               ResolveSavingFormat(wrapper, savingFormat, options, out format, out compression);
               format.BP(document, wrapper, startPageInFile, compression, mode, options);

            }
         }
      }

      /// <summary>
      /// This method exports ImGear page to Bitmap object.
      /// </summary>
      /// <param name="page">The page to export.</param>
      /// <remarks><para>This method returns Bitmap object without palette.</para></remarks>
      public static Bitmap ExportPageToBitmap(ImGearPage page)
      {
         Bitmap returnData = ExportPageToBitmapCore(page, true);
         ImGearLicense.N(ImGearLicenseFeature.CORE, 1);
         return returnData;
      }

      internal static Bitmap ExportPageToBitmapCore(ImGearPage page, bool forBitmap)
      {
         MemoryStream bitmapStream = new System.IO.MemoryStream();
         ImGearSavingFormats format; ImGearSaveOptions opts = new ImGearSaveOptions();
         // A private filter set containing only the BMP and PNG filters is used, so the export
         // never depends on how the global filter order or membership is configured.
         opts.P = forBitmap; opts.Q = forBitmap; opts.Filters = new ImGearFileFilters();
         int bmp = opts.Filters.Add(ImGearFileFormats.Filters.Get(ImGearFormats.BMP));
         int png = opts.Filters.Add(ImGearFileFormats.Filters.Get(ImGearFormats.PNG));

         // Indexed, grayscale up to 8 bits and 24-bit RGB pages are written as uncompressed BMP.
         // Every other layout goes through PNG.
         if 
         (   page.DIB.ColorSpace.Value == ImGearColorSpaceIDs.I || 
            (page.DIB.ColorSpace.Value == ImGearColorSpaceIDs.Gy && page.DIB.BitDepth <= 8) ||
             page.DIB.ColorSpace.Value == ImGearColorSpaceIDs.RGB && page.DIB.BitDepth == 24
         ) { format = ImGearSavingFormats.BMP_UNCOMP; }
         else
         {
            format = ImGearSavingFormats.PNG;
            IImGearFormat pngf = opts.Filters.Get(ImGearFormats.PNG);

            // Deep grayscale is widened to RGB, and deep grayscale with alpha is widened to RGBA,
            // presumably so the PNG can be read into a Bitmap.
            if (page.DIB.BitDepth > 8) 
            {
               if      (page.DIB.ColorSpace.Value == ImGearColorSpaceIDs.Gy) { opts.ForceColorspace = ImGearColorSpaceIDs.RGB; }
               else if (page.DIB.ColorSpace.Value == ImGearColorSpaceIDs.GyA || page.DIB.ColorSpace.Value == ImGearColorSpaceIDs.GyPA) { opts.ForceColorspace = ImGearColorSpaceIDs.RGBA; }
            }
            // This changes a parameter on the PNG filter object taken from the global filters.
            // That filter is shared by reference, so the change may outlast this call.
            if (pngf != null) { pngf.Parameters.GetByName(UFB.B(8310)).Value = 0; }
         }

         SavePageCore(page, bitmapStream, 0, ImGearSavingModes.OVERWRITE, format, opts);

         // The Bitmap is built over the memory stream, which is left open. GDI+ needs the stream
         // to stay alive for as long as the Bitmap exists.
         return new Bitmap(bitmapStream);
      }
      #endregion Provide Access To Formats

      #region Provide To Get Info About Saving Formats
      /// <summary>
      /// Gets the page count for the specified stream and format.
      /// </summary>
      /// <param name="stream">The stream containing an image.</param>
      /// <param name="formatId">The image file format.</param>
      /// <returns>The number of pages in the specified file used now or for future saving.</returns>
      public static int GetPageCount(Stream stream, ImGearFormats formatId)
      {
         return GetPageCount(stream, formatId, null);
      }

      /// <summary>
      /// Gets the page count for the specified stream and format.
      /// </summary>
      /// <param name="stream">The stream containing an image.</param>
      /// <param name="formatId">The image file format.</param>
      /// <param name="options">Load options. The <see cref="ImGearLoadOptions" /> allows to set the following
      /// properties: <see cref="ImGearLoadOptions.Filters" />, <see cref="ImGearLoadOptions.ThumbnailLoading" />, <see cref="ImGearLoadOptions.Format" />,
      /// <see cref="ImGearLoadOptions.OfficeProcessingTimeout" />, <see cref="ImGearLoadOptions.OfficeLoadHiddenSheets" />,
      /// <see cref="ImGearLoadOptions.OfficeLoadSheetAsSinglePage" />. Such a way we can specify format, compression and exact version of rasterization codec.
      /// The behavior when format is not specified depends on  default <see cref="ImageGear.Formats.ImGearFileFilters">Filters</see> property for <see cref="ImageGear.Formats.ImGearFileFormats">ImGearFileFormats</see> class.
      /// </param>
      /// <returns>The number of pages in the specified file used now or for future saving.</returns>
      public static int GetPageCount(Stream stream, ImGearFormats formatId, ImGearLoadOptions options)
      {
         int returnData;
         using (WDB wrapper = WDB.VB(stream))
         {
            FY format;
            
            if (formatId == ImGearFormats.UNKNOWN)
            {
               CY _info = new A.CY();
               // Detection uses its own wrapper over the same stream, so the counting wrapper
               // created above is not advanced by detection.
               using (WDB detectionWrapper = WDB.VB(stream))
               {
                  try
                  {
                     format = (FY)ImGearFileFormats.DetectFormat(detectionWrapper, options, ref _info); // try to detect image format
                  }
                  catch (ImGearException ex)
                  {
                     // An Office-detection failure is turned into NotSupportedException when the
                     // flag is set. Otherwise the original error is rethrown.
                     CheckOfficeFormatSupport (ex, detectionWrapper);
                     throw;
                  }
               }
            }
            else
            { ImGearFileFilters filters = (options != null && options.Filters != null) ? options.Filters : ImGearFileFormats.defaultFilters;
              format = (FY)filters.Get(formatId);
            }

            if (format.ID == ImGearFormats.DOCX || format.ID == ImGearFormats.XLSX || format.ID == ImGearFormats.PPTX)
            {
               if (options != null)
                  wrapper.O[UFB.B(7909)] = options.OfficeProcessingTimeout;
               else
                  wrapper.O[UFB.B(7909)] = ImGearLoadOptions.R;
            }

            try
            { returnData = format.WO(wrapper); }
            catch (ImGearException ex)
            {
               CheckOfficeFormatSupport(ex, wrapper);
               throw;
            }
         }
         return returnData;
      }

      private static void CheckOfficeFormatSupport (ImGearException error, WDB wrapper)
      {
         object data;
         if (error.ErrorCode == ImGearErrorCodes.CANT_DETECT_FORMAT)
         {
            if (wrapper.O.TryGetValue (UFB.B(7971), out data) && data is Boolean)
            {  
               if ((Boolean)data == true)
               {
                  // This throws only when detection failed and the wrapper's flag says the input
                  // looked like an Office document.
                  throw new NotSupportedException ("For .Net 4.0 Framework xlsx, pptx and docx files aren't supported");
               }
            }
         }
      }

      private static void FillSavingFormats(List<ImGearSavingFormats> savingFormats)
      {
         foreach (object elem in Enum.GetValues(typeof(ImGearSavingFormats)))
         { savingFormats.Add((ImGearSavingFormats)elem); }
      }

      private static string GetCompressionName(ImGearCompressions compression)
      {
         string returnData;
         switch (compression)
         {
            case ImGearCompressions.AUTO: returnData = UFB.B(8450); break;
            case ImGearCompressions.ASCII: returnData = UFB.B(8465); break;
            case ImGearCompressions.CCITT_G3: returnData = UFB.B(8476); break;
            case ImGearCompressions.CCITT_G32D: returnData = UFB.B(8481); break;
            case ImGearCompressions.CCITT_G4: returnData = UFB.B(8490); break;
            case ImGearCompressions.DEFLATE: returnData = UFB.B(8495); break;
            case ImGearCompressions.HUFFMAN: returnData = UFB.B(8510); break;
            case ImGearCompressions.JPEG: returnData = UFB.B(8525); break;
            case ImGearCompressions.JPEG2K: returnData = UFB.B(8534); break;
            case ImGearCompressions.LZW: returnData = UFB.B(8547); break;
            case ImGearCompressions.NONE: returnData = UFB.B(8554); break;
            case ImGearCompressions.PACKED_BITS: returnData = UFB.B(8579); break;
            case ImGearCompressions.RAW: returnData = UFB.B(8596); break;
            case ImGearCompressions.RLE: returnData = UFB.B(8603); break;
            case ImGearCompressions.IBM_MMR: returnData = UFB.B(8610); break;
            // Any compression not listed here throws INVALID_COMPRESSION. So every saving-format
            // value must carry a compression that has a name in this switch.
            default:
               returnData = "";
               ImGearException.ThrowError (ImGearErrorCodes.INVALID_COMPRESSION, UFB.B(8625), (int)compression);
               break;
         }

         return returnData;
      }

      /// <summary>
      /// This method returns supported extensions of the specified format and compression in a save filter format.
      /// </summary>
      /// <param name="saveFormat">The format whose extensions are returned.</param>
      /// <returns>The supported filename extensions for the specified format.</returns>
      /// <remarks>
      /// <para>This method is particullary useful to make "extensions" parameter (for Save Image File Dialog) to be sent addition to <paramref name="saveFormat">saveFormat</paramref> method param value.</para>
      /// <para>
      /// Save filter format looks like this: "name1 (*.ext1;*.ext2;*.extN)\*.ext1;*.ext2;*.extN|name2..."
      /// </para>
      /// </remarks>
      public static string GetSavingFilter(ImGearSavingFormats saveFormat)
      {
         return GetSavingFilter(saveFormat, null);
      }

      /// <summary>
      /// This method returns supported extensions of the specified format and compression in a save filter format.
      /// </summary>
      /// <param name="saveFormat">The format whose extensions are returned.</param>
      /// <param name="options">The save options containing filters.</param>
      /// <returns>The supported filename extensions for the specified format.</returns>
      /// <remarks>
      /// <para>This method is particullary useful to make "extensions" parameter (for Save Image File Dialog) to be sent addition to <paramref name="saveFormat">saveFormat</paramref> method param value.</para>
      /// <para>
      /// Save filter format looks like this: "name1 (*.ext1;*.ext2;*.extN)\*.ext1;*.ext2;*.extN|name2..."
      /// </para>
      /// </remarks>
      public static string GetSavingFilter(ImGearSavingFormats saveFormat, ImGearSaveOptions options)
      {
         ImGearFormats format; ImGearCompressions compression;
         SplitSavingFormat(saveFormat, out format, out compression);
         // The compression name is resolved before the UNKNOWN check, so an invalid compression
         // throws even for an UNKNOWN format.
         string compressionName = GetCompressionName(compression);
         string returnData;

         if (saveFormat == ImGearSavingFormats.UNKNOWN) { returnData = UFB.B(8692); }
         else
         {
            ImGearFileFilters filters = (options != null && options.Filters != null) ? options.Filters : ImGearFileFormats.defaultFilters;
            FY generalFormat = (FY)filters.Get(format);
            returnData = generalFormat.FullName + UFB.B(8731);

            // The compression name appears in the filter text only for compressed variants.
            if (compression != ImGearCompressions.NONE) { returnData += compressionName + UFB.B(8731); }
            returnData += UFB.B(8734) + generalFormat.DefaultExtension + UFB.B(8737);
            returnData += UFB.B(8740) + generalFormat.DefaultExtension;
         }
         
         return returnData;
      }

      /// <summary>
      /// This method returns all possible formats and compression pairs for a specific page.
      /// </summary>
      /// <param name="page">The page to detect formats for.</param>
      /// <returns>An array of formats and compression pairs are returned.</returns>
      /// <remarks>The <strong>GetSavingFormats</strong> method returns a array of 
      /// enumeration elements that can be used then to save image in one of the formats.</remarks>
      public static ImGearSavingFormats[] GetSavingFormats(ImGearPage page)
      {
         return GetSavingFormats(page, ImGearRasterConversionModes.ANY);
      }

      /// <summary>
      /// This method returns all possible formats and compression pairs for a specific page.
      /// </summary>
      /// <param name="page">The page to detect formats for.</param>
      /// <param name="rasterConversionModes">Specifies page <see cref="ImGearRasterConversionModes">conversion modes</see>.</param>
      /// <returns>An array of formats and compression pairs are returned.</returns>
      /// <remarks>The <strong>GetSavingFormats</strong> method returns a array of 
      /// enumeration elements that can be used then to save image in one of the formats.
      /// It returns all possible formats that are suitable for saving in terms of possible raster and vector conversions.
      /// The <strong>rasterConversions</strong> param is used to specify raster conversions availability in search of saving formats.</remarks>
      public static ImGearSavingFormats[] GetSavingFormats(ImGearPage page, ImGearRasterConversionModes rasterConversionModes)
      {
         return GetSavingFormats(page, rasterConversionModes, null);
      }

      /// <summary>
      /// This method returns all possible formats and compression pairs for a specific page.
      /// </summary>
      /// <param name="page">The page to detect formats for.</param>
      /// <param name="rasterConversionModes">Specifies page <see cref="ImGearRasterConversionModes">conversion modes</see>.</param>
      /// <param name="options">The save options containing filters.</param>
      /// <returns>An array of formats and compression pairs are returned.</returns>
      /// <remarks>The <strong>GetSavingFormats</strong> method returns a array of 
      /// enumeration elements that can be used then to save image in one of the formats.
      /// It returns all possible formats that are suitable for saving in terms of possible raster and vector conversions.
      /// The <strong>rasterConversions</strong> param is used to specify raster conversions availability in search of saving formats.</remarks>
      public static ImGearSavingFormats[] GetSavingFormats(ImGearPage page, ImGearRasterConversionModes rasterConversionModes, ImGearSaveOptions options)
      {
         ImGearPage attachedPage = LY.NQ(page, options);
         // Both lists start with room for 128 entries to hold every enumerator without growing.
         List<ImGearSavingFormats> returnData = new List<ImGearSavingFormats>(128);
         List<ImGearSavingFormats> tempSavingFormats = new List<ImGearSavingFormats>(128);
         FillSavingFormats(tempSavingFormats);

         ImGearSaveOptions opts = (options != null ? options : new ImGearSaveOptions());
         // This changes the caller's options object: its ConversionMode stays set after the call
         // returns.
         opts.ConversionMode = rasterConversionModes;

         foreach (ImGearSavingFormats val in tempSavingFormats)
         {
            // UNKNOWN is listed only when any raster conversion is allowed. It has no format
            // filter to ask.
            if (val == ImGearSavingFormats.UNKNOWN && rasterConversionModes == ImGearRasterConversionModes.ANY)
            {
               returnData.Add(val);
               continue;
            }

            ImGearFormats format; ImGearCompressions compression;

            SplitSavingFormat(val, out format, out compression);
            FY iFormat = null;

            ImGearFileFilters filters = (opts.Filters != null) ? opts.Filters : ImGearFileFormats.defaultFilters;
            // A linear search that returns null when the filter set has no such format. Those
            // pairs are skipped rather than raising an error.
            foreach (object elem in filters)
            {
               FY formatFilter = (FY)elem;
               if (formatFilter.ID == format)
               {
                  iFormat = formatFilter;
                  break;
               }
            }

            // LY filters are checked against the page that LY.NQ prepared, and all other filters
            // against the caller's page.
            if (iFormat != null && iFormat.CP((iFormat is LY) ? attachedPage : page, compression, opts))
            { returnData.Add(val); }
         }

         return returnData.ToArray();
      }
      #endregion Provide To Get Info About Saving Formats

      /// <summary>
      /// Determines whether the specified format filter is a camera raw format.
      /// </summary>
      /// <param name="format">The format.</param>
      /// <returns><c>true</c> if the specific format filter is a camera raw format, otherwise <c>false</c>.</returns>
      public static bool IsCameraRawFormat(IImGearFormat format)
      {
         // Only LY filters can be camera raw formats. Any other filter, or null, gives false.
         return format is LY && (format as LY).HQ();
      }

      internal static bool IsCameraRawFormatId(ImGearFormats formatId)
      {
         IImGearFormat format = ImGearFileFormats.Filters.Get(formatId);
         return ImGearFileFormats.IsCameraRawFormat(format);
      }

      internal static ImGearFileFilters InternalFilters
      {
         get { return internalFilters; }
      }
   }
}
