/*
 * Wraps a native PDF content image element in managed properties and methods, and turns its
 * samples into an ImGearPage raster. Most public members pass the wrapped _nativeObject handle to
 * a P/Invoke entry point, catch any exception, hand it to NotifyException and then return the
 * default they started with (false, 0 or null). Variable-length arrays are read in two native
 * calls: the first sizes a managed buffer and the second fills it. ToBitmap decodes the native
 * encoded stream through the file-format loader. ToImGearPage reads attributes, color space and
 * raw data and passes them to FromData, which builds the raster row by row.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ImageGear.Core;
using ImageGear.Processing;

namespace ImageGear.Formats.PDF
{
	/// <include file='..\..\..\..\Doc\ImGearPdf.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/*" />
	public sealed class ImGearPDEImage : ImGearPDEElement
	{
		// imports

		[DllImport("igPDF25nu.dll")] private static extern bool CPDEImage_DataIsEncoded(IntPtr pdeImage, ref int pEncodedDataLen);
		[DllImport("igPDF25nu.dll")] private static extern int CPDEImage_GetDataLen(IntPtr pdeImage);
		[DllImport("igPDF25nu.dll")] private static extern bool CPDEImage_IsXObject(IntPtr pdeImage);
		[DllImport("igPDF25nu.dll")] private static extern bool CPDEImage_HasSoftMask(IntPtr pdeImage);
		/// <summary>
		/// Takes both a stream handle and a managed byte buffer with its length; the constructors
		/// pass IntPtr.Zero, or a null buffer with length 0, for whichever source is absent.
		/// </summary>
		[DllImport("igPDF25nu.dll")] private static extern IntPtr CPDEImage_Create([In] ImGearPDEImageAttrs pAttributes, [In] ImGearPDFFixedMatrix matrix, ImGearPDEImageDataFlags options, IntPtr colorSpace, [In] MRColoredRegion color, IntPtr filters, IntPtr pDataStream, byte[] pData, int dataLen);
		[DllImport("igPDF25nu.dll")] private static extern IntPtr CPDEImage_GetColorSpace(IntPtr pdeImage);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_SetColorSpace(IntPtr pdeImage, IntPtr colorSpace);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_GetAttrs(IntPtr pdeImage, [In, Out] ImGearPDEImageAttrs pAttrs);
		[DllImport("igPDF25nu.dll")] private static extern int CPDEImage_GetFilterArray(IntPtr pdeImage, IntPtr filters);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_GetData(IntPtr pdeImage, int offset, [MarshalAs(UnmanagedType.LPArray)] byte[] pData);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_SetData(IntPtr pdeImage, ImGearPDEImageDataFlags options, [MarshalAs(UnmanagedType.LPArray)] byte[] pData, int dataLen);
		[DllImport("igPDF25nu.dll")] private static extern int CPDEImage_GetDecodeArray(IntPtr pdeImage, [MarshalAs(UnmanagedType.LPArray)] int[] decodeArray, int bufferLen);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_SetDecodeArray(IntPtr pdeImage, [MarshalAs(UnmanagedType.LPArray)] int[] decodeArray, int arrayLen);
		[DllImport("igPDF25nu.dll")] private static extern int CPDEImage_GetMatteArray(IntPtr pdeImage, [MarshalAs(UnmanagedType.LPArray)] int[] matteArray, int bufferLen);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_SetMatteArray(IntPtr pdeImage, [MarshalAs(UnmanagedType.LPArray)] int[] matteArray, int arrayLen);
		[DllImport("igPDF25nu.dll")] private static extern IntPtr CPDEImage_GetSoftMask(IntPtr pdeImage);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_SetSoftMask(IntPtr pdeImage, IntPtr softMask);
		[DllImport("igPDF25nu.dll")] private static extern IntPtr CPDEImage_GetDataStream(IntPtr pdeImage, ImGearPDEImageDataFlags options);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_SetDataStream(IntPtr pdeImage, ImGearPDEImageDataFlags options, IntPtr filters, IntPtr pDataStream);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_GetColorMask(IntPtr pdeImage, [MarshalAs(UnmanagedType.LPArray)] int[] mask, ref int bufferLen);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_SetColorMask(IntPtr pdeImage, [MarshalAs(UnmanagedType.LPArray)] int[] mask, int maskLen);
		[DllImport("igPDF25nu.dll")] private static extern IntPtr CPDEImage_GetCosObj(IntPtr pdeImage);
		[DllImport("igPDF25nu.dll")] private static extern IntPtr CPDEImage_GetExplicitMaskStream(IntPtr pdeImage);
		/// <summary>
		/// Returns a handle that is later released with CPDEImage_DeleteExtractionData, and outputs
		/// a pointer and byte count that ExtractBitmap reads before that release.
		/// </summary>
		[DllImport("igPDF25nu.dll")] private static extern IntPtr CPDEImage_GetExtractionData(IntPtr pdeImage, out IntPtr pExtractionData, out int pExtractionDataSize);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEImage_DeleteExtractionData(IntPtr pExtractionData);

		// constructors

		internal ImGearPDEImage(IntPtr nativeObject)
		{
			// Adopts a handle already obtained from native code, as GetSoftMask does, without
			// making any native call.
			_nativeObject = nativeObject;
		}

		/// <include file='..\..\..\..\Doc\ImGearPdf.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Constructor[@name='00']/*" />
		public ImGearPDEImage (ImGearPDEImageAttrs attributes, ImGearPDFFixedMatrix matrix, ImGearPDEImageDataFlags options, ImGearPDEColorSpace colorSpace, ImGearPDEColorValue color, ImGearPDEFilterArray filters, ImGearPDFStream dataStream, byte[] data)
		{
			try
			{
				// A null data buffer is sent with length 0, and null filters or a null stream
				// become IntPtr.Zero. If the native call throws, _nativeObject is never assigned
				// here.
				_nativeObject = CPDEImage_Create(attributes, matrix, options, colorSpace._nativeObject, (color == null) ? null : color._nativeObject, (filters == null) ? IntPtr.Zero : filters._nativeObject, (dataStream == null) ? IntPtr.Zero : dataStream._nativeObject, data, (data == null) ? 0 : data.Length);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		internal ImGearPDEImage (ImGearPDEImageAttrs pAttributes, ImGearPDFFixedMatrix matrix, ImGearPDEImageDataFlags options, ImGearPDEColorSpace colorSpace, ImGearPDEColorValue color, ImGearPDEFilterArray filters, ImGearPDFStream pDataStream, byte[] pData, int dataLen)
		{
			try
			{
				// Unlike the public overload, dataLen comes from the caller, so only a leading
				// part of pData can be handed over, e.g. dataLen 100 with a 4096-byte buffer.
				_nativeObject = CPDEImage_Create(pAttributes, matrix, options, colorSpace._nativeObject, (color == null) ? null : color._nativeObject, (filters == null) ? IntPtr.Zero : filters._nativeObject, (pDataStream == null) ? IntPtr.Zero : pDataStream._nativeObject, pData, dataLen);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		// methods

		#region Public Member Section

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Property[@name='IsDataEncoded']/*" />
		public bool IsDataEncoded
		{
			get
			{
				bool encoded = false;
				try
				{
					int encodedLen = 0;
					// The same native call also reports the encoded length, which this getter
					// discards; EncodedLength does the reverse.
					encoded = CPDEImage_DataIsEncoded(_nativeObject, ref encodedLen);
				}
				catch (Exception ex)
				{
					NotifyException(ex);
				}
				return encoded;
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Property[@name='EncodedLength']/*" />
		public int EncodedLength
		{
			get
			{
				int encodedLen = 0;
				try
				{
					// The returned flag is ignored, and encodedLen stays 0 if the call throws.
					CPDEImage_DataIsEncoded(_nativeObject, ref encodedLen);
				}
				catch (Exception ex)
				{
					NotifyException(ex);
				}
				return encodedLen;
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Property[@name='DataLength']/*" />
		public int DataLength
		{
			get
			{
				int dataLen = 0;
				try
				{
					// GetData sizes its buffer from this same native call.
					dataLen = CPDEImage_GetDataLen(_nativeObject);
				}
				catch (Exception ex)
				{
					NotifyException(ex);
				}
				return dataLen;
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Property[@name='IsXObject']/*" />
		public bool IsXObject
		{
			get
			{
				bool isXObject = false;
				try
				{
					isXObject = CPDEImage_IsXObject(_nativeObject);
				}
				catch (Exception ex)
				{
					NotifyException(ex);
				}
				return isXObject;
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Property[@name='HasSoftMask']/*" />
		public bool HasSoftMask
		{
			get
			{
				bool hasSoftMask = false;
				try
				{
					hasSoftMask = CPDEImage_HasSoftMask(_nativeObject);
				}
				catch (Exception ex)
				{
					NotifyException(ex);
				}
				return hasSoftMask;
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetColorSpace']/*" />
		public ImGearPDEColorSpace GetColorSpace()
		{
			ImGearPDEColorSpace colorSpace = null;
			try
			{
				// Every call creates a new wrapper, so each result is a separate object;
				// ToImGearPage disposes the one it receives.
				colorSpace = new ImGearPDEColorSpace(CPDEImage_GetColorSpace(_nativeObject));
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return colorSpace;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='SetColorSpace']/*" />
		public void SetColorSpace(ImGearPDEColorSpace colorSpace)
		{
			try
			{
				// The argument's handle is read before the native call, so a null colorSpace
				// throws here and the exception goes to NotifyException.
				CPDEImage_SetColorSpace(_nativeObject, colorSpace._nativeObject);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetAttributes']/*" />
		public ImGearPDEImageAttrs GetAttributes()
		{
			var attrs = new ImGearPDEImageAttrs();
			try
			{
				// attrs is marshalled [In, Out], so the native side fills the managed object in
				// place. If the call throws, the freshly constructed, unfilled attrs is still
				// returned.
				CPDEImage_GetAttrs(_nativeObject, attrs);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return attrs;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetFilterArray']/*" />
		public ImGearPDEFilterArray GetFilterArray()
		{
			ImGearPDEFilterArray filterArray = null;
			try
			{
				// The first call, with no target, yields an integer that constructs the
				// ImGearPDEFilterArray; the second call passes that array's native object to be
				// filled.
				filterArray = new ImGearPDEFilterArray(CPDEImage_GetFilterArray(_nativeObject, IntPtr.Zero));
				int r = CPDEImage_GetFilterArray(_nativeObject, filterArray._nativeObject);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return filterArray;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetData']/*" />
		public byte[] GetData()
		{
			byte[] data = null;
			try
			{
				// The buffer length comes from the native data length and the bytes are copied in
				// from offset 0, so a length of zero gives an empty array.
				data = new byte[CPDEImage_GetDataLen(_nativeObject)];
				CPDEImage_GetData(_nativeObject, 0, data);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return data;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='SetData']/*" />
		public void SetData(ImGearPDEImageDataFlags options, byte[] data)
		{
			try
			{
				// The length passed is always data.Length, so a null array throws before the
				// native call and ends in NotifyException.
				CPDEImage_SetData(_nativeObject, options, data, data.Length);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetDecodeArray']/*" />
		public int[] GetDecodeArray()
		{
			int[] decodeArray = null;
			try
			{
				// A first call with a null buffer and length 0 returns the element count; the
				// second call fills an array of exactly that size.
				decodeArray = new int[CPDEImage_GetDecodeArray(_nativeObject, null, 0)];
				int r = CPDEImage_GetDecodeArray(_nativeObject, decodeArray, decodeArray.Length);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return decodeArray;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='SetDecodeArray']/*" />
		public void SetDecodeArray(int[] decodeArray)
		{
			try
			{
				CPDEImage_SetDecodeArray(_nativeObject, decodeArray, decodeArray.Length);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetMatteArray']/*" />
		public int[] GetMatteArray()
		{
			int[] matteArray = null;
			try
			{
				// Same two-step pattern as GetDecodeArray: count first, then fill.
				matteArray = new int[CPDEImage_GetMatteArray(_nativeObject, null, 0)];
				CPDEImage_GetMatteArray(_nativeObject, matteArray, matteArray.Length);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return matteArray;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='SetMatteArray']/*" />
		public void SetMatteArray(int[] matteArray)
		{
			try
			{
				CPDEImage_SetMatteArray(_nativeObject, matteArray, matteArray.Length);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetSoftMask']/*" />
		public ImGearPDEImage GetSoftMask()
		{
			ImGearPDEImage softMask = null;
			try
			{
				// The returned handle is wrapped through the internal constructor, giving a new
				// ImGearPDEImage on every call.
				softMask = new ImGearPDEImage(CPDEImage_GetSoftMask(_nativeObject));
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return softMask;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='SetSoftMask']/*" />
		public void SetSoftMask(ImGearPDEImage softMask)
		{
			try
			{
				// softMask is dereferenced for its handle, so a null argument throws before
				// reaching native code.
				CPDEImage_SetSoftMask(_nativeObject, softMask._nativeObject);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetDataStream']/*" />
		public ImGearPDFStream GetDataStream(ImGearPDEImageDataFlags options)
		{
			ImGearPDFStream dataStream = null;
			try
			{
				// Whatever stream handle the native call returns for the given options is wrapped
				// in a new ImGearPDFStream.
				dataStream = new ImGearPDFStream(CPDEImage_GetDataStream(_nativeObject, options));
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return dataStream;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='SetDataStream']/*" />
		public void SetDataStream(ImGearPDEImageDataFlags options, ImGearPDEFilterArray filters, ImGearPDFStream dataStream)
		{
			try
			{
				// Unlike the constructors, this method does not turn null filters or a null stream
				// into IntPtr.Zero; both are dereferenced directly.
				CPDEImage_SetDataStream(_nativeObject, options, filters._nativeObject, dataStream._nativeObject);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetColorMask()']/*" />
		public int[] GetColorMask()
		{
			int[] mask = null;
			try
			{
				int len = 0;
				// The count comes back through the ref argument. A first call with a null buffer
				// sets len, and the second call fills mask and may update len again.
				CPDEImage_GetColorMask(_nativeObject, null, ref len);
				mask = new int[len];
				CPDEImage_GetColorMask(_nativeObject, mask, ref len);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return mask;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='SetColorMask()']/*" />
		public void SetColorMask(int[] mask)
		{
			try
			{
				CPDEImage_SetColorMask(_nativeObject, mask, mask.Length);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='GetDictionary']/*" />
		public ImGearPDFBasDict GetDictionary()
		{
			ImGearPDFBasDict d = null;
			try
			{
				// The element's underlying object handle is wrapped as an ImGearPDFBasDict.
				d = new ImGearPDFBasDict(CPDEImage_GetCosObj(_nativeObject));
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return d;
		}

		internal ImGearPDFBasStream GetExplicitMaskStream()
		{
			try
			{
				// Returns null only when an exception reaches the catch block.
				return new ImGearPDFBasStream(CPDEImage_GetExplicitMaskStream(_nativeObject));
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return null;
		}

		/// <include file='..\..\..\..\Doc\ImGearPdf.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='ToBitmap']/*" />
		public ImGearPage ToBitmap()
		{
			// Decodes the image's stored stream through the file-format loader, rather than
			// rebuilding the pixels the way ToImGearPage does.
			return ExtractBitmap();
		}

		internal ImGearPage ExtractBitmap()
		{
			ImGearPage bitmap = null;
			// Declared outside the try so the finally block can release it; if the native call
			// throws, IntPtr.Zero is what gets passed to the delete.
			IntPtr pExtractionData = IntPtr.Zero;
			try
			{
				IntPtr pData;
				int dataLen;

				// EncodedStream
				pExtractionData = CPDEImage_GetExtractionData(_nativeObject, out pData, out dataLen);
				// A zero length or a null pointer leaves bitmap null, and the method returns null
				// without raising.
				if (dataLen > 0)
				{
					if (pData != IntPtr.Zero)
					{
						unsafe
						{
							// The stream reads the native buffer in place without copying, so
							// loading must finish inside this block, before finally releases the
							// extraction data.
							using (var stream = new UnmanagedMemoryStream((byte*)pData.ToPointer(), dataLen))
							{
								bitmap = ImGearFileFormats.ManagedLoad(stream);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			finally
			{
				// Runs on success, on empty data and after exceptions, so the extraction data is
				// released on every path.
				CPDEImage_DeleteExtractionData(pExtractionData);
			}
			return bitmap;
		}

		/// <include file='..\..\..\..\Doc\ImGearPdf.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='ToImGearPage']/Overload[@name='00']/*" />
		public ImGearPage ToImGearPage()
		{
			// Uses a freshly constructed ImGearRGBQuad as the paint color for image masks.
			return ToImGearPage(new ImGearRGBQuad());
		}

		/// <include file='..\..\..\..\Doc\ImGearPdf.xdoc' path="//PublicMembers/Type[@name='ImGearPDEImage']/Method[@name='ToImGearPage']/Overload[@name='01']/*" />
		public ImGearPage ToImGearPage(ImGearRGBQuad maskColor)
		{
			var attrs = GetAttributes();
			var imageMask = (attrs.Flags & ImGearPDEImageAttrFlags.MASK) != 0;
			// Image masks skip the color space: they count as one component and are painted with
			// maskColor.
			var colorSpace = imageMask ? null : GetColorSpace();
			int[] decode = null;
			// Decode values are passed on only when the DECODE flag is set. Otherwise FromData
			// keeps its defaults of 1 for set bits and 0 for clear bits.
			if((attrs.Flags & ImGearPDEImageAttrFlags.DECODE) > 0)
			{
				decode = attrs.Decode;
			}
			GetFilterArray();
			byte[] ctable = null;
			if(colorSpace != null)
			{
				// For indexed color spaces the lookup table becomes the palette that FromData
				// fills.
				if(colorSpace.Name.String == "Indexed")
				{
					ctable = colorSpace.GetCTable();
					// The Lab table is treated as four bytes per entry. It is loaded as a one-row
					// BGRA page, one pixel per entry, converted to RGB by the raster processor,
					// and read back as three bytes per entry.
					if (colorSpace.BaseName.String == "Lab")
					{
						var tmp1 = new ImGearRasterPage(ctable.Length / 4, 1,
							new ImGearColorSpace(ImGearColorSpaceIDs.BGRA), new[] { 8, 8, 8, 8 }, true);
						var rr = tmp1.DIB.GetRaster(0);
						Array.Copy(ctable, 0, rr.Content, rr.Offset, ctable.Length / 4 * 4);
						ImGearRasterProcessing.ConvertColorSpace(tmp1, new ImGearColorSpace(
							ImGearColorSpaceIDs.RGB));
						// For example, a 1024-byte table of 256 entries becomes 768 bytes of
						// triples, the three-bytes-per-entry layout that FromData reads.
						byte[] newCtable = new byte[ctable.Length / 4 * 3];
						var rr1 = tmp1.DIB.GetRaster(0);
						Array.Copy((byte[])rr1.Content, rr1.Offset, newCtable, 0, newCtable.Length);
						ctable = newCtable;
					}
				}
			}
			var data = GetData();
			// For example, an RGB space gives 3, and at 8 bits per component FromData computes
			// bitsTotal 24.
			int colors = (colorSpace != null) ? colorSpace.ColorComponents : 1;
			var baseColors = colors;
			if (colorSpace != null)
			{
				if(colorSpace.Name.String == "Indexed")
				{
					// For Indexed spaces baseColors counts the base space's components, while
					// colors keeps the index space's own count.
					baseColors = colorSpace.BaseColorComponents;
				}
			}
			var imPage = FromData(attrs.Width, attrs.Height, colors, baseColors, 
				attrs.BitsPerComponent, data, ctable, decode, imageMask, maskColor);
			// Disposes the wrapper GetColorSpace created for this call; the page has already been
			// built from copied values.
			if (colorSpace != null) colorSpace.Dispose();
			return imPage;
		}

		/// <summary>
		/// Builds a raster page from raw samples. The total bits per pixel pick the channel layout,
		/// then rows are unpacked one at a time from data, each starting at a byte boundary.
		/// </summary>
		internal static ImGearPage FromData(int width, int height, int components, int cspaceComponents, int bitsPerComponent, byte[] data, byte[] ctable, int[] decode, bool imageMask, ImGearRGBQuad maskColor)
		{
			ImGearPage imPage = null;
			// For example, 3 components at 8 bits give 24, and 1 component at 4 bits gives 4.
			var bitsTotal = components * bitsPerComponent;
			ImGearRGBQuad[] palette = null;
			var cspace = new ImGearColorSpace(ImGearColorSpaceIDs.INVALID);
			int[] imTypes = null;
			if (imageMask)
			{
				// Mask pages get four 8-bit channels; the loop below writes maskColor into the
				// first three and 0 or 255 into the fourth.
				imTypes = new int[4];
				imTypes[0] = imTypes[1] = imTypes[2] = imTypes[3] = 8;
				cspace = new ImGearColorSpace(ImGearColorSpaceIDs.BINARY);
			}
			else
			{
				// Totals up to 8 become a single channel (palette or gray), and 9 to 16 depend on
				// the component count. 24 and 32 become 8-bit RGB and BGRA; any other total leaves
				// imTypes null and the color space INVALID.
				switch (bitsTotal)
				{
					case 1:
					case 2:
					case 4:
					case 8:
						imTypes = new int[1];
						imTypes[0] = bitsTotal;
						if (ctable != null)
						{
							cspace = new ImGearColorSpace(ImGearColorSpaceIDs.PALETTE);
							// One palette slot per possible index, e.g. 4 bits gives 1 << 4 = 16
							// entries.
							palette = new ImGearRGBQuad[1 << bitsTotal];
						}
						else
							cspace = new ImGearColorSpace(ImGearColorSpaceIDs.GRAY);
						break;
					case 9:
					case 10:
					case 11:
					case 12:
					case 13:
					case 14:
					case 15:
					case 16:
						// One component keeps its full depth as gray. Three or four components get
						// 4-bit channels. Other counts leave imTypes null.
						if (components == 1)
						{
							imTypes = new int[1];
							imTypes[0] = bitsTotal;
							cspace = new ImGearColorSpace(ImGearColorSpaceIDs.GRAY);
						}
						else if (components == 3)
						{
							imTypes = new int[3];
							imTypes[0] = imTypes[1] = imTypes[2] = 4;
							cspace = new ImGearColorSpace(ImGearColorSpaceIDs.RGB);
						}
						else if (components == 4)
						{
							imTypes = new int[4];
							imTypes[0] = imTypes[1] = imTypes[2] = imTypes[3] = 4;
							cspace = new ImGearColorSpace(ImGearColorSpaceIDs.BGRA);
						}
						break;
					case 24:
						imTypes = new int[3];
						imTypes[0] = imTypes[1] = imTypes[2] = 8;
						cspace = new ImGearColorSpace(ImGearColorSpaceIDs.RGB);
						break;
					case 32:
						imTypes = new int[4];
						imTypes[0] =
							imTypes[1] =
							imTypes[2] =
							imTypes[3] = 8;
						cspace = new ImGearColorSpace(ImGearColorSpaceIDs.BGRA);
						break;
				}
			}
			imPage = new ImGearRasterPage(width, height, cspace, imTypes, true);
			imPage.DIB.Palette = palette;
			if (imPage.DIB.Palette != null)
			{
				// Only as many entries as both sources hold are filled, e.g. a 48-byte table for
				// an 8-bit index fills 16 of the 256 slots and leaves the rest as constructed.
				var paletteEntries = Math.Min(ctable.Length / 3, palette.Length);
				for (var i = 0; i < paletteEntries; i++)
				{
					imPage.DIB.Palette[i].Red = ctable[i * 3];
					imPage.DIB.Palette[i].Green = ctable[i * 3 + 1];
					imPage.DIB.Palette[i].Blue = ctable[i * 3 + 2];
				}
			}
			var pos = 0;
			int rowBytes = 0;
			if(imageMask)
			{
				// Masks are packed one bit per pixel whatever the page depth, e.g. width 10 needs
				// (10 + 7) / 8 = 2 bytes per row.
				rowBytes = (imPage.DIB.Width + 7) / 8;
			}
			else
			{
				// Rounds up to whole bytes, e.g. width 10 at 24 bits gives (240 + 7) / 8 = 30
				// bytes.
				rowBytes = (imPage.DIB.Width * imPage.DIB.BitDepth + 7) / 8;
			}

			int setBit1 = 1;
			int setBit0 = 0;
			if(decode != null)
			{
				// Index 1 is the value for a set bit and index 0 for a clear bit, each rounded
				// with ImGearPDF.FixedRoundToInt.
				setBit1 = ImGearPDF.FixedRoundToInt(decode[1]);
				setBit0 = ImGearPDF.FixedRoundToInt(decode[0]);
			}
			// Largest channel value, e.g. 8 bits per channel gives 255; used to invert samples
			// when decode is reversed.
			var maxVal = (int)(Math.Pow(2, imPage.DIB.BitsPerChannel) - 1);

			int bitcount = 0;
			// Left true, so the padding step after each mask row moves bitcount to the next byte.
			bool noByteAdvance = true;
			for (var i = 0; i < imPage.DIB.Height; i++)
			{
				var rr = imPage.DIB.GetRaster(i);
				if(imageMask)
				{
					// Stops once the next row would read past data, e.g. bitcount 16 and width 10
					// need (16 + 10 + 7) / 8 = 4 bytes. Rows not reached keep their initial
					// content.
					if ((bitcount + imPage.DIB.Width + 7) / 8 > data.Length)
						break;
					ImGearPixel pel = new ImGearPixel(imPage.DIB.ChannelCount, imPage.DIB.BitsPerChannel);
					pel[0] = maskColor.Red;
					pel[1] = maskColor.Green;
					pel[2] = maskColor.Blue;
					for(var j = 0; j < imPage.DIB.Width; j++)
					{
						var bytePos = bitcount / 8;
						// Bits are read from the most significant end, e.g. bitcount 10 reads byte
						// 1 with bit2use 2^(7 - 2) = 32.
						int bit2use=(int)Math.Pow(2, (7-bitcount % 8));
						pel[3] = (data[bytePos] & bit2use) > 0 ? setBit1 : setBit0;
						// A nonzero decoded value sets the fourth channel to 0, and a zero value
						// sets it to 255. With the default decode, a clear bit gets 255 and a set
						// bit gets 0.
						if (pel[3] != 0)
							pel[3] = 0;
						else
							pel[3] = 255;
						imPage.DIB.UpdatePixelFrom(j, i, pel);
						bitcount++;
					}
					// Pads to the next byte so each row starts on a byte boundary, e.g. width 10
					// leaves bitcount 10, which becomes 16.
					if (bitcount % 8 != 0 & noByteAdvance)
						bitcount += 8 - (bitcount % 8);
				}
				else
				{
					// Rows that would run past the end of data stop the loop, leaving the rest of
					// the page unfilled.
					if (pos + rowBytes > data.Length)
						break;

					switch (imPage.DIB.BitDepth)
					{
						case 1:
							var pa = new ImGearPixelArray(imPage.DIB.Width, imPage.DIB.ChannelCount, imPage.DIB.BitsPerChannel);
							for (var j = 0; j < imPage.DIB.Width; j++)
							{
								var bytePos = j / 8;
								int bit2use = (int)Math.Pow(2, (7 - j % 8));
								// Each bit is mapped through setBit1 or setBit0, so a decode array
								// can invert 1-bit images.
								pa[j, 0] = ((data[pos + bytePos] & bit2use) > 0) ? setBit1 : setBit0;
							}
							imPage.DIB.UpdateRowFrom(0, i, pa);
							break;

						case 2:
							int[] onebytemasks = new int[4];
							int[] onebytemoves = new int[4];

							// Builds masks 0x03, 0x0C, 0x30, 0xC0 with shifts 0, 2, 4, 6, one pair
							// per two-bit field in a byte.
							int onebytemask = (int)0x3;
							int onebytemove = 0;
							for (int j = 0; j < 4; j++)
							{
								onebytemasks[j] = onebytemask;
								onebytemoves[j] = onebytemove;
								onebytemask <<= 2;
								onebytemove += 2;
							}
							int newval;
							int pos2;
							int onebytemaskidx;

							for (int j = 0; j < imPage.DIB.Width; j++)
							{
								pos2 = j / 4;
								// The first pixel takes the highest field, e.g. byte 0xB4 yields
								// 2, 3, 1, 0 for pixels 0 to 3.
								onebytemaskidx = 3 - j % 4;
								newval = data[pos + pos2] & onebytemasks[onebytemaskidx];
								newval >>= onebytemoves[onebytemaskidx];

								((byte[])rr.Content)[rr.Offset + j] = (byte)newval;
							}
							break;
						case 4:
							for (var j = 0; j < imPage.DIB.Width; j++)
							{
								// Even pixels take the high nibble, e.g. 0xA7 gives 0xA then 0x7.
								if ((j % 2) == 0)
									((byte[])rr.Content)[rr.Offset + j] = (byte)((data[pos + j / 2] & 0xf0) >> 4);
								else
									((byte[])rr.Content)[rr.Offset + j] = (byte)((data[pos + j / 2] & 0xf));
							}
							break;
						default:
							// Four-bit channels are stored in the high nibble of each destination
							// byte, e.g. 0xA7 becomes 0xA0 and 0x70.
							if(imPage.DIB.ChannelDepths[0] == 4)
							{
								for(var j = 0; j < imPage.DIB.Width * imPage.DIB.ChannelCount; j++)
								{
									if((j % 2) == 0)
										((byte[])rr.Content)[rr.Offset + j] = (byte)(data[pos + j/2] & 0xf0);
									else
										((byte[])rr.Content)[rr.Offset + j] = (byte)((data[pos + j/2] & 0xf) << 4);
								}
							}
							else if(imPage.DIB.ChannelDepths[0] == 16)
							{
								rr = imPage.DIB.GetRaster(i);
								// Samples are read big-endian, e.g. bytes 0x12, 0x34 become
								// 0x1234.
								for(var j = 0; j < imPage.DIB.Width; j++)
								{
									((Int16[])rr.Content)[rr.Offset + j] =
										(Int16)((data[pos + j * 2] << 8) | data[pos + j * 2 + 1]);
								}
							}
							else
							{
								rr = imPage.DIB.GetRaster(i);
								// A decode whose clear-bit value exceeds its set-bit value inverts
								// each byte, e.g. at 8 bits a sample of 200 becomes 255 - 200 =
								// 55.
								if (decode != null && setBit0 > setBit1)
								{
									for (var j = 0; j < imPage.DIB.Width * imPage.DIB.ChannelCount; j++)
									{
										((byte[])(rr.Content))[rr.Offset + j] = (byte)(maxVal - data[pos + j]); 
									}
								}
								else
								{
									// Samples already match the page layout byte for byte, so the
									// whole row is copied directly.
									Array.Copy(data, pos, (byte[])rr.Content, rr.Offset, rowBytes);
								}
							}
							break;
					}
					// Advances by the padded row length, so every non-mask row starts on a byte
					// boundary in data.
					pos += rowBytes;
				}
			}
			return imPage;
		}
		#endregion
	}
}
