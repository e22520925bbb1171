using System;
using System.Linq;
using System.Runtime.InteropServices;
using ImageGear.Core;

using A;

namespace ImageGear.Formats.PDF.Forms
{
	/// <summary>
	/// Represents a RadioGroup Acroform field within an <see cref="ImGearPDFDocument" />.
	/// A radio group can contain one or more <see cref="RadioButtonWidgetAnnotation" />
	/// objects to define their appearance on a given page.
	/// </summary>
	public sealed class RadioGroup : ChoiceField
	{
        #region Alternative Constructors
		/// <summary>
		/// Radio group whose options are each tied to one radio button widget.
		/// </summary>
		internal RadioGroup( IntPtr handle, ImGearPDFDocument document )
			: base( handle, document )
		{
		}
		#endregion

		#region P/Invoke
		[DllImport( "igPDF25nu.dll", CharSet=CharSet.Ansi )]
		private static extern IntPtr CPDFAcroformButtonChoiceField_AddChoiceOption( IntPtr handle, IntPtr widget, [MarshalAs( UnmanagedType.LPWStr )]String exportValue );
		#endregion

		#region Public Properties
		/// <summary>
		/// Determines whether the currently selected radio button is kept from being
		/// toggled to off by the user clicking it again.
		/// </summary>
		public bool NoToggleToOff
		{
			get
			{
				// Shares the flag store of the base field; only this bit changes.
				return HasFlag( MUC.F );
			}
            set
            {
				SetFlag( MUC.F, value );
			}
		}

		/// <summary>
		/// Determines whether all of the radio buttons (or widgets) in the group are
		/// synchronized at all times.
		/// </summary>
		public bool RadiosInUnison
		{
			get
			{
				return HasFlag( MUC.Q );
			}
            set
            {
				SetFlag( MUC.Q, value );
			}
		}

		/// <summary>
		/// The text value or caption associated with the radio group.
		/// Each <see cref="RadioGroup" /> is limited to having only one value at a time,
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
				// Goes through Values, so the native checks reject a value the group does not
				// accept.
				Values = new string[] { value };
			}
		}

		/// <summary>
		/// The default text value or caption associated with the radio group.
		/// Each <see cref="RadioGroup" /> is limited to having only one value at a time,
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
		#endregion

		#region Public Methods
		/// <summary>	
		/// Adds a widget to the <see cref="RadioGroup" /> that corresponds to the given export
		/// value.
		/// 
		/// The <see cref="ChoiceOption" /> returned from this method is
		/// added to the <see cref="ChoiceField.Options" /> collection object for
		/// the radio group.
		/// </summary>
		/// <param name="widget">The new <see cref="RadioButtonWidgetAnnotation" />
		/// to add as a <see cref="ChoiceOption" />'s <see cref="ChoiceOption.Widget" />.</param>
		/// <param name="exportValue">The export value (scripting/submission/SpawnField value) to give the option</param>
		/// <returns>A <see cref="ChoiceOption" /> object corresponding to the newly added widget.</returns>
		public ChoiceOption AddOption( RadioButtonWidgetAnnotation widget, string exportValue )
		{
			ChoiceOption action = null;

			try
			{
				IntPtr objPtr = CPDFAcroformButtonChoiceField_AddChoiceOption( S, widget.S, exportValue );
				// The native option is wrapped and added to Options; on failure null is returned.
				action = (ChoiceOption)m_options.L( objPtr );
			}
			catch ( Exception error )
			{
				AR( error );
			}

			return action;
		}

		/// <summary>
		/// Adds a new <see cref="RadioButtonWidgetAnnotation" /> to the <see cref="RadioGroup" />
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
			return AddOption( new RadioButtonWidgetAnnotation( page, rect ), exportValue );
		}
		#endregion
	}
}
