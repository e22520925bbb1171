/*
 * Exposes the form's fonts as a read-only collection by forwarding count, name and index lookups
 * to the native library. Each lookup catches exceptions, passes them to AR and returns a default
 * value (0 or null). Enumeration walks indexes from zero up to the count read at its start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ImageGear.Core;
using System.Runtime.InteropServices;
using ImageGear.Formats.PDF;
using ImageGear.Formats.PDF.Forms.Internal;
using ImageGear.Formats.PDF.Forms;

namespace ImageGear.Formats.PDF.Forms
{
	internal sealed class FormFontCollection : ImGearPDFObject, IEnumerable
	{
		/// <summary>
		/// None of the native font calls take a form or document handle, so S is never consulted
		/// here.
		/// </summary>
		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFAcroformField_GetFontCount" )]
		static internal extern int CPDFAcroformField_GetFontCount();

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFAcroformField_GetFontByName" )]
		static internal extern ImGearPDEFont CPDFAcroformField_GetFontByName(
			[MarshalAs(UnmanagedType.LPWStr)]string name);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFAcroformField_GetFontByIndex" )]
		static internal extern ImGearPDEFont CPDFAcroformField_GetFontByIndex(int index);

		internal FormFontCollection()
		{
		}

		/// <summary>
		/// The constructor never sets S, so there is no native handle to release.
		/// </summary>
		internal	override void	HC()
		{

		}

		/// <summary>
		/// Gets the font count.
		/// </summary>
		public	int	Count
		{
			get
			{
				int result = 0;
				try
				{
					result = CPDFAcroformField_GetFontCount();
				}
				catch ( Exception ex )
				{
					AR( ex );
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the font with the given name.
		/// </summary>
		//![fonts_FindFont]
		public	ImGearPDEFont this[string name]
		{
			get
			{
				ImGearPDEFont result = null;
				try
				{
					result = CPDFAcroformField_GetFontByName(name);
				}
				catch (Exception ex)
				{
					AR(ex);
				}
				return result;
			}
		}
		//![fonts_FindFont]

		/// <summary>
		/// Gets the font at the given index.
		/// </summary>
		//![fonts_GetFont]
		public ImGearPDEFont this[int index]
		{
			get
			{
				ImGearPDEFont result = null;
				try
				{
					result = CPDFAcroformField_GetFontByIndex(index);
				}
				catch (Exception ex)
				{
					AR(ex);
				}
				return result;
			}
		}
		//![fonts_GetFont]

		#region GetEnumerator

		/// <summary>
		/// Implementation of IEnumerable.
		/// </summary>
		public	IEnumerator<ImGearPDEFont>	GetEnumerator()
		{
			// Count is read once, so the loop visits that many indexes; a failed Count yields 0
			// and an empty enumeration.
			int count = Count;
			for ( int index = 0; index < count; index++ )
				yield return this[index];
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion

	}
}
