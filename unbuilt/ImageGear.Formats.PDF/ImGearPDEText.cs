/*
 * Wraps a native PDE text element whose handle is kept in S. It exposes the element's runs,
 * characters, fonts, matrices, graphic and text states, opacities and text items through
 * igPDF25nu.dll. Most queries take an ImGearPDETextFlags value plus an index and pass both through
 * unchanged, while the Run* members address a run by index alone. Strings leave in three forms:
 * one byte per char for ReplaceChars, a UTF-16LE buffer for the first Add overload, and an
 * ANSI-marshalled string for the second. Each native call sits in a try whose exception is
 * converted by ImGearPDE.ConvertException and rethrown.
 */
using System;
using System.Text;

namespace ImageGear.Formats.PDF {
	public sealed class ImGearPDEText : ImGearPDEElement {
		/// <summary>
		/// Only wraps an existing handle; no native object is created.
		/// </summary>
		internal ImGearPDEText(IntPtr handle) {
			this.S = handle;
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_Create")]
		private static extern IntPtr CPDEText_Create();
		/// <summary>
		/// Allocates a new native text object and stores its handle in S; a failure surfaces as the
		/// converted exception and leaves no object.
		/// </summary>
		public ImGearPDEText() {
			try {
				this.S = CPDEText_Create();
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_GetRunsCount")]
		private static extern int CPDEText_GetRunsCount(IntPtr self);
		/// <summary>
		/// Returned straight from the native count call for S; the initial 0 is replaced or an
		/// exception is thrown instead.
		/// </summary>
		public int RunsCount {
			get {
				int ret = 0;
				try {
					ret = CPDEText_GetRunsCount(this.S);
				}
				catch (Exception ex) {
					throw ImGearPDE.ConvertException(ex);
				}
				return ret;
			}
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_GetCharCount")]
		private static extern int CPDEText_GetCharCount(IntPtr self);
		/// <summary>
		/// Like RunsCount, this is the native value for the whole element, not for one run.
		/// </summary>
		public int CharCount {
			get {
				int ret = 0;
				try {
					ret = CPDEText_GetCharCount(this.S);
				}
				catch (Exception ex) {
					throw ImGearPDE.ConvertException(ex);
				}
				return ret;
			}
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_ReplaceChars")]
		private static extern void CPDEText_ReplaceChars(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]
			byte[] text, int count);
		/// <summary>
		/// Each UTF-16 unit of text is cast to byte, keeping only its low 8 bits, so "Ab" becomes
		/// {0x41, 0x62, 0}. The count passed is text.Length, here 2, and excludes the trailing
		/// zero.
		/// </summary>
		public void ReplaceChars(ImGearPDETextFlags options, int index,
			string text)
		{
		    try {
				// A null text fails here inside the try and is returned through ConvertException.
				byte[] b = new byte[text.Length + 1];
				for (int i = 0; i < text.Length; i++) {
					b[i] = (byte)text[i];
				}
				b[text.Length] = 0;
				CPDEText_ReplaceChars(this.S, options, index, b, text.Length);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_GetFont")]
		private static extern IntPtr CPDEText_GetFont(IntPtr self, ImGearPDETextFlags options, int index);
		/// <summary>
		/// Each call wraps the returned handle in a new ImGearPDEFont, with no test for
		/// IntPtr.Zero.
		/// </summary>
		public ImGearPDEFont GetFont(ImGearPDETextFlags options, int index) {
			ImGearPDEFont font = null;
			try {
				font = new ImGearPDEFont(CPDEText_GetFont(this.S, options, index));
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return font;
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_GetText")]
		private static extern int CPDEText_GetText(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]
			byte[] text, int count);
		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_GetTextUnicode")]
		private static extern int CPDEText_GetTextUnicode(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
			StringBuilder text, int count);
		/// <summary>
		/// Reads text in two passes. The first call, with a null buffer and count 0, returns the
		/// length needed. That length sets the StringBuilder capacity, and the second call fills
		/// the builder as a wide string.
		/// </summary>
		public string GetText(ImGearPDETextFlags options, int index)
		{
			StringBuilder text = new StringBuilder();
		    try {
		        int needLen = CPDEText_GetTextUnicode(S, options, index, null, 0);
				// A negative length would make the Capacity setter throw, and that exception is
				// converted like a native failure.
				text.Capacity = needLen;
				int count = CPDEText_GetTextUnicode(S, options, index, text, needLen);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return text.ToString();
		}

		/// <summary>
		/// Uses the same two-pass pattern as GetText but with the byte export, and sizes the array
		/// exactly to needLen. A length of 5 gives a 5-byte array, and 0 gives an empty one.
		/// </summary>
		internal byte[] GetBytes(ImGearPDETextFlags options, int index) {
			byte[] b = null;
			try {
				int needLen = CPDEText_GetText(this.S, options, index, null, 0);
				b = new byte[needLen];
				CPDEText_GetText(this.S, options, index, b, needLen);
			} catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return b;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_GetTextMatrix")]
		private static extern void CPDEText_GetTextMatrix(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDFFixedMatrix matrix);
		/// <summary>
		/// The matrix is created here and marshalled in and out, so the native call writes into it
		/// and this same object is returned; GetAdvance, GetBBox, GetQuad, GetState and
		/// GetStrokeMatrix follow this pattern.
		/// </summary>
		public ImGearPDFFixedMatrix GetMatrix(ImGearPDETextFlags options, int index) {
			ImGearPDFFixedMatrix matrix = new ImGearPDFFixedMatrix();
			try {
				CPDEText_GetTextMatrix(this.S, options, index, matrix);
			} catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return matrix;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_RunSetMatrix")]
		private static extern void CPDEText_RunSetMatrix(IntPtr self, int index,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStruct)]
			ImGearPDFFixedMatrix matrix);
		/// <summary>
		/// The matrix is marshalled as a pointer to its fields, so the native side reads the values
		/// set by the caller.
		/// </summary>
		public void RunSetMatrix(int index,
			ImGearPDFFixedMatrix matrix)
		{
		    try {
		        CPDEText_RunSetMatrix(this.S, index, matrix);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_RunSetFont")]
		private static extern void CPDEText_RunSetFont(IntPtr self, int index, IntPtr font);
		/// <summary>
		/// A null font fails on font.S inside the try and is reported through ConvertException.
		/// </summary>
		public void RunSetFont(int index, ImGearPDEFont font) {
		    try {
		        CPDEText_RunSetFont(this.S, index, font.S);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_RunGetCharOffset")]
		private static extern int CPDEText_RunGetCharOffset(IntPtr self, int index);
		/// <summary>
		/// Run index goes to the native call as given; the returned offset is passed back
		/// unchanged.
		/// </summary>
		public int RunGetCharOffset(int index) {
			int ret = 0;
		    try {
		        ret = CPDEText_RunGetCharOffset(this.S, index);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return ret;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_RunGetCharCount")]
		private static extern int CPDEText_RunGetCharCount(IntPtr self, int index);
		/// <summary>
		/// Run index goes to the native call as given; the returned count is passed back unchanged.
		/// </summary>
		public int RunGetCharCount(int index) {
			int ret = 0;
			try {
				ret = CPDEText_RunGetCharCount(this.S, index);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return ret;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_AddEncoded")]
		private static extern int CPDEText_AddEncoded(IntPtr self, ImGearPDETextFlags options, int index,
			byte[] text, IntPtr font, 
			[System.Runtime.InteropServices.In]
			ImGearPDGraphicState graphicsState, 
			[System.Runtime.InteropServices.In]
			ImGearPDETextState textState, 
			[System.Runtime.InteropServices.In]
			ImGearPDFFixedMatrix textMatrix);
		/// <summary>
		/// Adds text encoded as UTF-16 little-endian, followed by a two-byte zero terminator.
		/// </summary>
		public void Add(ImGearPDETextFlags options, int index, 
			string text, ImGearPDEFont font,
			ImGearPDEGraphicState graphicsState, 
			ImGearPDETextState textState, 
			ImGearPDFFixedMatrix textMatrix) {
		    try {
		        // Each call uses a new UnicodeEncoding, which writes UTF-16 little-endian without
		        // a byte order mark when encoding a string.
		        UnicodeEncoding uEncoding = new UnicodeEncoding();
				// The byte count is twice the number of UTF-16 units, so "ab" gives 4 bytes and
				// the buffer is 6 bytes long.
				int nLen = uEncoding.GetByteCount(text);
				byte[] b = new byte[nLen + 2];
				// GetBytes writes exactly nLen bytes from offset 0, leaving the last two slots for
				// the terminator.
				uEncoding.GetBytes(text, 0, text.Length, b, 0);
				b[nLen] = 0;
				b[nLen + 1] = 0;
				// No length is sent with the buffer, only the terminated bytes. graphicsState.S
				// supplies the ImGearPDGraphicState value the import expects, while textState and
				// textMatrix are marshalled directly as input only.
				CPDEText_AddEncoded(this.S, options, index, b, font.S, graphicsState.S, textState, textMatrix);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_Add")]
		private static extern int CPDEText_Add(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
			string text, int count, 
			IntPtr font, 
			[System.Runtime.InteropServices.In]
			ImGearPDGraphicState graphicsState, 
			[System.Runtime.InteropServices.In]
			ImGearPDETextState textState, 
			[System.Runtime.InteropServices.In]
			ImGearPDFFixedMatrix textMatrix, 
			[System.Runtime.InteropServices.In]
			ImGearPDFFixedMatrix strokeMatrix);
		/// <summary>
		/// Unlike the other Add, this overload marshals text as an ANSI string and sends a stroke
		/// matrix along with the text matrix.
		/// </summary>
		public void Add(ImGearPDETextFlags options, int index, 
			string text, ImGearPDEFont font,
			ImGearPDEGraphicState graphicsState, 
			ImGearPDETextState textState, 
			ImGearPDFFixedMatrix textMatrix, 
			ImGearPDFFixedMatrix strokeMatrix) {
		    try {
		        // count is text.Length, measured in UTF-16 units of the managed string, so "abc"
		        // passes 3.
		        CPDEText_Add(this.S, options, index, text, text.Length, font.S, graphicsState.S, textState, textMatrix, strokeMatrix);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_GetAdvance")]
		private static extern void CPDEText_GetAdvance(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDFFixedPoint advance);
		/// <summary>
		/// The point is filled by the native call and returned as the same object.
		/// </summary>
		public ImGearPDFFixedPoint GetAdvance(ImGearPDETextFlags options, int index) {
			ImGearPDFFixedPoint point = new ImGearPDFFixedPoint();
			try {
				CPDEText_GetAdvance(this.S, options, index, point);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return point;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_GetBBox")]
		private static extern void CPDEText_GetBBox(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDFFixedRect box);
		/// <summary>
		/// The rectangle is allocated here and written by the native call.
		/// </summary>
		public ImGearPDFFixedRect GetBBox(ImGearPDETextFlags options, int index) {
			ImGearPDFFixedRect rect = new ImGearPDFFixedRect();
			try {
				CPDEText_GetBBox(this.S, options, index, rect);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return rect;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_GetGState")]
		private static extern void CPDEText_GetGState(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDGraphicState graphicsState);
		/// <summary>
		/// The native call fills a raw ImGearPDGraphicState, which is then wrapped in a new
		/// ImGearPDEGraphicState. If the call throws, no wrapper is built and the converted
		/// exception propagates.
		/// </summary>
		public ImGearPDEGraphicState GetGState(ImGearPDETextFlags options, int index) {
			ImGearPDEGraphicState state = null;
			try {
				ImGearPDGraphicState gstate = new ImGearPDGraphicState();
				CPDEText_GetGState(this.S, options, index, gstate);
				state = new ImGearPDEGraphicState(gstate);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return state;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_GetByteCount")]
		private static extern int CPDEText_GetByteCount(IntPtr self, ImGearPDETextFlags options, int index);
		/// <summary>
		/// Returns the native byte count for the selected part; GetBytes sizes its array from the
		/// same kind of length query.
		/// </summary>
		public int GetByteCount(ImGearPDETextFlags options, int index) {
			int ret = 0;
			try {
				ret = CPDEText_GetByteCount(this.S, options, index);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return ret;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_GetQuad")]
		private static extern void CPDEText_GetQuad(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDFFixedQuad quad);
		/// <summary>
		/// The quad is allocated here and filled by the native call.
		/// </summary>
		public ImGearPDFFixedQuad GetQuad(ImGearPDETextFlags options, int index) {
			ImGearPDFFixedQuad quad = new ImGearPDFFixedQuad();
			try {
				CPDEText_GetQuad(this.S, options, index, quad);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return quad;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_GetRunForChar")]
		private static extern int CPDEText_GetRunForChar(IntPtr self, int characterIndex);
		/// <summary>
		/// Maps a character index to a run index by asking the native side; the result is returned
		/// without range checks.
		/// </summary>
		public int GetRunForChar(int characterIndex) {
			int ret = 0;
			try {
				ret = CPDEText_GetRunForChar(this.S, characterIndex);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return ret;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_GetTextState")]
		private static extern void CPDEText_GetTextState(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDETextState state);
		/// <summary>
		/// The text state is allocated here and filled in place by the native call.
		/// </summary>
		public ImGearPDETextState GetState(ImGearPDETextFlags options, int index)
		{
			ImGearPDETextState textState = new ImGearPDETextState();
		    try {
		        CPDEText_GetTextState(this.S, options, index, textState);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return textState;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_GetStrokeMatrix")]
		private static extern void CPDEText_GetStrokeMatrix(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDFFixedMatrix matrix);
		/// <summary>
		/// The stroke matrix is allocated here and filled in place by the native call.
		/// </summary>
		public ImGearPDFFixedMatrix GetStrokeMatrix(ImGearPDETextFlags options, int index) {
			ImGearPDFFixedMatrix mtrxStroke = new ImGearPDFFixedMatrix();
			try {
				CPDEText_GetStrokeMatrix(this.S, options, index, mtrxStroke);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return mtrxStroke;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_IsAtPoint")]
		private static extern bool CPDEText_IsAtPoint(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.In]
			ImGearPDFFixedPoint point);
		/// <summary>
		/// The point is marshalled as input only, so any change made on the native side is not
		/// copied back.
		/// </summary>
		public bool IsAtPoint(ImGearPDETextFlags options, int index, ImGearPDFFixedPoint point) {
			bool ret = false;
			try {
				ret = CPDEText_IsAtPoint(this.S, options, index, point);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return ret;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_IsAtRect")]
		private static extern bool CPDEText_IsAtRect(IntPtr self, ImGearPDETextFlags options, int index,
			[System.Runtime.InteropServices.In]
			ImGearPDFFixedRect rect);
		/// <summary>
		/// The rectangle is marshalled as input only, and the native boolean result is returned as
		/// is.
		/// </summary>
		public bool IsAtRect(ImGearPDETextFlags options, int index, ImGearPDFFixedRect rect) {
			bool ret = false;
			try {
				ret = CPDEText_IsAtRect(this.S, options, index, rect);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return ret;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_Remove")]
		private static extern void CPDEText_Remove(IntPtr self, ImGearPDETextFlags options, int index, int count);
		/// <summary>
		/// index and count go to the native removal unchanged, so a count of 0 is forwarded as 0.
		/// </summary>
		public void Remove(ImGearPDETextFlags options, int index, int count) {
		    try {
		        CPDEText_Remove(this.S, options, index, count);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_RunSetGState")]
		private static extern void CPDEText_RunSetGState(IntPtr self, int index,
			[System.Runtime.InteropServices.In]
			ImGearPDGraphicState graphicsState);
		/// <summary>
		/// Takes the managed wrapper but passes its S, the raw graphic state the native call
		/// expects.
		/// </summary>
		public void RunSetGState(int index, ImGearPDEGraphicState graphicsState) {
		    try {
		        CPDEText_RunSetGState(this.S, index, graphicsState.S);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_RunSetState")]
		private static extern void CPDEText_RunSetState(IntPtr self, int index,
			[System.Runtime.InteropServices.In]
			ImGearPDETextState textState);
		/// <summary>
		/// The text state is passed directly and marshalled as input only.
		/// </summary>
		public void RunSetState(int index, ImGearPDETextState textState) {
			try {
				CPDEText_RunSetState(this.S, index, textState);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_RunSetStrokeMatrix")]
		private static extern void CPDEText_RunSetStrokeMatrix(IntPtr self, int index,
			[System.Runtime.InteropServices.In]
			ImGearPDFFixedMatrix matrix);
		/// <summary>
		/// The matrix is marshalled as input only; the native side keeps whatever it copies.
		/// </summary>
		public void RunSetStrokeMatrix(int index, ImGearPDFFixedMatrix matrix) {
		    try {
		        CPDEText_RunSetStrokeMatrix(this.S, index, matrix);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_SplitRunAt")]
		private static extern void CPDEText_SplitRunAt(IntPtr self, int splitLocation);
		/// <summary>
		/// splitLocation goes to the native call unchanged, with no managed range check.
		/// </summary>
		public void SplitRunAt(int splitLocation) {
		    try {
		        CPDEText_SplitRunAt(this.S, splitLocation);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_AddItem")]
		private static extern void CPDEText_AddItem(IntPtr self, int index, IntPtr item);
		/// <summary>
		/// A null textItem fails on textItem.S inside the try and comes back through
		/// ConvertException.
		/// </summary>
		public void AddItem(int index, ImGearPDETextItem textItem) {
		    try {
		        CPDEText_AddItem(this.S, index, textItem.S);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_GetItem")]
		private static extern IntPtr CPDEText_GetItem(IntPtr self, int index);
		/// <summary>
		/// Each call creates a new ImGearPDETextItem around the returned handle.
		/// </summary>
		public ImGearPDETextItem GetItem(int index) {
			ImGearPDETextItem item = null;
			try {
				item = new ImGearPDETextItem(CPDEText_GetItem(this.S, index));
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return item;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_RemoveItems")]
		private static extern void CPDEText_RemoveItems(IntPtr self, int index, int count);
		/// <summary>
		/// index and count are forwarded as given to the native removal.
		/// </summary>
		public void RemoveItems(int index, int count) {
		    try {
		        CPDEText_RemoveItems(this.S, index, count);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint="CPDEText_RunSetStrokeOpacity")]
		private static extern void CPDEText_RunSetStrokeOpacity(IntPtr self, uint index, IntPtr doc, int opacity);
		/// <summary>
		/// opacity is converted with ImGearPDF.DoubleToFixed because the import takes an int. doc.S
		/// and the unsigned run index go alongside it.
		/// </summary>
		internal void RunSetStrokeOpacity(uint index, ImGearPDEDocument doc, double opacity) {
		    try {
		        CPDEText_RunSetStrokeOpacity(this.S, index, doc.S, ImGearPDF.DoubleToFixed(opacity));
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_RunSetFillOpacity")]
		private static extern void CPDEText_RunSetFillOpacity(IntPtr self, uint index, IntPtr doc, int opacity);
		/// <summary>
		/// Same conversion as RunSetStrokeOpacity, applied to the fill opacity of the run.
		/// </summary>
		internal void RunSetFillOpacity(uint index, ImGearPDEDocument doc, double opacity) {
		    try {
		        CPDEText_RunSetFillOpacity(this.S, index, doc.S, ImGearPDF.DoubleToFixed(opacity));
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_GetStrokeOpacity")]
		private static extern int CPDEText_GetStrokeOpacity(IntPtr self, uint index, uint characterIndex);
		/// <summary>
		/// options is cast to uint and passed in the import's index slot, with characterIndex after
		/// it. The int result is converted back with ImGearPDF.FixedToDouble.
		/// </summary>
		internal double GetStrokeOpacity(ImGearPDETextFlags options, uint characterIndex) {
			double opcy = 1.0;
			try {
				opcy = ImGearPDF.FixedToDouble(CPDEText_GetStrokeOpacity(this.S, (uint)options, characterIndex));
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return opcy;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEText_GetFillOpacity")]
		private static extern int CPDEText_GetFillOpacity(IntPtr self, uint index, uint characterIndex);
		/// <summary>
		/// Mirrors GetStrokeOpacity for fill: the same argument order, with the int result
		/// converted with ImGearPDF.FixedToDouble.
		/// </summary>
		internal double GetFillOpacity(ImGearPDETextFlags options, uint characterIndex) {
			double opcy = 1.0;
			try {
				opcy = ImGearPDF.FixedToDouble(CPDEText_GetFillOpacity(this.S, (uint)options, characterIndex));
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return opcy;
	    }
	}
}
