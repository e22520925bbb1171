using System;
using System.Linq;

namespace ImageGear.Formats.PDF.Forms
{
	/// <summary>
	/// This class represents an ACROFORM combobox field.
	/// It allows you to set all the attributes through the public properties of
	/// of this class.
	/// </summary>
	public sealed class ComboBox : ChoiceField
	{
		/// <summary>
		/// Wraps a native choice field handle owned by the given document; instances are made by
		/// Form.CreateField from the native field type.
		/// </summary>
		internal ComboBox(IntPtr subtype, ImGearPDFDocument owner) : base(subtype, owner)
		{
		}

		/// <summary>
		/// Gets or sets the first value of the combo box.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> object containing first value of the combobox.
		/// </value>
		public string Value
		{
			// Reads only the first entry of Values, and an empty selection reads as an empty
			// string rather than null.
			get { return Values.Count() > 0 ? Values[0] : ""; }
			// Replaces every current value with a single-element array, so any earlier selection
			// is dropped.
			set { Values = new string[] {value}; }
		}

		/// <summary>
		/// Gets or sets the default first value of the combo box.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> object containing default first value of the combobox.
		/// </value>
		public string DefaultValue
		{
			// An empty default list reads as an empty string rather than null.
			get { return DefaultValues.Count() > 0 ? DefaultValues[0] : ""; }
			set { DefaultValues = new string[] {value}; }
		}

		/// <summary>
		/// Determines if the user can enter a custom value.
		/// </summary>
		/// <value>
		/// true if the user can enter a custom value
		/// </value>
		public bool Edit
		{
			get { return GetFlags( FieldFlags.PushButtonsAndComboBoxesFlagsEdit ); }
			set { SetFlags( FieldFlags.PushButtonsAndComboBoxesFlagsEdit, value ); }
		}

		/// <summary>
		/// Determines if the options are sorted.
		/// </summary>
		/// <value>
		/// true if the options are sorted.
		/// </value>
		public bool Sort
		{
			get { return GetFlags( FieldFlags.ListAndComboBoxesFlagsSort ); }
			set { SetFlags( FieldFlags.ListAndComboBoxesFlagsSort, value ); }
		}

		/// <summary>
		/// Determines if the field should do spell checking.
		/// </summary>
		/// <value>
		/// true if the field should not do spell checking.
		/// </value>
		public bool DoNotSpellCheck
		{
			get { return GetFlags( FieldFlags.ChoiceFlagsDoNotSpellCheck ); }
			set { SetFlags( FieldFlags.ChoiceFlagsDoNotSpellCheck, value ); }
		}

		/// <summary>
		/// Determines if new value should commit or not commit immediately
		/// upon the selection change.
		/// </summary>
		/// <value>
		/// true if new value should commit immediately upon the selection 
		/// change.
		/// </value>
		public bool CommitOnSelectionChange
		{
			get { return GetFlags( FieldFlags.ComboBoxesFlagsCommitOnSelectionChange ); }
			set { SetFlags( FieldFlags.ComboBoxesFlagsCommitOnSelectionChange, value ); }
		}

		/// <summary>
		/// Creates an option and add it to the fields options array.
		/// </summary>
		/// <param name="optionLabel">The label of the option.</param>
		/// <returns>The added option object.</returns>
		public ChoiceOption AddOption( string optionLabel )
		{
			ChoiceOption result = null;
			try
			{
				// This overload passes the label as the export value too, so both read back the
				// same.
				var handle	= ChoiceField.CPDFAcroformChoiceField_AddOption( S, optionLabel, optionLabel );
				// The returned native handle is turned into a managed option by the inherited
				// collection.
				result		= ZB.L( handle );
			}
			catch ( System.Exception ex )
			{
				// A native failure is passed to AR, and the method then returns null instead of an
				// option.
				AR( ex );
			}

			return result;
		}

		/// <summary>
		/// Creates an option and add it to the fields options array.
		/// </summary>
		/// <param name="optionLabel">The label of the option.</param>
		/// <param name="exportValue">Value of option when exported.</param>
		/// <returns>The added option object.</returns>
		public ChoiceOption AddOption( string optionLabel, string exportValue )
		{
			// Stays null when the native call throws, so callers see null rather than the
			// exception, unless AR rethrows it.
			ChoiceOption result = null;
			try
			{
				var handle	= ChoiceField.CPDFAcroformChoiceField_AddOption( S, optionLabel, exportValue );
				result		= ZB.L( handle );
			}
			catch ( System.Exception ex )
			{
				AR( ex );
			}

			return result;
		}
	}
}
