/*
 * Wraps a native PDE text item whose handle is kept in S. It is created either around an existing
 * handle or from a string with a font, graphic state, text state and matrix. Length, text, font,
 * state and matrix access plus character edits are forwarded to igPDF25nu.dll. Strings go out as
 * ANSI with text.Length as the count, and CopyText reads back through a size query followed by a
 * fill call. Each native call sits in a try whose exception is converted by
 * ImGearPDE.ConvertException and rethrown.
 */
using System;
using System.Text;

namespace ImageGear.Formats.PDF {
	public sealed class ImGearPDETextItem : ImGearPDEElement {
		/// <summary>
		/// Only wraps an existing handle; no native item is created.
		/// </summary>
		internal ImGearPDETextItem(IntPtr handle) {
			this.S = handle;
		}

		/// <summary>
		/// A null text, font or graphicsState fails inside the try and arrives as the converted
		/// exception. text.Length is passed as the character count, so "Hello" sends 5.
		/// </summary>
		public ImGearPDETextItem(string text, ImGearPDEFont font, ImGearPDEGraphicState graphicsState, ImGearPDETextState textState, ImGearPDFFixedMatrix textMatrix) {
		    try {
		        S = CPDETextItem_Create(text, text.Length, font.S, graphicsState.S, textState, textMatrix);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDETextItem_GetTextLen")]
		private static extern int CPDETextItem_GetTextLen(IntPtr item);
		/// <summary>
		/// Read from the native item on every access; nothing is cached in the wrapper.
		/// </summary>
		public int TextLength {
			get {
				int ret = 0;
				try {
					ret = CPDETextItem_GetTextLen(this.S);
				}
				catch (Exception ex) {
					throw ImGearPDE.ConvertException(ex);
				}
				return ret;
			}
		}

		/// <summary>
		/// No EntryPoint is given on this import or on the ones below it, so each export is found
		/// by the method's own name. Renaming one of these methods changes the symbol it binds to.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDETextItem_Create(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
			string pText,
			int length,
			IntPtr font,
			[System.Runtime.InteropServices.In]
			ImGearPDGraphicState graphicsState,
			[System.Runtime.InteropServices.In]
			ImGearPDETextState textState,
			[System.Runtime.InteropServices.In]
			ImGearPDFFixedMatrix textMatrix);

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern int CPDETextItem_CopyText(
			IntPtr self,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
			StringBuilder buffer,
			int count);
		/// <summary>
		/// Reads in two passes. A null buffer with count 0 returns the length needed, which becomes
		/// the builder's capacity. The second call then passes that capacity as the count, so a
		/// length of 12 gives capacity 12 and count 12.
		/// </summary>
		public string CopyText() {
		    string s = null;
		    try {
				StringBuilder text = new StringBuilder();
				int needLen = CPDETextItem_CopyText(S, null, 0);
				// A negative length would make the Capacity setter throw, and that exception is
				// converted like a native failure.
				text.Capacity = needLen;
				CPDETextItem_CopyText(S, text, text.Capacity);
			    s = text.ToString();
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
		    return s;
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDETextItem_GetFont(IntPtr self);
		/// <summary>
		/// Wraps the returned handle in a new ImGearPDEFont on each call.
		/// </summary>
		public ImGearPDEFont GetFont() {
			ImGearPDEFont font = null;
			try {
				font = new ImGearPDEFont(CPDETextItem_GetFont(this.S));
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return font;
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_SetFont(IntPtr self, IntPtr font);
		/// <summary>
		/// A null font fails on font.S inside the try and comes back through ConvertException.
		/// </summary>
		public void SetFont(ImGearPDEFont font) {
		    try {
		        CPDETextItem_SetFont(S, font.S);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_GetGState(IntPtr self,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDGraphicState graphicsState);
		/// <summary>
		/// Fills a raw ImGearPDGraphicState and then wraps it, the same way the text element's
		/// GetGState does.
		/// </summary>
		public ImGearPDEGraphicState GetGState() {
			ImGearPDEGraphicState state = null;
			try {
				ImGearPDGraphicState gstate = new ImGearPDGraphicState();
				CPDETextItem_GetGState(S, gstate);
				state = new ImGearPDEGraphicState(gstate);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return state;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_SetGState(IntPtr self,
			[System.Runtime.InteropServices.In]
			ImGearPDGraphicState graphicsState);
		public void SetGState(ImGearPDEGraphicState graphicsState) {
		    try {
		        CPDETextItem_SetGState(S, graphicsState.S);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_GetTextMatrix(IntPtr self, int index,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDFFixedMatrix matrix);
		/// <summary>
		/// characterIndex goes into the import's index parameter, and the matrix is filled in
		/// place.
		/// </summary>
		public ImGearPDFFixedMatrix GetMatrix(int characterIndex) {
			ImGearPDFFixedMatrix matrix = new ImGearPDFFixedMatrix();
			try {
				CPDETextItem_GetTextMatrix(S, characterIndex, matrix);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return matrix;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_SetTextMatrix(IntPtr self,
			[System.Runtime.InteropServices.In]
			ImGearPDFFixedMatrix matrix);
		/// <summary>
		/// Takes no index, unlike GetMatrix, so one matrix is sent for the whole item.
		/// </summary>
		public void SetMatrix(ImGearPDFFixedMatrix matrix) {
		    try {
		        CPDETextItem_SetTextMatrix(S, matrix);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_GetTextState(IntPtr self,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDETextState state);
		/// <summary>
		/// The text state is allocated here and filled in place by the native call.
		/// </summary>
		public ImGearPDETextState GetState()
		{
			ImGearPDETextState textState = new ImGearPDETextState();
		    try {
		        CPDETextItem_GetTextState(S, textState);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return textState;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_SetTextState(IntPtr self,
			[System.Runtime.InteropServices.In]
			ImGearPDETextState state);
		/// <summary>
		/// The text state is marshalled as input only.
		/// </summary>
		public void SetState(ImGearPDETextState textState)
		{
		    try {
		        CPDETextItem_SetTextState(S, textState);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_ReplaceChars(IntPtr self, int startIndex,
		    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
			string text, int count);
		/// <summary>
		/// text is sent as ANSI starting at startIndex with count text.Length, so "xy" at 3 passes
		/// count 2.
		/// </summary>
		public void ReplaceChars(int startIndex, string text) {
		    try {
		        CPDETextItem_ReplaceChars(S, startIndex, text, text.Length);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_RemoveChars(IntPtr self, int startIndex, int count);
		/// <summary>
		/// startIndex and count are forwarded unchanged, with no managed range check.
		/// </summary>
		public void RemoveChars(int startIndex, int count) {
		    try {
		        CPDETextItem_RemoveChars(S, startIndex, count);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll")]
		private static extern void CPDETextItem_ReplaceText(IntPtr self,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
			string text, int count);
		/// <summary>
		/// Sends the whole new string as ANSI with text.Length as count; no start index is
		/// involved.
		/// </summary>
		public void ReplaceText(string text) {
			try {
				CPDETextItem_ReplaceText(S, text, text.Length);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }
    }
}
