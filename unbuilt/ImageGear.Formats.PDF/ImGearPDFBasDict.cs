using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
	/// <summary>
	/// <para>
	/// Contains set, get, and remove commands to work on a basic dictionary.
	/// A Basic Dictionary is a dictionary that is amount the top level of the hierarchy
	/// tree. Dictionaries are usually associated with a PDF keyword.
	/// An example of a basic dictionary is the Root dictionary in the trailer section of
	/// the cosObj tree. It is an associative array in that the key is matched to a value,
	/// also known as a keyword and a value. The value may be any type of cosObj, even
	/// a dictionary, thus allowing nested dictionaries.
	/// </para>
	///	<para>Requirements:</para>
	///	<para>Class level:	ImGearPDFLicense</para>
	///	<para>DLL:			igPDF25nu.dll</para>
	/// </summary>
	public sealed class ImGearPDFBasDict : ImGearPDFBasObj
	{
        // All Interop function calls utilize the library DLL igPDF25nu.dll
		// Dictionary functions
		/// <summary>
		/// <para>Creates a new dictionary object.</para>
		/// </summary>
		/// <param name="document">--Document which will contain the new dict object.</param>
		/// <param name="isIndirect">--1=indirect object reference, 0=direct object.</param>
		/// <param name="lengthGuess">--Estimation of the real dictionary length, or 0 if unknown.</param>
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CCosDict_Create(IntPtr document,ushort isIndirect,System.UInt32 lengthGuess);

		/// <summary>
		/// <para>Sets an item in a dictionary using the key name.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">--The key that identifies the item.</param>
		/// <param name="value">--The value of the item to insert.</param>
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosDict_Put (IntPtr hCosDict, IntPtr key, IntPtr value);
        
		/// <summary>
		/// <para>Sets a basic int item to a specified item in a dictionary.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">--Name of key for value lookup.</param>
		/// <param name="isIndirect">--Object is indirect reference (UWORD).</param>
		/// <param name="integerValue">--New integer value for item.</param>
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosDict_PutInt (IntPtr document, IntPtr key, ushort isIndirect, int integerValue);
        
		/// <summary>
		/// <para>Sets a fixed item to a specified item in a dictionary.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">--Name of key for value lookup.</param>
		/// <param name="isIndirect">--Object is indirect reference (UWORD).</param>
		/// <param name="fixedValue">--New value for item.</param>
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosDict_PutFixed (IntPtr hCosDict, IntPtr key, ushort isIndirect, int fixedValue);
        
		/// <summary>
		/// <para>Sets a bool item to a specified item in a dictionary.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">--Name of key for value lookup.</param>
		/// <param name="isIndirect">--Object is indirect reference (UWORD).</param>
		/// <param name="boolValue">--New value for item.</param>
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosDict_PutBool (IntPtr hCosDict, IntPtr key, ushort isIndirect, ushort boolValue);
        
		/// <summary>
		/// <para>Sets a name item to a specified key in a dictionary.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">--Name of key for name lookup</param>
		/// <param name="isIndirect">--Object is indirect reference (ushort).</param>
		/// <param name="name">--New name item for key lookup.</param>
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosDict_PutName (IntPtr hCosDict, IntPtr key, ushort isIndirect, IntPtr name);
        
		/// <summary>
		/// <para>Checks if a certain key already exists in the dictionary.</para>
		/// </summary>
		/// <param name="key">--The key to check for.</param>
		[DllImport("igPDF25nu.dll")]
		private static extern bool CCosDict_Known (IntPtr hCosDict, IntPtr key);
        
		/// <summary>
		/// <para>Returns the value associated with particular key.</para>
		/// </summary>
		/// <param name="key">Name of key for value lookup.</param>
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CCosDict_Get (IntPtr hCosDict, IntPtr key);
        
		/// <summary>
		/// <para>Removes a key and its value from a dictionary.</para>
		/// </summary>
		/// <param name="key">--Name of key for value lookup.</param>
		[DllImport("igPDF25nu.dll")]
		private static extern void CCosDict_Remove (IntPtr hCosDict, IntPtr key);

		/// <summary>
		/// Wraps an existing native dictionary handle without creating a new one.
		/// </summary>
		internal ImGearPDFBasDict(IntPtr handle)
        {
            S = handle;
        }

		/// <summary>
		/// Internal overload taking the document wrapper directly; the public constructor goes
		/// through ImGearPDFDocument.PDFDoc.
		/// </summary>
		internal ImGearPDFBasDict(A.EPC document, bool isIndirect, uint length)
		{
			try
			{
                // The indirect flag becomes a ushort through ImGearPDF.EB. A length of 0 means the
                // final size is unknown.
                S = CCosDict_Create(document.S, ImGearPDF.EB(isIndirect), length);
			}
			catch(Exception e)
			{
				// On failure S keeps its default value and the exception goes to AR.
				AR(e);
			}
		}

        /// <summary>
        /// <para>Creates a new dictionary object.</para>
        /// </summary>
        /// <param name="isIndirect">--True object is an indirect object reference, false object is direct.</param>
        /// <param name="length">--Estimation of the real dictionary length, or 0 if unknown.</param>
        /// <param name="document">--Document which will contain the new dict object.</param>
        // This function is used to create a new dictionary object.
        public ImGearPDFBasDict(ImGearPDFDocument document, bool isIndirect, uint length)
        {
            // Same native create as the internal constructor; a null document throws inside the
            // try.
            try
            {
                S = CCosDict_Create(document.PDFDoc.S, ImGearPDF.EB(isIndirect), length);
            }
            catch (Exception e)
            {
                AR(e);
            }
        }
		/// <summary>
		/// <para>Sets an item in a dictionary using the key name.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">--The key that identifies the item.</param>
		/// <param name="value">--The value of the item to insert.</param>
		public void Put(ImGearPDFAtom key, ImGearPDFBasObj value)
		{
            // An existing key is overwritten, not duplicated. A null key or value throws on .S.
            try { CCosDict_Put(S, key.S, value.S); }
            catch (Exception e) { AR(e); }
		}

		/// <summary>
		/// <para>Sets a basic int item to a specified item in a dictionary.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">Name of key for value lookup.</param>
		/// <param name="isIndirect">Object is indirect reference (set flag).</param>
		/// <param name="value">New value for item.</param>
		public void PutInt(ImGearPDFAtom key, bool isIndirect, int value)
		{
			// Replaces any existing value under the key, as Put does.
			try{CCosDict_PutInt(S, key.S, ImGearPDF.EB(isIndirect), value);}catch(Exception e){AR(e);}
		}

		/// <summary>
		/// <para>Sets a fixed item to a specified item in a dictionary.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">--Name of key for value lookup.</param>
		/// <param name="isIndirect">--Object is indirect reference (flag).</param>
		/// <param name="value">--New value for item.</param>
		public void PutFixed(ImGearPDFAtom key, bool isIndirect, int value)
		{
			// The int is passed through unchanged as a fixed-point value; no conversion from
			// double happens here.
			try{CCosDict_PutFixed(S, key.S, ImGearPDF.EB(isIndirect), value);}catch(Exception e){AR(e);}
		}

		/// <summary>
		/// <para>Sets a bool item to a specified item in a dictionary.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">--Name of key for value lookup.</param>
		/// <param name="isIndirect">--Object is indirect reference (flag).</param>
		/// <param name="value">--New value for item.</param>
		public void PutBool(ImGearPDFAtom key, bool isIndirect, bool value)
		{
			// Both flags become ushort through ImGearPDF.EB to match the native signature.
			try{CCosDict_PutBool(S, key.S, ImGearPDF.EB(isIndirect), ImGearPDF.EB(value));}catch(Exception e){AR(e);}
		}

		/// <summary>
		/// <para>Sets a name item to a specified key in a dictionary.</para>
		/// <para>If the key already exists in the dictionary, the value is replaced by the given one.</para>
		/// </summary>
		/// <param name="key">--Name of key for name lookup.</param>
		/// <param name="isIndirect">--Object is indirect reference (flag).</param>
		/// <param name="name">--New name item for key lookup.</param>
		public void PutName(ImGearPDFAtom key, bool isIndirect, ImGearPDFAtom name)
		{
			// Both key and name are atoms; either being null throws on .S.
			try{CCosDict_PutName(S, key.S, ImGearPDF.EB(isIndirect), name.S);}catch(Exception e){AR(e);}
		}

		/// <summary>
		/// <para>Checks if a certain key already exists in the dictionary.</para>
		/// </summary>
		/// <param name="key">--The key to check for.</param>
		/// <returns>Returns true if the of the key exists in the dictionary, false if key was not found.</returns>
		public bool Known(ImGearPDFAtom key)
		{
            // Stays false when the native call throws, so a failure reads the same as a missing
            // key.
            bool found = false;
            try { found = CCosDict_Known(S, key.S); }
            catch (Exception e) { AR(e); }
			return found;
		}

		/// <summary>
		/// <para>Returns the value associated with particular key.</para>
		/// </summary>
		/// <param name="key">Name of key for value lookup.</param>
		/// <returns>Returns the value associated with the key.</returns>
		public ImGearPDFBasObj Get(ImGearPDFAtom key)
		{
			// Stays null on failure. A missing key is not special-cased here; GetOrNull does that.
			ImGearPDFBasObj item = null;
			try{item = SE(CCosDict_Get(S, key.S));}catch(Exception e){AR(e);}
			return item;		
		}

		/// <summary>
		/// <para>Removes a key and its value from a dictionary.</para>
		/// </summary>
		/// <param name="key">--Name of key for value lookup.</param>
        public void Remove(ImGearPDFAtom key)
        {
            // Removes the key together with its value.
            try { CCosDict_Remove(S, key.S); }
            catch (Exception e) { AR(e); }
        }
		//For C# friendliness
		internal ImGearPDFBasObj GetOrNull(ImGearPDFAtom key)
		{
			// Checking Known first keeps Get from being called for an absent key. A missing key
			// then yields a fresh ImGearPDFBasNull object rather than null, so callers never
			// receive null from this method.
			ImGearPDFBasObj item;
			if(this.Known(key))
			{
				item = Get(key);
			}
			else
			{
				item = new ImGearPDFBasNull();
			}
			return item;
		}
	}
}
