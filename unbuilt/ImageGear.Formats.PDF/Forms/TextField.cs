using System;
using System.Linq;
using System.Text;

using ImageGear.Core;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF.Forms
{
	/// <summary>
	/// This class represents an ACROFORM text field.
	/// It allows you to set all the attributes through the public properties of
	/// of this class.
	/// </summary>
	public sealed class TextField : Field
	{
		#region DLL interface

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFTextAcroformField_GetRichTextValue" )]
		static private extern int CPDFTextAcroformField_GetRichTextValue(IntPtr textfield,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder value, int count);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFTextAcroformField_SetRichTextValue" )]
		static private extern void CPDFTextAcroformField_SetRichTextValue(IntPtr textfield,
			[MarshalAs(UnmanagedType.LPWStr)] string value);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFTextAcroformField_GetMaxLength" )]
		static private extern int CPDFTextAcroformField_GetMaxLength(IntPtr textfield);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFTextAcroformField_SetMaxLength" )]
		static private extern void CPDFTextAcroformField_SetMaxLength(IntPtr textfield, int maxlen);

		#endregion

		/////////////////////////////////////////////////////////////
		// constructor

		internal TextField(IntPtr subtype, ImGearPDFDocument owner)
			: base(subtype, owner)
		{
		}
		public string RichTextValue
		{
			get
			{
				try
				{
					// The first call with a null buffer and zero size asks only for the length
					// needed, which sets the builder's capacity.
					StringBuilder sb = new StringBuilder(CPDFTextAcroformField_GetRichTextValue(S, null, 0));
					// Passes capacity plus one so the native side has room for the terminating
					// null character; the return value is not used.
					int result = CPDFTextAcroformField_GetRichTextValue(S, sb, sb.Capacity + 1);
					return sb.ToString();
				}
				catch(Exception ex)
				{
					// A failure is routed to AR and the getter falls back to an empty string.
					AR(ex);
					return "";
				}
			}
			set
			{
				try
				{
					CPDFTextAcroformField_SetRichTextValue(S, value);
				}
				catch(Exception ex)
				{
					AR(ex);
				}
			}
		}

		/////////////////////////////////////////////////////////////
		// properties
		/// <summary>
		/// Represents the maximum length in bytes of the field’s text, if
		/// limited. If set to -1, unlimited character size will be allowed.
		/// </summary>
		public int MaxLength
		{
			get
			{
				// Starts at -1, the documented value for unlimited length, so a failed native call
				// reads as unlimited.
				int result = -1;
				try
				{
					result = CPDFTextAcroformField_GetMaxLength( S );
				}
				catch ( System.Exception ex )
				{
					AR( ex );
				}
				return result;
			}
			set
			{
				try
				{
					// The value goes to the native field unchecked, so negative numbers other than
					// -1 are the native side's concern.
					CPDFTextAcroformField_SetMaxLength( S, value );
				}
				catch ( System.Exception ex )
				{
					AR( ex );
				}
			}
		}

		/// <summary>
		/// Determines if the field can consist of multiple lines of text or just
		/// a single line.
		/// </summary>
		/// <value>
		/// <b>true</b> if the text field can consist of multiple lines of text;
		/// <b>false</b> if the text field can consist of a single line of text.
		/// </value>
		public bool MultiLine
		{
			get { return GetFlags( FieldFlags.TextFlagsMultiline ); }
			set { SetFlags( FieldFlags.TextFlagsMultiline, value ); }
		}

		/// <summary>
		/// Determines if the field is a password field.
		/// If this field is set to <b>true</b>, the PDF Reader should not echo the
		/// characters typed by the user.
		/// Password fields should not be exported.
		/// </summary>
		/// <value>
		/// <b>true</b> if the text field is a password field;
		/// <b>false</b> if the text field is not a password field.
		/// </value>
		public bool Password
		{
			get { return GetFlags( FieldFlags.TextFlagsPassword ); }
			set { SetFlags( FieldFlags.TextFlagsPassword, value ); }
		}

		/// <summary>
		/// Determines the way user can select the file to submit.
		/// </summary>
		/// <value>
		/// <b>true</b> if the text field is intended for file selection;
		/// <b>false</b> if the text field is not intended for file selection.
		/// </value>
		public bool FileSelect
		{
			get { return GetFlags( FieldFlags.TextFlagsFileSelect ); }
			set { SetFlags( FieldFlags.TextFlagsFileSelect, value ); }
		}

		/// <summary>
		/// Determines if spell checking should be performed.
		/// </summary>
		/// <value>
		/// <b>true</b> if the field should not do spell checking;
		/// <b>false</b> if the field should do spell checking.
		/// </value>
		public bool DoNotSpellCheck
		{
			// Uses the choice-field flag constant for spell checking on a text field as well.
			get { return GetFlags( FieldFlags.ChoiceFlagsDoNotSpellCheck ); }
			set { SetFlags( FieldFlags.ChoiceFlagsDoNotSpellCheck, value ); }
		}

		/// <summary>
		/// Determines the way reader handles new line characters.
		/// If this field is set to <b>true</b>, reader should not scroll the text and
		/// thus the client must ensure that the text fits within the rectangle
		/// specified for the fields visual appearance.
		/// </summary>
		/// <value>
		/// <b>true</b> if the text field should not scroll;
		/// <b>false</b> if the field text fits within the rectangle.
		/// </value>
		public bool DoNotScroll
		{
			get { return GetFlags( FieldFlags.TextFlagsDoNotScroll ); }
			set { SetFlags( FieldFlags.TextFlagsDoNotScroll, value ); }
		}

		/// <summary>
		/// Determines if the field is a comb field.
		/// If this field is set to <b>true</b>, the field should be broken into N
		/// equally spaced positions, where N is the number of characters specified
		/// in the property <see cref="MaxLength"/> and the width of the text field is
		/// divided into N equal-sized cells.
		/// Each character of the field’s value should be drawn centered in a cell.
		/// </summary>
		/// <value>
		/// <b>true</b> if the text field is a comb field;
		/// <b>false</b> if the text field is not a comb field.
		/// </value>
		public bool Comb
		{
			get { return GetFlags( FieldFlags.TextFlagsComb ); }
			set { SetFlags( FieldFlags.TextFlagsComb, value ); }
		}

		/// <summary>
		/// Determines if the value of the field is represented as rich text.
		/// </summary>
		public bool RichText
		{
			get { return GetFlags( FieldFlags.TextFlagsRichText ); }
			set { SetFlags( FieldFlags.TextFlagsRichText, value ); }
		}

		/// <summary>
		/// Gets or sets the text of the text field.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> object containing text of the text field.
		/// </value>
		public string Value
		{
			// A text field keeps its text as the first entry of Values; with no entry it reads as
			// an empty string.
			get { return Values.Count() > 0 ? Values[0] : ""; }
			// Setting the text discards any other entries and leaves exactly one value.
			set { Values = new string[] {value}; }
		}
		
		/// <summary>
		/// Gets or sets the default text of the text field.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> object containing default text of the text
		/// field.
		/// </value>
		public string DefaultValue
		{
			get { return DefaultValues.Count() > 0 ? DefaultValues[0] : ""; }
			set { DefaultValues = new string[] {value}; }
		}
	}
}
