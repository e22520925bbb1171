/*
 * Wraps a native PDE content object whose handle is kept in S. Element counting, element access,
 * insertion, removal, attribute and colour-space queries, and conversion to dictionaries are all
 * forwarded to igPDF25nu.dll. Instances come from the internal constructor around an existing
 * handle or from CreateEmptyContent, and only CreateEmptyContent marks the handle as owned. Most
 * wrappers route any exception through ImGearPDE.ConvertException and rethrow the result.
 * CreateEmptyContent is the exception: it swallows failures and returns null.
 */
using System;

namespace ImageGear.Formats.PDF {
    public sealed class ImGearPDEContent : ImGearPDEObject {
		/// <summary>
		/// Set only by CreateEmptyContent; when true, DisposeNativeResources issues a delete for
		/// the native content.
		/// </summary>
		bool needToRemoveHandle = false;
		/// <summary>
		/// Set from outside this class; when true it also makes DisposeNativeResources issue a
		/// delete for S.
		/// </summary>
		internal bool needToUseAsIf = false;

		/// <summary>
		/// Only wraps the given handle and sets neither ownership flag, so disposing this instance
		/// leaves the native object in place.
		/// </summary>
		internal ImGearPDEContent(IntPtr docHandle) {
			this.S = docHandle;
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEContent_GetElementCount")]
		private static extern int CPDEContent_GetElementCount(IntPtr self);
		public int ElementCount {
			get {
				int i = 0;
				try {
					i = CPDEContent_GetElementCount(this.S);
				}
				catch (Exception ex) {
					throw ImGearPDE.ConvertException(ex);
				}
				return i;
			}
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEContent_Create")]
		private static extern IntPtr CPDEContent_Create();
		/// <summary>
		/// Returns null instead of throwing when the native create yields IntPtr.Zero or when any
		/// exception occurs, so callers must test the result before use.
		/// </summary>
		public static ImGearPDEContent CreateEmptyContent() {
			ImGearPDEContent content = null;
		    try {
		        IntPtr nativeContent = CPDEContent_Create();
				if (nativeContent != IntPtr.Zero) {
					content = new ImGearPDEContent(nativeContent);
					// Marks the freshly created handle as owned so that disposal releases it.
					content.needToRemoveHandle = true;
				}
			}
			catch (Exception) {
			}
			return content;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEContent_Delete")]
		private static extern void CPDEContent_Delete(IntPtr self);
		/// <summary>
		/// With both flags false nothing is released; otherwise the native delete runs on S.
		/// </summary>
		internal override void DisposeNativeResources() {
			if (needToRemoveHandle) {
				CPDEContent_Delete(S);
			}
			if (needToUseAsIf) {
				CPDEContent_Delete(S);
			}
		}

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEContent_GetElement")]
		private static extern IntPtr CPDEContent_GetElement(IntPtr self, int index);
		public ImGearPDEElement GetElement(int index) {
			ImGearPDEElement element = null;
			try {
				// The raw handle from the native lookup goes to ImGearPDEElement.CreateElement,
				// which builds the managed wrapper returned here.
				element = ImGearPDEElement.CreateElement(CPDEContent_GetElement(S, index));
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return element;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEContent_AddElement")]
		private static extern void CPDEContent_AddElement(IntPtr self, int precedingIndex, IntPtr element);
		public void AddElement(int precedingIndex, ImGearPDEElement element) {
		    try {
		        // A null element fails on element.S inside the try, so even that
		        // NullReferenceException comes back through ConvertException; precedingIndex is
		        // passed on unchanged.
		        CPDEContent_AddElement(this.S, precedingIndex, element.S);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEContent_RemoveElement")]
		private static extern void CPDEContent_RemoveElement(IntPtr self, int index);
		public void RemoveElement(int index) {
		    try {
		        CPDEContent_RemoveElement(this.S, index);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEContent_GetAttrs")]
		private static extern void CPDEContent_GetAttrs(IntPtr self,
			[System.Runtime.InteropServices.In]
			[System.Runtime.InteropServices.Out]
			ImGearPDEContentAttrs attrs);
		public ImGearPDEContentAttrs GetAttributes() {
			// The attribute object is created here and marshalled in and out, so the native call
			// fills its fields and this same instance is returned.
			ImGearPDEContentAttrs attrs = new ImGearPDEContentAttrs();
			try {
				CPDEContent_GetAttrs(this.S, attrs);
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return attrs;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEContent_GetDefaultColorSpace")]
		private static extern IntPtr CPDEContent_GetDefaultColorSpace(IntPtr self, IntPtr colorSpaceName);
		public ImGearPDEColorSpace GetDefaultColorSpace(ImGearPDFAtom colorSpaceName) {
			ImGearPDEColorSpace cs = null;
			try {
				// The returned handle is wrapped directly in a new ImGearPDEColorSpace without a
				// test against IntPtr.Zero.
				cs = new ImGearPDEColorSpace(CPDEContent_GetDefaultColorSpace(this.S, colorSpaceName.S));
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
			return cs;
	    }

		[System.Runtime.InteropServices.DllImport("igPDF25nu.dll", EntryPoint = "CPDEContent_ToCosDict")]
		private static extern void CPDEContent_ToCosDict(IntPtr self, IntPtr doc, ref IntPtr docDict, ref IntPtr resDict);
		/// <summary>
		/// Both ref arguments are assigned only after the native call returns, so a failure in that
		/// call leaves docDict and resDict as the caller passed them.
		/// </summary>
		internal void ToCosDict(ImGearPDEDocument doc, ref ImGearPDFBasDict docDict, ref ImGearPDFBasDict resDict) {
			try {
				IntPtr hDictDoc = IntPtr.Zero;
				IntPtr hDictRes = IntPtr.Zero;
				// The save object taken from doc stays alive for the native call and both
				// wrappings, and is disposed when the block ends.
				using (ImGearPDFSaveObject docGuard = doc.SaveObject) {
					CPDEContent_ToCosDict(this.S, docGuard.S, ref hDictDoc, ref hDictRes);
					docDict = new ImGearPDFBasDict(hDictDoc);
					resDict = new ImGearPDFBasDict(hDictRes);
				}
			}
			catch (Exception ex) {
				throw ImGearPDE.ConvertException(ex);
			}
	    }
	}
}
