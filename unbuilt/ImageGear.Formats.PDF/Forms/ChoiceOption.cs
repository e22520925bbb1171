using System;
using System.Text;

using ImageGear.Core;
using ImageGear.Formats.PDF.Forms.Internal;

namespace ImageGear.Formats.PDF.Forms
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// This class represents one option of the ChoiceField, such as the fields
	/// created by any CreateComboBox
	/// (<see cref="Form.CreateComboBox(string, ComboBoxWidgetAnnotation)"/>,
	/// <see cref="Form.CreateComboBox(string, ImGearPDFPage, ImGearPDFFixedRect )"/>)
	/// or
	/// <see cref="Form.CreateListBox(string, ListBoxWidgetAnnotation)"/>,
	/// <see cref="Form.CreateListBox(string, ImGearPDFPage, ImGearPDFFixedRect)"/>
	/// function of the Form class.
	/// </summary>
	public sealed class ChoiceOption : ImGearPDFObject
	{
		#region Unmanaged functions

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFAcroformChoiceOption_GetLabel" )]
		static extern int CPDFAcroformChoiceOption_GetLabel( IntPtr handle,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder label, int labelBuffLen );

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFAcroformChoiceOption_GetExportValue" )]
		static extern int CPDFAcroformChoiceOption_GetExportValue( IntPtr handle,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder exportValue, int labelBuffLen );

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFAcroformChoiceOption_SetLabel" )]
		static extern int CPDFAcroformChoiceOption_SetLabel( IntPtr handle,
			[MarshalAs(UnmanagedType.LPWStr)] string label );

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroformChoiceOption_SetExportValue")]
		static extern int CPDFAcroformChoiceOption_SetExportValue(IntPtr handle,
			[MarshalAs(UnmanagedType.LPWStr)] string exportValue);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFAcroformChoiceOption_GetSelected" )]
		static internal extern bool CPDFAcroformChoiceOption_GetSelected( IntPtr handle );

		#endregion

		/// <summary>
		/// Wraps an existing native option handle; the option does not own it, which is why HC
		/// frees nothing.
		/// </summary>
		internal ChoiceOption( IntPtr handle )
		{
			S = handle;
		}

		/// <summary>
		/// This property sets/get the choice option label.
		/// </summary>
		/// <value>
		/// A <see cref="string"/> object containing the text.
		/// </value>
		public string Label
		{
			get
			{
				try
				{
					// The length query with a null buffer sizes the builder before the second call
					// fills it.
					StringBuilder sb = new StringBuilder(CPDFAcroformChoiceOption_GetLabel(S, null, 0));
					// Adds one to the capacity for the terminating null; the returned count is not
					// used.
					int	result		= CPDFAcroformChoiceOption_GetLabel(S, sb, sb.Capacity + 1);
					return sb.ToString();
				}
				catch ( Exception ex )
				{
					AR( ex );
					// Unlike the text field getters, a failure here yields null rather than an
					// empty string.
					return null;
				}
			}
			set
			{
				try
				{
					CPDFAcroformChoiceOption_SetLabel( S, value );
				}
				catch ( Exception ex )
				{
					AR( ex );
				}
			}
		}

		/// <summary>
		/// This property sets/gets the choice option export value.
		/// </summary>
		/// <value>
		/// A <see cref="string"/> object containing the exporting value.
		/// </value>
		public string ExportValue
		{
			get
			{
				try
				{
					StringBuilder sb = new StringBuilder(CPDFAcroformChoiceOption_GetExportValue(S, null, 0));
					int	result		= CPDFAcroformChoiceOption_GetExportValue(S, sb, sb.Capacity + 1);
					return sb.ToString();
				}
				catch ( Exception ex )
				{
					AR( ex );
					return null;
				}
			}
			set
			{
				try
				{
					CPDFAcroformChoiceOption_SetExportValue( S, value );
				}
				catch ( Exception ex )
				{
					AR( ex );
				}
			}
		}

		/// <summary>
		/// This property get the Selected status.
		/// </summary>
		/// <value>
		/// <c>true</c> if option is selected; <c>false</c> otherwise.
		/// </value>
		public bool Selected
		{
			get
			{
				try
				{
					// Read only: selection is changed through the owning field's values, not
					// through the option.
					return CPDFAcroformChoiceOption_GetSelected( S );
				}
				catch( Exception ex )
				{
					AR( ex );
					return false;
				}

			}
		}


		internal override void HC()
		// HC() - Handle Cleanup
		// Handles internal object cleanup
		{
			// Nothing to cleanup
		}
	}
}
