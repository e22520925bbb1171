/*
 * Wraps a native PDF path element: it either adopts an existing handle or creates a new one, reads
 * and sets the paint operation, appends segments, and reads or replaces the raw segment data as an
 * int array. The native side counts that data in bytes, so both data methods convert between byte
 * lengths and int counts at four bytes per int. Failures go to NotifyException and the member
 * returns its default.
 */
using System;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
	/// <include file='..\..\..\..\Doc\ImGearPdf.xdoc' path="//PublicMembers/Type[@name='ImGearPDEPath']/*" />
	public sealed class ImGearPDEPath : ImGearPDEElement
	{
		// imports

		[DllImport("igPDF25nu.dll")] private static extern ImGearPDEPathOpFlags CPDEPath_GetPaintOp(IntPtr pdePath);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEPath_SetPaintOp(IntPtr pdePath, ImGearPDEPathOpFlags paintOp);
		[DllImport("igPDF25nu.dll")] private static extern IntPtr CPDEPath_Create();
		[DllImport("igPDF25nu.dll")] private static extern void CPDEPath_AddSegment (IntPtr pdePath, ImGearPDEPathElementType segmentType, int point1X, int point1Y, int point2X, int point2Y, int point3X, int point3Y);
		[DllImport("igPDF25nu.dll")] private static extern int CPDEPath_GetData(IntPtr pdePath, [MarshalAs(UnmanagedType.LPArray)] int[] pData, int dataLen);
		[DllImport("igPDF25nu.dll")] private static extern void CPDEPath_SetData(IntPtr pdePath, [MarshalAs(UnmanagedType.LPArray)] int[] pData, int dataLen);


		// constructors

		internal ImGearPDEPath(IntPtr nativeObject)
		{
			// Adopts an existing native path handle without creating a new one.
			_nativeObject = nativeObject;
		}

		/// <include file='..\..\..\..\Doc\ImGearPdf.xdoc' path="//PublicMembers/Type[@name='ImGearPDEPath']/Constructor[@name='00']/*" />
		public ImGearPDEPath()
		{
			try
			{
				// Creates an empty native path; segments are added afterwards with AddSegment.
				_nativeObject = CPDEPath_Create();
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		// properties

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEPath']/Property[@name='PaintOp']/*" />
		public ImGearPDEPathOpFlags PaintOp
		{
			get
			{
				// INVISIBLE is returned if the native call fails.
				var op = ImGearPDEPathOpFlags.INVISIBLE;
				try
				{
					op = CPDEPath_GetPaintOp(_nativeObject);
				}
				catch (Exception ex)
				{
					NotifyException(ex);
				}
				return op;
			}
			set
			{
				try
				{
					CPDEPath_SetPaintOp(_nativeObject, value);
				}
				catch (Exception ex)
				{
					NotifyException(ex);
				}

			}
		}

		// methods

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEPath']/Method[@name='AddSegment(ImGearPdf~ImGearPdfPathElementType,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32,System.Int32)']/*" />
		public void AddSegment(ImGearPDEPathElementType segmentType, int point1X, int point1Y, int point2X, int point2Y, int point3X, int point3Y)
		{
			try
			{
				// All three points are always passed; the segment type determines how the native
				// side uses them.
				CPDEPath_AddSegment(_nativeObject, segmentType, point1X, point1Y, point2X, point2Y, point3X, point3Y);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEPath']/Method[@name='GetData']/*" />
		public int[] GetData()
		{
			int[] data = null;
			try
			{
				// A call with a null buffer returns the data size in bytes. Dividing by 4 gives
				// the int count: for example, 48 bytes become 12 ints, and then the second call
				// fills them.
				var pdfArrayLen = CPDEPath_GetData(_nativeObject, null, 0);
				data = new int[pdfArrayLen / 4];
				CPDEPath_GetData(_nativeObject, data, pdfArrayLen);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
			return data;
		}

		/// <include file='..\..\..\..\Doc\ImGearPDF.xdoc' path="//PublicMembers/Type[@name='ImGearPDEPath']/Method[@name='SetData']/*" />
		public void SetData(int[] data)
		{
			try
			{
				// The length is given in bytes: for example, 12 ints give 48. data must not be
				// null.
				CPDEPath_SetData(_nativeObject, data, data.Length * 4);
			}
			catch (Exception ex)
			{
				NotifyException(ex);
			}
		}

	}
}
