using System;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
	/// <summary>
	/// <para>Contains the ability to get, set, add, and delete objects in a basic array.</para>
	/// <para>ImGearPDFBasArray.Length can be changed by using the Put method when the index is greater than the range.</para>
	/// <para>Requirements:</para>
	/// <para>Class level:	ImGearPDFLicense</para>
	/// <para>DLL:			igPDF25nu.dll</para>
	/// </summary>
	public sealed class ImGearPDFBasArray : ImGearPDFBasObj
	{										 
		// All imported function calls utilize the library DLL igPDF25nu.dll
		//Array functions
		
		// Array access functions
		/// <summary>
		/// <para>Gets the length of the array object C. Returns the length of the array object.</para>
		/// </summary>
		// This function is used to get the length of the input array.
		[DllImport("igPDF25nu.dll")]
		private static extern int CCosArray_GetLength (IntPtr arrayObject);
           
		/// <summary>
		/// <para>Creates a new array object.</para>
		/// <para>Returns a handle to the new array object.</para>
		/// </summary>
		/// <param name="isIndirect">true-Indirect/false=Direct</param>
		/// <param name="lengthGuess">--Estimation of the real array length,or 0 if unknown.</param>
		/// <param name="document">--Document which will contain the new array object.</param>
		// This function is used to create a new array object, based on an indirect reference to true or false.
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CCosArray_Create(IntPtr document,ushort isIndirect,System.UInt32 lengthGuess);

		/// <summary>
		/// <para>Sets an item on an array using the key index.</para>
		/// <para>If the index is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the index is beyond the range of the array, the gap between the old end of the array and the new item
		/// is filled with the Null object.</para>
		/// </summary>
		/// <param name="index">--The item's index to insert.</param>
		/// <param name="valueItem">--The value of the item to insert.</param>
		// This function is used to set an item on an array using the key index.
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosArray_Put (IntPtr arrayObject, int index, IntPtr valueItem);
		/// <summary>
		/// <para>Sets an int item on an array specified by the index.</para>
		/// <para>If the index is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the index is beyond the range of the array, the gap between the old end of the array and the new item
		/// is filled with the Null object.</para>
		/// </summary>
		/// <param name="index">--The index of the key of the new int value.</param>
		/// <param name="isIndirect">--Object is indirect.</param>
		/// <param name="integerValue">--The int value.</param>
		// This function is used to write an int item to an indirect array specified by the index.
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosArray_PutInt (IntPtr arrayObject, int index, ushort isIndirect, int integerValue);
		/// <summary>
		/// <para>Sets a fixed item on an array using the key name.</para>
		/// <para>If the index is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the index is beyond the range of the array, the gap between the old end of the array and the new item
		/// is filled with the Null object.</para>
		/// </summary>
		/// <param name="fixedValue">--The fixed value</param>
		/// <param name="isIndirect">--Object is indirect.</param>
		/// <param name="index">--index of the the key.</param>
		// This function is used to write a fixed item to an indirect array specified by the index.
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosArray_PutFixed (IntPtr arrayObject, int index, ushort isIndirect, int fixedValue);
		/// <summary>
		/// <para>Sets a boolean value item on an array using the key index.</para>
		/// <para>If the index is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the index is beyond the range of the array, the gap between the old end of the array and the new item
		/// is filled with the Null object.</para>
		/// </summary>
		/// <param name="boolValue">--The bool value.</param>
		/// <param name="isIndirect">--Object is indirect.</param>
		/// <param name="index">--The index of the the key for this item.</param>
		// This function is used to set a boolean item on an array using the key index.
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosArray_PutBool (IntPtr arrayObject, int index, ushort isIndirect, ushort boolValue);
		/// <summary>
		/// <para>Sets an indirect name item on an array using the key index.</para>
		/// <para>If the index is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the index is beyond the range of the array, the gap between the old end of the array and the new item
		/// is filled with the Null object.</para>
		/// </summary>
		/// <param name="name">--Name value of the object.</param>
		/// <param name="isIndirect">--Object is indirect.</param>
		/// <param name="index">--The index of the the key.</param>
		// This function is used to set an item to the array from a name object using the key index.
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosArray_PutName (IntPtr arrayObject, int index, ushort isIndirect, IntPtr name);
		/// <summary>
		/// <para>Access an item in the array specified by the index.</para>
		/// <para>Returns the object for specified index in an array. </para>
		/// </summary>
		/// <param name="index">----the index to access the item</param>
		// This function is used to access an item in the array specified by the index.
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CCosArray_Get (IntPtr arrayObject, System.UInt32 index);
           
		/// <summary>
		/// <para>Removes a specified item from the array.</para>
		/// </summary>
		/// <param name="valueItem">------the item to remove </param>
		// This function is used to remove a specified item from the array.
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosArray_Remove(IntPtr arrayObject, IntPtr valueItem);
		/// <summary>
		/// <para>Removes the item at the specified index from an array</para>
		/// </summary>
		/// <param name="index">--the index to remove the item from array.</param>
		// This function is used to remove the item of the specified index from an array.
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosArray_RemoveNth(IntPtr arrayObject, int index);

		/// <summary>
		/// Wraps an existing native array without creating a new one; the caller supplies the
		/// handle as it stands.
		/// </summary>
		internal ImGearPDFBasArray(IntPtr handle)
        {
            S = handle;
        }

        /// <summary>
        /// Internal overload that takes the document wrapper directly, where the public constructor
        /// reaches it through ImGearPDFDocument.PDFDoc.
        /// </summary>
        internal ImGearPDFBasArray(A.EPC document, bool isIndirect, uint length)
		{
			try
			{
                // The native create takes the indirect flag as a ushort, so the bool is converted
                // with ImGearPDF.EB before the call. A length of 0 means the final size is
                // unknown.
                S = CCosArray_Create(document.S, ImGearPDF.EB(isIndirect), length);
			}
			catch(Exception e)
			{
				// On failure S is left at its default value; the exception is handed to AR rather
				// than rethrown here.
				AR(e);
			}
		}

        /// <summary>
        /// <para>Creates a new array object.</para>
        /// </summary>
        /// <param name="isIndirect">--true=Indirect, false=Direct</param>
        /// <param name="length">--Estimation of the real array length, or 0 if unknown.</param>
        /// <param name="document">--Document which will contain the new array object.</param>
        // This function is used to create a new array object.
        public ImGearPDFBasArray(ImGearPDFDocument document, bool isIndirect, uint length)
        {
            // Same native call as the internal constructor; only the source of the document handle
            // differs.
            try
            {
                // document and document.PDFDoc are dereferenced without a null check, so a null
                // document raises inside the try and goes to AR.
                S = CCosArray_Create(document.PDFDoc.S, ImGearPDF.EB(isIndirect), length);
            }
            catch (Exception e)
            {
                AR(e);
            }
        }
		/// <summary>
		/// <para>Gets the length of the array object C.</para>
		/// </summary>
		public int Length
		{
			get
			{
				// Stays 0 if the native call throws, so an unreadable array and an empty array
				// both report 0 unless AR rethrows.
				int length = 0;
				try{length = CCosArray_GetLength(S);}catch(Exception e){AR(e);}
				return (length);
			}
		}

		/// <summary>
		/// <para>Sets an item on an array using the key index.</para>
		/// <para>If the Count is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the Count is beyond the range of the array, the gap between the old end of the array and the new item
		/// is filled with the Null object.</para>
		/// </summary>
		/// <param name="index">--The item's index to insert.</param>
		/// <param name="value">--The value of the item to insert.</param>
		public void Put(int index, ImGearPDFBasObj value)
		{
			// Writing past the current end grows the array and fills the gap with Null objects.
			// For example, Put(5, x) on an array of length 2 leaves indexes 2 to 4 as Null and
			// makes Length 6. A null value throws on value.S and goes to AR.
			try{CCosArray_Put(S, index, value.S);}catch(Exception e){AR(e);}
		}

		/// <summary>
		/// <para>Sets an int item on an array using the key index.</para>
		/// <para>If the index is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the index is beyond the range of the array, the gap between the old end
		/// of the array and the new item is filled with the Null object.</para>
		/// </summary>
		/// <param name="index">--The index of the key of the new int value.</param>
		/// <param name="isIndirect">--Object is indirect.</param>
		/// <param name="value">--The int value.</param>
		public void PutInt(int index, bool isIndirect, int value)
		{
            // Same growth rule as Put: an index beyond the end extends the array with Null
            // entries.
            try { CCosArray_PutInt(S, index, ImGearPDF.EB(isIndirect), value); }
            catch (Exception e) { AR(e); }
		}

		/// <summary>
		/// <para>Sets a fixed item on an array using the key index.</para>
		/// <para>If the index is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the index is beyond the range of the array, the gap between the old end
		/// of the array and the new item is filled with the Null object.</para>
		/// </summary>
		/// <param name="value">--The fixed value.</param>
		/// <param name="isIndirect">--Object is indirect.</param>
		/// <param name="index">--The index of the the key.</param>
		public void PutFixed(int index, bool isIndirect, int value)
		{
			// The int is passed through unchanged as a fixed-point value; no conversion from
			// double happens here.
			try{CCosArray_PutFixed(S, index, ImGearPDF.EB(isIndirect), value);}catch(Exception e){AR(e);}
		}

		/// <summary>
		/// <para>Sets a boolean value item on an array using the key index.</para>
		/// <para>If the index is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the index is beyond the range of the array, the gap between the old end
		/// of the array and the new item is filled with the Null object.</para>
		/// </summary>
		/// <param name="value">--The bool value.</param>
		/// <param name="isIndirect">--Object is indirect.</param>
		/// <param name="index">--The index of the the key for this item.</param>
		public void PutBool(int index, bool isIndirect, bool value)
		{
			// Both the indirect flag and the value are converted with ImGearPDF.EB because the
			// native signature takes ushort for each.
			try{CCosArray_PutBool(S, index, ImGearPDF.EB(isIndirect), ImGearPDF.EB(value));}catch(Exception e){AR(e);}
		}

		/// <summary>
		/// <para>Sets an indirect name item on an array using the key index.</para>
		/// <para>If the index is beyond the range of the array, then the array length is automatically increased.</para>
		/// <para>If the index is beyond the range of the array, the gap between the old end
		/// of the array and the new item is filled with the Null object.</para>
		/// </summary>
		/// <param name="name">--Name value of the object.</param>
		/// <param name="isIndirect">--Object is indirect.</param>
		/// <param name="index">--The index of the the key.</param>
		public void PutName(int index, bool isIndirect, ImGearPDFAtom name)
		{
			// A null name throws on name.S and goes to AR.
			try{CCosArray_PutName(S, index, ImGearPDF.EB(isIndirect), name.S);}catch(Exception e){AR(e);}
		}

		/// <summary>
		/// <para>Access an item in the array specified by the index.</para>
		/// </summary>
		/// <param name="index">----the index to access the item</param>
		public ImGearPDFBasObj Get(uint index)
		{
			// Stays null if the native call throws, so callers must handle a null result.
			ImGearPDFBasObj item = null;
			// The index is unsigned here, while the Put and RemoveAt methods take a signed int.
			try{item = SE(CCosArray_Get(S, index));}catch(Exception e){AR(e);}
			return item;
		}

		/// <summary>
		/// <para>Removes a specified item from the array.</para>
		/// </summary>
		/// <param name="value">------the item to remove </param>
		public void Remove(ImGearPDFBasObj value)
		{
			// Removes by object identity as passed to the native call, not by index; a null value
			// throws on value.S.
			try{CCosArray_Remove(S, value.S);}catch(Exception e){AR(e);}
		}
		/// <summary>
		/// <para>Removes the item at the specified index from an array</para>
		/// </summary>
		/// <param name="index">--the index to remove the item from array.</param>
		public void RemoveAt(int index)
		{
			// Removes a single item by position; later items shift down by one.
			try{CCosArray_RemoveNth(S, index);}catch(Exception e){AR(e);}
		}
	}
}
