using System;
using System.Linq;
using System.Runtime.InteropServices;
using ImageGear.Core;

namespace ImageGear.Formats.PDF.Forms
{
	/// <summary>
	/// Represents a CheckBox Acroform field within an <see cref="ImGearPDFDocument" />.
	/// A check box can contain one or more <see cref="CheckBoxWidgetAnnotation" />
	/// objects to define their appearance on a given page.
	/// </summary>
	public sealed class CheckBox : ChoiceField
	{
        #region Alternative Constructors
		internal CheckBox( IntPtr handle, ImGearPDFDocument document )
			: base( handle, document )
		{
		}
		#endregion

		#region P/Invoke
		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFCheckBoxAcroformField_SetChecked( IntPtr handle, bool isDefault, bool isChecked );

		[DllImport( "igPDF25nu.dll", CharSet=CharSet.Ansi )]
		private static extern IntPtr CPDFAcroformButtonChoiceField_AddChoiceOption( IntPtr handle, IntPtr widget, [MarshalAs( UnmanagedType.LPWStr )]String exportValue );
		#endregion

		#region Public Properties
		/// <summary>
		/// Determines if the check box is "active", that is, whether its
		/// <b>current</b> value differs from the off state.
		/// </summary>
		public bool Checked
		{
			get
			{
				// The check box counts as checked whenever its first value differs from the
				// off-state string; no value means unchecked.
				if ( Values != null && Values.Length > 0 )
				{
					return ( Values[ 0 ] != A.BVC.B(30710) );
				}
				return false;
			}
            set
            {
				// False selects the current value rather than the default.
				CPDFCheckBoxAcroformField_SetChecked( S, false, value );
			}
		}

		/// <summary>
		/// Determines if the check box should be checked by default, meaning if we
		/// should reset the check box to it's <b>"default value"</b>.
		/// </summary>
		public bool CheckedByDefault
		{
			get
			{
				if ( DefaultValues != null && DefaultValues.Length > 0 )
				{
					return ( DefaultValues[ 0 ]!= A.BVC.B(30710) );
				}

				return false;
			}
            set
            {
				// True selects the default value rather than the current one.
				CPDFCheckBoxAcroformField_SetChecked( S, true, value );
			}
		}

		/// <summary>
		/// The text value associated with the check box.
		/// Each <see cref="CheckBox" /> is limited to having only one value at a time,
		/// unlike other multi-selection or multi-value fields, such as <see cref="ListBox" />, which
		/// enable multiple active values to be recorded simultaneously.
		/// </summary>
		public string Value
		{
			get
			{
				// With no value an empty string is returned, not null.
				if ( Values.Count() > 0 )
				{
					return Values[ 0 ];
				}

				return "";
			}
            set
            {
				// Goes through Values, so the native count and value checks still apply.
				Values = new string[] { value };
			}
		}

		/// <summary>
		/// The default text value associated with the check box.
		/// 
		/// Each <see cref="CheckBox" /> is limited to having only one value at a time,
		/// unlike other multi-selection or multi-value fields, such as <see cref="ListBox" />, which
		/// enable multiple active values to be recorded simultaneously.
		/// </summary>
		public string DefaultValue
		{
			get
			{
				if ( DefaultValues.Count() > 0 )
				{
					return DefaultValues[ 0 ];
				}

				return "";
			}
            set
            {
				DefaultValues = new string[] { value };
			}
		}

		/// <summary>
		/// The on-state export value for a check box, taken from the first
		/// entry of the <see cref="ChoiceField.Options" /> list for the <see cref="CheckBox" />.
		/// </summary>
		public string ExportValue
		{
			get
			{
				// Uses the first option only; a check box with no options makes this throw.
				return Options[ 0 ].ExportValue;
			}
            set
            {
				Options[ 0 ].ExportValue = value;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>	
		/// Adds a widget to the <see cref="CheckBox" /> that corresponds to the given export
		/// value.
		/// 
		/// The <see cref="ChoiceOption" /> returned from this method is
		/// added to the <see cref="ChoiceField.Options" /> collection object for
		/// the check box.
		/// </summary>
		/// <param name="widget">The new <see cref="CheckBoxWidgetAnnotation" />
		/// to add as a <see cref="ChoiceOption" />'s <see cref="ChoiceOption.Widget" />.</param>
		/// <param name="exportValue">The export value (scripting/submission/SpawnField value) to give the option</param>
		/// <returns>A <see cref="ChoiceOption" /> object corresponding to the newly added widget.</returns>
		public ChoiceOption AddOption( CheckBoxWidgetAnnotation widget, string exportValue )
		{
			ChoiceOption action = null;

			try
			{
				IntPtr objPtr = CPDFAcroformButtonChoiceField_AddChoiceOption( S, widget.S, exportValue );
				// The native option is wrapped and cached in Options; on failure null is returned.
				action = (ChoiceOption)m_options.L( objPtr );
			}
			catch ( Exception error )
			{
				AR( error );
			}

			return action;
		}

		/// <summary>
		/// Adds a new <see cref="CheckBoxWidgetAnnotation" /> to the <see cref="CheckBox" />
		/// and adds a new <see cref="ChoiceOption" /> to the collection in the
		/// <see cref="ChoiceField.Options" /> property to link the widget to a field value.
		/// </summary>
		/// <param name="page">The source page upon which to place the widget.</param>
		/// <param name="rect">The bounding box desired for the widget.</param>
		/// <param name="exportValue">The export value (scripting/submission/SpawnField value) to give the option</param>
		/// <returns>The newly added <see cref="ChoiceOption" /> object.</returns>
		public ChoiceOption AddOption( ImGearPDFPage page, ImGearPDFFixedRect rect, string exportValue )
		{
			// A new widget is made on the page and then linked to a new option.
			return AddOption( new CheckBoxWidgetAnnotation( page, rect ), exportValue );
		}
		#endregion
	}
}
