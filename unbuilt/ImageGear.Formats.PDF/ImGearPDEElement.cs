using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
	/// <summary>
	/// An object derived from ImGearPDEObject, it is the base class for the different
	/// element types (ImGearPDE prefix in the class names). The different element type classes are: container, 
	/// path, text (ImGearPDEPlace), form, group, XGroup.
	/// A text object consists of a string of one or more text glyphs (=textItem),
	/// which are painted on the page by a single text painting
	/// operator. Text can be progressively added, shifted or deleted.
	/// Text objects consist of the text showing operators, global text state and text state parameters.
	/// These parameters may be changed at any time, but only take effect when text is being shown.
	/// The <a href="ImGearPDEText.htm">text class</a> is a place operator capable of showing a
	/// <a href="ImGearPDETextItem.htm">ImGearPDETextItem</a> as mentioned above.
	///	<para>Requirements:</para>
	///	<para>Class level:	ImGearPDFLicense</para>
	///	<para>DLL:			igPDF25nu.dll</para>
	/// </summary>
	abstract public class ImGearPDEElement : ImGearPDEObject
	{																
	// All imported function calls utilize the library DLL igPDF25nu.dll
		
		// Functions for PDFDocument elements.
		// Element access functions
		[DllImport("igPDF25nu.dll")]
		private static extern bool CPDEElement_HasGState(IntPtr pdeElement, [In, Out] A.PRC graphicState);
		[DllImport("igPDF25nu.dll")]
		private static extern Int32 CPDEElement_GetUniqueId(IntPtr pdeElement);
		// Element methods from CPDEObject
		[DllImport("igPDF25nu.dll")]
		private static extern Int32 CPDEElement_GetFillOpacity(IntPtr pdeElement);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_SetFillOpacity(IntPtr pdeElement, IntPtr pdeColorSpace, Int32 opacity);
		[DllImport("igPDF25nu.dll")]
		private static extern Int32 CPDEElement_GetStrokeOpacity(IntPtr pdeElement);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_SetStrokeOpacity(IntPtr pdeElement, IntPtr pdeColorSpace, Int32 opacity);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_SetSoftMask(IntPtr pdeElement, IntPtr pdeColorSpace, IntPtr pdeSoftMask);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_Delete(IntPtr pdeElement);
		[DllImport("igPDF25nu.dll")]
		private static extern bool CPDEElement_IsAtPoint(IntPtr pdeElement, [In]ImGearPDFFixedPoint point);
		[DllImport("igPDF25nu.dll")]
		private static extern bool CPDEElement_IsAtRect(IntPtr pdeElement, [In]ImGearPDFFixedRect rect);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_GetMatrix(IntPtr pdeElement, [In, Out]ImGearPDFFixedMatrix matrix);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_SetMatrix(IntPtr pdeElement, [In]ImGearPDFFixedMatrix matrix);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_GetBBox(IntPtr pdeElement, [In, Out]ImGearPDFFixedRect rect);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_GetGState(IntPtr pdeElement, [In, Out] A.PRC graphicState);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_SetGState(IntPtr pdeElement, [In] A.PRC graphicState);
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDEElement_GetClip(IntPtr pdeElement);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEElement_SetClip(IntPtr pdeElement, IntPtr pdeClip);
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDEElement_GetOCMD(IntPtr pdeElement);
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDEElement_Copy(IntPtr pdeElement, ImGearPDEElementCopyFlags options);

		internal ImGearPDEElement() { }

		// Our retrieval methods
		/// <summary>
		/// Returns true if the element has a graphic state. A graphic state is a collection of graphic
		/// parameters that determine how objects are painted on a page. Examples of graphic parameters
		/// are line width, clipping path, and color.
		/// </summary>
		public bool HasGState
		{
            get
            {
                bool retVal = false;
                try
                {
                    // The native call needs a PRC buffer to fill, but only its bool result is
                    // used; the filled state is thrown away.
                    A.PRC state = new A.PRC();
                    retVal = CPDEElement_HasGState(S, state);
                }
                catch (Exception e) { AR(e); }
                return retVal;
            }
		}

		/// <summary>
		/// Returns a unique identifier.
		/// </summary>
		public Int32 UniqueId
		{
            get
            {
                // 0 is returned on failure, so 0 is not proof of a valid id.
                Int32 retVal = 0;
                try { retVal = CPDEElement_GetUniqueId(S); }
                catch (Exception e) { AR(e); }
                return retVal;
            }
		}

		// Element methods from CPDEObject
		/// <summary>
		/// Gets the element's fill opacity.
		/// </summary>
		internal double FillOpacity
		{
            get
            {
                // The native value is fixed point and is turned into a double with
                // ImGearPDF.FixedToDouble. 0 on failure reads as fully transparent.
                Int32 fOpacity = 0;
                try { fOpacity = CPDEElement_GetFillOpacity(S); }
                catch (Exception e) { AR(e); }
                return ImGearPDF.FixedToDouble(fOpacity);
            }
		}

		internal void SetFillOpacity(A.EPC colorSpace, double opacity)
		{
			try
			{
				// The opacity is turned into fixed point with ImGearPDF.DoubleToFixed before the
				// call. A null colorSpace throws on .S.
				CPDEElement_SetFillOpacity(S, colorSpace.S, ImGearPDF.DoubleToFixed(opacity));
			}
			catch(Exception e)
			{
				AR(e);
			}
		}

		/// <summary>
		/// Gets the element's stroke opacity.
		/// </summary>
		internal double StrokeOpacity
		{
            get
            {
                // Same fixed-point conversion as FillOpacity.
                Int32 opacity = 0;
                try{opacity = CPDEElement_GetStrokeOpacity(S);}catch(Exception e){AR(e);}
                return ImGearPDF.FixedToDouble(opacity);
            }
		}

		internal void SetStrokeOpacity(A.EPC colorSpace, double opacity)
		{
			try
			{
				// The opacity is turned into fixed point with ImGearPDF.DoubleToFixed, as in
				// SetFillOpacity.
				CPDEElement_SetStrokeOpacity(S, colorSpace.S, ImGearPDF.DoubleToFixed(opacity));
			}
			catch(Exception e)
			{
				AR(e);
			}
		}

		internal void SetSoftMask(A.EPC colorSpace, ImGearPDESoftMask softMask)
		{
			try
			{
				// A null colorSpace or softMask throws on .S and goes to AR.
				CPDEElement_SetSoftMask(S,colorSpace.S,softMask.S);
			}
			catch(Exception e)
			{
				AR(e);
			}
		}

		/// <summary>
		/// Builds the managed wrapper that matches the native type of the handle. PATTERN and
		/// DEVICENCOLORS map to A.WOC and A.VOC. Any other type, including UNKNOWN, returns null,
		/// so callers must handle null. Adding a native type needs a case here, or it comes back as
		/// null.
		/// </summary>
		internal static ImGearPDEElement CreateElement(IntPtr handle)
		{
			switch (CPDEObject_GetType(handle))
			{
				case ImGearPDEType.CLIP:
					return new ImGearPDEClip(handle);
				case ImGearPDEType.CONTAINER:
					return new ImGearPDEContainer(handle);
				case ImGearPDEType.FORM:
					return new ImGearPDEForm(handle);
				case ImGearPDEType.GROUP:
					return new ImGearPDEGroup(handle);
				case ImGearPDEType.IMAGE:
					return new ImGearPDEImage(handle);
				case ImGearPDEType.PATH:
					return new ImGearPDEPath(handle);
				case ImGearPDEType.PLACE:
					return new ImGearPDEPlace(handle);
				case ImGearPDEType.POSTSCRIPT:
					return new ImGearPDEPostScript(handle);
				case ImGearPDEType.SOFTMASK:
					return new ImGearPDESoftMask(handle);
				case ImGearPDEType.SHADING:
					return new ImGearPDEShading(handle);
				case ImGearPDEType.TEXT:
					return new ImGearPDEText(handle);
				case ImGearPDEType.TEXTITEM:
					return new ImGearPDETextItem(handle);
				case ImGearPDEType.XGROUP:
					return new ImGearPDEXGroup(handle);
				case ImGearPDEType.XOBJECT:
					return new ImGearPDEXObject(handle);					
				case ImGearPDEType.PATTERN:
					return new A.WOC(handle);
				case ImGearPDEType.DEVICENCOLORS:
					return new A.VOC(handle);
				default:
					//Item not recognized.
					return null;
			}
		}

        /// <summary>
        /// Deletes the underlying element.
        /// </summary>
		internal override void HC()
		{
            // Deletes the native element itself, so the handle must not be used again after this.
            CPDEElement_Delete(S);
		}

        /// <summary>
        /// Returns true if the element is at the specified point.
        /// </summary>
        /// <param name="point">Point to check (in document coordinates).</param>
        /// <returns>Returns true if the passed point is over an element.</returns>
		public bool IsAtPoint(ImGearPDFFixedPoint point)
		{
			bool inPoint = false;
            // The point is in document coordinates; false is returned when the native call throws.
            try { inPoint = CPDEElement_IsAtPoint(S, point); }
            catch (Exception e) { AR(e); }
			return inPoint;
		}

        /// <summary>
        /// Returns true if the element is inside the specified rectangle.
        /// </summary>
        /// <param name="rect">ImGearPDFFixedRect rectangle to check containment.</param>
        /// <returns>True if the element is within the rectangle.</returns>
		public bool IsAtRect(ImGearPDFFixedRect rect)
		{
			bool inRect = false;
            // False is returned on failure, the same as "not inside".
            try { inRect = CPDEElement_IsAtRect(S, rect); }
            catch (Exception e) { AR(e); }
            return inRect;
		}

        /// <summary>
        /// Gets the element's transformation matrix as a 3x3 matrix.
        /// </summary>
		public ImGearPDFFixedMatrix GetMatrix()
		{
			// The matrix is a reference object filled in place by the native call ([In, Out]). On
			// failure it comes back with its default values rather than null.
			ImGearPDFFixedMatrix matrix = new ImGearPDFFixedMatrix();
			try{CPDEElement_GetMatrix(S, matrix);}catch(Exception e){AR(e);}
			return matrix;
		}

        /// <summary>
        /// Sets the element's transformation matrix.
        /// </summary>
        /// <param name="matrix">The transformation matrix to set.</param>
		public void SetMatrix(ImGearPDFFixedMatrix matrix)
		{
			// A null matrix goes to the native call unchecked.
			try{CPDEElement_SetMatrix(S, matrix);}catch(Exception e){AR(e);}
		}

        /// <summary>
        /// Gets the element's bounding rectangle.
        /// </summary>
		public ImGearPDFFixedRect GetBBox()
		{
			// As with GetMatrix, a failure returns a default rectangle rather than null.
			ImGearPDFFixedRect rect = new ImGearPDFFixedRect();
            try { CPDEElement_GetBBox(S, rect); }
            catch (Exception e) { AR(e); }
            return rect;
		}

        /// <summary>
        /// Gets a graphic state.
        /// </summary>
        /// <returns>Returns an ImGearPDEGraphicState object.</returns>
        public ImGearPDEGraphicState GetGState()
        {
            ImGearPDEGraphicState graphicState = null;
            try
            {
                // A fresh PRC is filled by the native call and then wrapped; on failure null is
                // returned.
                A.PRC state = new A.PRC();
                CPDEElement_GetGState(S, state);
                graphicState = new ImGearPDEGraphicState(state);
            }
            catch (Exception e)
            {
                AR(e);
            }
            return graphicState;
        }

        /// <summary>
        /// Sets the element's graphic state.
        /// </summary>
        /// <param name="graphicState">An ImGearPDEGraphicState object.</param>
        public void SetGState(ImGearPDEGraphicState graphicState)
        {
            // A null graphicState throws on .S and goes to AR.
            try{CPDEElement_SetGState(S, graphicState.S);}catch(Exception e){AR(e);}
        }

        /// <summary>
        /// Gets the element's clip.
        /// </summary>
        /// <returns>Returns an ImGearPDEClip object representing the element's clip.</returns>
        public ImGearPDEClip GetClip()
        {
            ImGearPDEClip clip = null;
            // The returned handle is wrapped without a zero check, so an element with no clip
            // still yields a non-null ImGearPDEClip.
            try { clip = new ImGearPDEClip(CPDEElement_GetClip(S)); }
            catch (Exception e) { AR(e); }
            return clip;
        }

        /// <summary>
        /// Sets the element's clip.
        /// </summary>
        /// <param name="clip">An ImGearPDEClip object representing the element's clip.</param>
        public void SetClip(ImGearPDEClip clip)
        {
            // A null clip throws on .S.
            try { CPDEElement_SetClip(S, clip.S); }
            catch (Exception e) { AR(e); }
        }


        /// <summary>
        /// Gets the OCMD data from the element.
        /// Returns NULL if not available.
        /// </summary>
        /// <returns>Returns the OCMD dictionary.</returns>
        public ImGearPDFDictionary GetDictionary()
        {
            // Same result as GetOCMDictionary.
            return GetOCMDictionary();
        }

        /// <summary>
        /// Gets the OCMD dictionary.
        /// </summary>
        /// <returns>Returns the OCMD dictionary.</returns>
        public ImGearPDFDictionary GetOCMDictionary()
        {
            ImGearPDFDictionary result = null;
            try
            {
                // A zero handle means the element has no OCMD, and null is returned in that case.
                IntPtr tmp = CPDEElement_GetOCMD(S);
                if (IntPtr.Zero != tmp)
                {
                    result = new ImGearPDFDictionary(tmp);
                }
            }
            catch (Exception e)
            {
                AR(e);
            }
            return result;
        }

        /// <summary>
        /// Clones the specified ImGearPDEElement based on the specified flags.
        /// </summary>
        /// <param name="options">Specified options for the copy.</param>
        /// <returns>Returns a copy of the ImGearPDEElement.</returns>
        public ImGearPDEElement Clone(ImGearPDEElementCopyFlags options)
        {
            ImGearPDEElement element = null;
            try
            {
                // The copy's wrapper type comes from CreateElement, so an unrecognised native type
                // yields null even when the copy succeeded.
                element = (CreateElement(CPDEElement_Copy(S, options)));
            }
            catch (Exception e)
            {
                AR(e);
            }
            return element;
        }
	}

    // Class level:		ImGearPDFLicense
    // Class types:		Creator, Utility
    // Required DLLs:	igPDF25nu.dll
    /// <summary>
    /// The ImGearPDEClip class consists of colorants whose set bits are the
    /// picture elements on the clip that actually come through (print or show).
    /// The unset bits will punch a hole out of all colorants (those bits are not
    /// part of this clip).  For example if the clip set all picture elements
    /// from 10,10 to 110,110 all but those dots would be removed (punched out)
    /// from all colorants.
	/// <para>
	/// Requirements:
	/// </para>
	///	<para>Class level:	ImGearPDFLicense</para>
	///	<para>DLL:			igPDF25nu.dll</para>
    /// </summary>
    public sealed class ImGearPDEClip : ImGearPDEElement
    {
        // All imported function calls utilize the library DLL igPDF25nu.dll
        
        //Clip functions
        // Image access functions
		[DllImport("igPDF25nu.dll")]
		private static extern int CPDEClip_GetElementCount(IntPtr  pdeClip);
		[DllImport("igPDF25nu.dll")]
		private static extern int CPDEClip_GetElementCountNoThrow(IntPtr  pdeClip);
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDEClip_Create();
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEClip_FlattenedEnumElems(IntPtr pdeClip, [MarshalAs(UnmanagedType.FunctionPtr)]ClientClipEnumerateProc clipEnumProc, IntPtr clientData);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEClip_AddElem(IntPtr pdeClip, Int32 precedingIndex, IntPtr pdeElementIn);
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDEClip_GetElement(IntPtr pdeClip, Int32 index);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEClip_RemoveElements(IntPtr pdeClip, Int32 index, Int32 count);
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDEClip_Copy(IntPtr pdeClip);

		/// <summary>
		/// The native side expects a UInt16 result, so the managed bool is converted with
		/// ImGearPDF.EB in the wrapper.
		/// </summary>
		private delegate UInt16 ClientClipEnumerateProc(IntPtr pClip, IntPtr pClientData);

		// A callback to the user for when the ImGearPDEClip is enumerated.
		private static ClientClipEnumerateProc _clientClipEnumerateProc = new ClientClipEnumerateProc(ClientClipEnumerateProcWrapper);
		/// <summary>
		/// Represents a callback to the user for when the ImGearPDEClip is enumerated.
		/// </summary>
		/// <param name="clip">A reference to the clip itself.</param>
		/// <param name="userData">User-defined data.</param>
		public delegate bool ImGearPDEClipEnumerate(ImGearPDEClip clip, object userData);

		// The user-defined callback function.
		private static ImGearPDEClipEnumerate _clipEnumerationCallback;
		// The user-defined data.
		private static object _clipEnumerationCallbackUserData;

				
        internal ImGearPDEClip(IntPtr handle)
        {
            // Wraps an existing native clip handle without copying it.
            S = handle;
        }

        /// <summary>
        /// Creates an ImGearPDEClip instance.
        /// </summary>
        public ImGearPDEClip()
        {
			// Creates a new, empty native clip.
			try{S = CPDEClip_Create();}catch(Exception e){AR(e);}
        }

		/// <summary>
		/// Gets a count of the number of clip elements. Single and Compound clips are not counted. Only the actual elements within the complete clip are counted.
		/// </summary>
		public int ElementCount
		{
            get
            {
                int res = 0;
                // Counts only the leaf elements; the single and compound clips that hold them are
                // not counted.
                try{res = CPDEClip_GetElementCount(S);}catch(Exception e){AR(e);}
                return res;
            }
		}

		// Same as ElementCount, but uses the non-throwing native count.
		internal int NumberOfClips
		{
            get
            {
                int res = 0;
                // Uses the native count that does not throw.
                try { res = CPDEClip_GetElementCountNoThrow(S); }
                catch (Exception e) { AR(e); }
                return res;
            }
		}

		/// <summary>
		/// The callback and user data come from static fields rather than clientData, so only one
		/// enumeration can be in progress at a time across all threads. Each visited clip is
		/// wrapped and then disposed right after the user callback returns, so the user callback
		/// must not keep the clip it receives.
		/// </summary>
		private static UInt16 ClientClipEnumerateProcWrapper(IntPtr pClip, IntPtr pClientData)
		{
			ImGearPDEClip clip = new ImGearPDEClip(pClip);
			bool retVal = _clipEnumerationCallback(clip, _clipEnumerationCallbackUserData);
			clip.Dispose();
			return ImGearPDF.EB(retVal);
		}

		/// <summary>
		/// Enumerates through all (flattened) elements, no matter how deeply nested into subclips they are.
		/// </summary>
		/// <param name="clipEnumerationCallback">The callback function.</param>
		/// <param name="userData">User-defined user data.</param>
		public void Enumerate(ImGearPDEClipEnumerate clipEnumerationCallback, object userData)
		{
			try
			{
				// The callback and data must be stored before the native call, because the static
				// wrapper reads them from these fields.
				_clipEnumerationCallback = clipEnumerationCallback;
				_clipEnumerationCallbackUserData = userData;
				// The native call gets this clip and IntPtr.Zero as the client data. A static
				// delegate field is passed so the delegate stays reachable while native code holds
				// the function pointer.
				CPDEClip_FlattenedEnumElems(S, _clientClipEnumerateProc, IntPtr.Zero);
				// The static fields are cleared only on the normal path. An exception skips this
				// step and is swallowed, so the fields keep the last callback and data.
				_clipEnumerationCallback = null;
				_clipEnumerationCallbackUserData = null;
			}
			catch (Exception)
			{
			}
		}						

        /// <summary>
        /// Adds an element to the clip after element and increments the total element count of subsequent elements.
        /// </summary>
        /// <param name="precedingIndex">Index to insert element at.</param>
        /// <param name="element">Element to add.</param>
		public void AddElement(int precedingIndex, ImGearPDEElement element)
		{
			// The element goes after precedingIndex, and the indexes of later elements increase by
			// one.
			try{CPDEClip_AddElem(S, precedingIndex, element.S);}catch(Exception e){AR(e);}
		}

        /// <summary>
        /// Returns the element at a specified index. Use this method in combination with ImGearPDEClip to iterate
        /// through all (top-level) elements within an ImGearPDEClip.
        /// </summary>
        /// <param name="index">The numeric index of the element to access (zero-based).</param>
		public ImGearPDEElement GetElement(int index)
		{
			ImGearPDEElement element = null;
			// The wrapper type comes from CreateElement, so an unrecognised element type yields
			// null.
			try{element = ImGearPDEElement.CreateElement(CPDEClip_GetElement(S, index));}catch(Exception e){AR(e);}
			return element;
		}

        /// <summary>
        /// Removes elements starting at a specified index.
        /// </summary>
        /// <param name="index">The index of the first element to remove.</param>
        /// <param name="count">The number of elements to remove.</param>
		public void RemoveElements(int index, int count)
		{
			// Removes count elements starting at index; later elements move down.
			try{CPDEClip_RemoveElements(S, index, count);}catch(Exception e){AR(e);}
		}

        /// <summary>
        /// Creates a copy of the clip.
        /// </summary>
		public ImGearPDEClip Clone()
		{
            ImGearPDEClip clip = null;
            // Wraps the native copy, which is a separate handle from this clip.
            try { clip = new ImGearPDEClip(CPDEClip_Copy(S)); }
            catch (Exception e) { AR(e); }
            return clip;
		}
    }

    // Class level:		ImGearPDFLicense
    // Class types:		Creator, Utility
    // Required DLLs:	igPDF25nu.dll
    /// <summary>
    /// The ImGearPDEContainer is a place to put all the things that a PDF page needs to have provided (ie color-spaces,
    /// graphical state, XObjects, ProcSet, embedded fonts, and resources). 
	/// <para>Requirements:</para>
	///	<para>Class level:	ImGearPDFLicense</para>
	///	<para>DLL:			igPDF25nu.dll</para>
    /// </summary>
	public sealed class ImGearPDEContainer : ImGearPDEElement
	{															 
		// All imported function calls utilize the library DLL igPDF25nu.dll
		[DllImport("igPDF25nu.dll")]
		private static extern bool CPDEContainer_GetDict(IntPtr pdeContainer, ref IntPtr container, ref bool inlineData);
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDEContainer_Create(IntPtr tag, IntPtr dictionary, ushort isInline);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEContainer_SetDict(IntPtr pdeContainer, IntPtr dictionary, bool inlineData);
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDEContainer_GetContent(IntPtr pdeContainer);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEContainer_SetContent(IntPtr pdeContainer, IntPtr content);
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CPDEContainer_GetMCTag(IntPtr pdeContainer);
		[DllImport("igPDF25nu.dll")]
		private static extern void CPDEContainer_SetMCTag(IntPtr pdeContainer, IntPtr tag);
	
		internal ImGearPDEContainer(IntPtr handle)
		{
			// Wraps an existing native container handle.
			S = handle;
		}

        /// <summary>
        /// Initializes a new instance of the ImGearPDEContainer class. 
		/// This ImGearPDEContainer class has the ability to handle content.
        /// </summary>
        /// <param name="tag">Friendly name to identify your ImGearPDEContainer object. Typically this is the MC tag.</param>
        /// <param name="dictionary">Dictionary entry that will describe the content of ImGearPDEContainer
        /// that is passed and set into the object.
        /// Can be an ImGearPDFBasDict, ImGearPDFBasArray, ImGearPDFBasNull, ImGearPDFBasString, ImGearPDFBasNumber, ImGearPDFBasOperator, and ImGearPDFBasBoolean
        /// Allows hierarchy dictionary entries to be  all nested one level deep, while keeping all other entries at the root level.
        /// Allows you to access MCID (Marked Content Identifier Tag) that are in the dictionary.
        /// An MCID holds an integer value; the purpose of which is to uniquely identify a ImGearPDEText object 
        /// with a set of pairs, begin (BMC or BDC) - end (EMC). The tags are defined as:
        /// BMC - Begin Marked Content
        /// BDC - Begin Marked Content with Dictionary.
        /// EMC - End Marked Content.
        /// </param>
        /// <param name="isInline">When creating ImGearPDEContainer if data is not supplied you can use this argument to pass the inline data to a ImGearPDEContainer object.</param>
		public ImGearPDEContainer(ImGearPDFAtom tag, ImGearPDFBasObj dictionary, bool isInline)
		{
			// The inline flag becomes a ushort through ImGearPDF.EB. tag and dictionary must be
			// non-null or .S throws.
			try{S = CPDEContainer_Create(tag.S, dictionary.S, ImGearPDF.EB(isInline));}catch(Exception e){AR(e);}
		}

        /// <summary>
        /// Initializes a new instance of the ImGearPDEContainer with an ImGearPDFDictionary object.
        /// </summary>
        /// <param name="tag">Friendly name to identify your ImGearPDEContainer object. Typically the MC tag.</param>
        /// <param name="dictionary">The ImGearPDFDictionary to wrap.</param>
        /// <param name="isInline">When creating ImGearPDEContainer if data is not supplied you can use this argument to pass the inline data to a ImGearPDEContainer object.</param>
        public ImGearPDEContainer(ImGearPDFAtom tag, ImGearPDFDictionary dictionary, bool isInline)
        {
            try
            {
                // The temporary object is disposed when the using block ends, after the native
                // create call has returned.
                using (ImGearPDFBasObj tmp = dictionary.GetBasObj())
                {
                    S = CPDEContainer_Create(tag.S, tmp.S, ImGearPDF.EB(isInline));
                }
            }
            catch (Exception e)
            {
                AR(e);
            }
        }

		/// <summary>
		/// Gets a boolean value that indicates whether the ImGearPDEContainer dictionary data is inlined or not.
		/// </summary>
		public bool IsDictionaryInline
		{
            get
            {
                bool retVal = false;
                try
                {
                    // The empty dictionary wrapper only gives the native call a place to write the
                    // dictionary handle. It is disposed straight away because only the inline flag
                    // is needed.
                    ImGearPDFBasDict container = new ImGearPDFBasDict(IntPtr.Zero);
                    CPDEContainer_GetDict(S, ref container.S, ref retVal);
                    container.Dispose();
                }
                catch (Exception e) { AR(e); }
                return retVal;
            }
		}

        /// <summary>
        /// Gets the dictionary (ImGearPDFBasDict) of the container.
        /// </summary>
        /// <returns>Returns the dictionary to the caller if there is one set.</returns>
        public ImGearPDFBasDict GetDictionary()
		{
			// Created before the try so a wrapper is always returned; if the call fails it still
			// wraps IntPtr.Zero.
			ImGearPDFBasDict container = new ImGearPDFBasDict(IntPtr.Zero);
			try
			{
				bool inlineData = false;
				// The native bool result is not used, so a container with no dictionary is told
				// apart only by the handle it leaves behind.
				bool result = CPDEContainer_GetDict(S,ref container.S, ref inlineData);								
			}
            catch (Exception e)
            {
                AR(e);
            }
            return container;
		}

        /// <summary>
        /// <para>Sets a dictionary for an ImGearPDEContainer object.</para>
        /// </summary>
        /// <param name="dictionary">Dictionary to set.</param>
        /// <param name="isInline">Data is inlined?</param>
		public void SetDictionary(ImGearPDFBasDict dictionary, bool isInline)
		{
			// The inline flag goes across as a plain bool here, while the create call takes a
			// ushort.
			try{CPDEContainer_SetDict(S, dictionary.S, isInline);}catch(Exception e){AR(e);}
		}

        /// <summary>
        /// <para>Gets the stream information that is contained in an ImGearPDEContainer object.</para>
        /// <para>This method retrieves the content stream to the caller from an ImGearPDEContainer object.</para>
        /// </summary>
        /// <returns>Returns the content of the container.</returns>
        public ImGearPDEContent GetContent()
        {
            ImGearPDEContent retVal = null;
            try
            {
                retVal = new ImGearPDEContent(CPDEContainer_GetContent(S));
                // L is set on the content returned by the container; SetContent does not do this.
                retVal.L = true;
            }
            catch (Exception e) { AR(e); }
            return retVal;
        }

        /// <summary>
        /// Sets the stream information in a container object. The stream represents the paging information
        /// of the Postscript operators and operands.
        /// </summary>
        /// <param name="content">ImGearPDEContent object that will be set into the container object.</param>
        public void SetContent(ImGearPDEContent content)
        {
            try{CPDEContainer_SetContent(S, content.S);}catch(Exception e){AR(e);}
        }

        /// <summary>
        /// <para>Obtains the marked content sequence tag of the container.</para>
        /// </summary>
        /// <returns>Returns the MC tag.</returns>
        public ImGearPDFAtom GetMCTag()
        {
            ImGearPDFAtom retVal = null;
            try { retVal = new ImGearPDFAtom(CPDEContainer_GetMCTag(S)); }
            catch (Exception e) { AR(e); }
            return retVal;
        }

        /// <summary>
        /// <para>Sets the marked content sequence tag of the container. If the tag is null, an empty tag is set.</para>
        /// </summary>
        /// <param name="tag">Friendly name for a marked a sequence tag on a writable file on element level.</param>
        public void SetMCTag(ImGearPDFAtom tag)
        {
            try
            {
                // A null tag is replaced with a new ImGearPDFAtom before the call, so the native
                // side never receives a null tag.
                if (tag == null)
                {
                    tag = new ImGearPDFAtom();
                }
                CPDEContainer_SetMCTag(S, tag.S);
            }
            catch (Exception e)
            {
                AR(e);
            }
        }
	}

    // Class level:		ImGearPDFLicense
    // Class types:		Creator, Utility
    // Required DLLs:	igPDF25nu.dll
    /// <summary>
    /// <para>
    /// The ImGearPDEForm class allows reusable elements to be
    /// used multiple times producing a smaller file size. ImGearPDEForm
    /// inherits its abstract base class ImGearPDEElement through derivations (see inheritance above).</para>
    /// </summary>
    /// <remarks>
    /// Requirements:
    /// Class level:	ImGearPDFLicense
    /// DLL:			igPDF25nu.dll
    /// </remarks>
    public sealed class ImGearPDEForm : ImGearPDEElement
    {
        // All imported function calls utilize the library DLL igPDF25nu.dll
        /// <summary>
        /// Returns a boolean value that lets us know if an ImGearPDEForm element has an XGroup set.
        /// </summary>
        [DllImport("igPDF25nu.dll")]
        private static extern bool CPDEForm_HasXGroup(IntPtr intPtr);
        
        /// <summary>
        /// Creates a form XObject element.
        /// </summary>
        /// <param name="formStream">Stream containing the page information.</param>
        /// <param name="formDictionary">ImGearPDFBasDict dictionary reference to the resource dictionary that will be set into the ImGearPDEForm element.</param>
        /// <param name="matrix">A matrix transformation of the high-level object for placement on a page.</param>
        [DllImport("igPDF25nu.dll")]
        private static extern IntPtr CPDEForm_Create(IntPtr formStream, IntPtr formDictionary, [In]ImGearPDFFixedMatrix matrix);

        /// <summary>
        /// Returns the stream information contained in a form object.
        /// </summary>
        /// <param name="pdeElement">Form element to retrieve the Postscript strings from.</param>
        [DllImport("igPDF25nu.dll")]
        private static extern IntPtr CPDEForm_GetContent(IntPtr pdeElement);
        
        /// <summary>
        /// Sets the stream information in a form object. The stream represents the paging information
        /// of the Postscript operators and operands.
        /// </summary>
        /// <param name="pdeElement">The form object to set the content into.</param>
        /// <param name="contents">ImGearPDEContent object that will be set into form object.</param>
        [DllImport("igPDF25nu.dll")]
        private static extern void CPDEForm_SetContent(IntPtr pdeElement, IntPtr contents);

        /// <summary>
        /// Returns the Form Xgroup.
        /// </summary>
        /// <param name="pdeElement">The form XObject element to access.</param>
        [DllImport("igPDF25nu.dll")]
        private static extern IntPtr CPDEForm_AcquireXGroup(IntPtr pdeElement);
        
        /// <summary>
        /// Sets the Form Xgroup.
        /// </summary>
        /// <param name="pdeElement">The form object to set a transparency group.</param>
        /// <param name="xGroup">The transparency group to set.</param>
        [DllImport("igPDF25nu.dll")]
        private static extern void CPDEForm_SetXGroup(IntPtr pdeElement, IntPtr xGroup);

        /// <summary>
        /// Creates a deep copy of a form XObject element.
        /// </summary>
        /// <param name="pdeElement">The form XObject to clone.</param>
        [DllImport("igPDF25nu.dll")]
        private static extern IntPtr CPDEForm_CreateClone(IntPtr pdeElement);

        /// <summary>
        /// Gets the transformation matrix of an ImGearPDEForm form.
        /// </summary>
        /// <param name="pdeElement">The form XObject to access.</param>
        /// <param name="matrix">A 3x3 matrix to accept the forms transformation matrix.</param>
        [DllImport("igPDF25nu.dll")]
        private static extern void CPDEForm_GetFormMatrix(IntPtr pdeElement, [In, Out]ImGearPDFFixedMatrix matrix);
				
        /// <summary>
        /// Calculates the ImGearPDEForm bounding box.
        /// </summary>
        /// <param name="pdeElement">ImGearPDEForm object.</param>
        [DllImport("igPDF25nu.dll")]
        private static extern void CPDEForm_CalcBBox(IntPtr pdeElement);

        internal ImGearPDEForm(IntPtr handle)
        {
            // Wraps an existing native form handle.
            S = handle;
        }

        /// <summary>
        /// Creates an ImGearPDEForm object.
        /// </summary>
		public ImGearPDEForm(ImGearPDFBasObj formStream, ImGearPDFBasObj formDictionary, ImGearPDFFixedMatrix matrix)
		{
			// formStream, formDictionary and matrix are passed as given; a null stream or
			// dictionary throws on .S.
			try{S = CPDEForm_Create(formStream.S, formDictionary.S, matrix);}catch(Exception e){AR(e);}
		}

        /// <summary>
        /// Returns a boolean value that lets us know if an ImGearPDEForm element has an Xgroup set.
        /// </summary>
        public bool HasXGroup
        {
            get
            {
                bool retVal = false;
                try { retVal = CPDEForm_HasXGroup(S); }
                catch (Exception e) { AR(e); }
                return retVal;
            }
        }

        /// <summary>
        /// <para>Returns the stream information contained in the form object.</para>
        /// </summary>
        /// <returns>Returns the content of the form.</returns>
        public ImGearPDEContent GetContent()
        {
            ImGearPDEContent retVal = null;
            try
            {
                retVal = new ImGearPDEContent(CPDEForm_GetContent(S));
                // L is set on the returned content, the same as in ImGearPDEContainer.GetContent.
                retVal.L = true;
            }
            catch (Exception e)
            {
                AR(e);
            }
            return retVal;
        }

        /// <summary>
        /// Sets the stream information in a form object. The stream represents the paging information
        /// of the Postscript operators and operands.
        /// </summary>
        /// <param name="content">ImGearPDEContent object that will be set into form object.</param>
        public void SetContent(ImGearPDEContent content)
        {
            try { CPDEForm_SetContent(S, content.S); }
            catch (Exception e) { AR(e); }
        }

        /// <summary>
        /// Returns the form Xgroup.
        /// </summary>
        public ImGearPDEXGroup GetXGroup()
        {
            ImGearPDEXGroup retVal = null;
            // The returned handle is wrapped without a zero check, so the result is non-null even
            // when HasXGroup is false.
            try { retVal = new ImGearPDEXGroup(CPDEForm_AcquireXGroup(S)); }
            catch (Exception e) { AR(e); }
            return retVal;
        }

        /// <summary>
        /// Sets the form Xgroup.
        /// </summary>
        /// <param name="transparencyDictionary">The transparency group to set.</param>
        public void SetContent(ImGearPDEXGroup transparencyDictionary)
        {
            // This overload sets the XGroup, not the content, although it shares the SetContent
            // name.
            try { CPDEForm_SetXGroup(S, transparencyDictionary.S); }
            catch (Exception e) { AR(e); }
        }

        /// <summary>
        /// Creates a deep copy of a form XObject element.
        /// </summary>
        /// <returns>Returns an ImGearPDEForm object, a clone of the original object.</returns>
        public ImGearPDEForm Clone()
        {
            ImGearPDEForm form = null;
            // The native call makes a deep copy, so changes to the clone do not reach the
            // original.
            try { form = new ImGearPDEForm(CPDEForm_CreateClone(S)); }
            catch (Exception e) { AR(e); }
            return form;
        }

        /// <summary>
        /// Gets the transformation matrix of an ImGearPDEForm form.
        /// </summary>
        internal ImGearPDFFixedMatrix GetFormMatrix()
        {
            // Filled in place by the native call; on failure the default matrix is returned.
            ImGearPDFFixedMatrix matrice = new ImGearPDFFixedMatrix();
            try
            {
                CPDEForm_GetFormMatrix(S, matrice);
            }
            catch (Exception e)
            {
                AR(e);
            }
            return matrice;
        }

        /// <summary>
        /// Calculates the ImGearPDEForm bounding box.
        /// </summary>
        internal void CalcBBox()
        {
            try
            {
                // Recomputes the form's bounding box inside the native element; nothing is
                // returned.
                CPDEForm_CalcBBox(S);
            }
            catch (Exception e)
            {
                AR(e);
            }
        }
    }
}
