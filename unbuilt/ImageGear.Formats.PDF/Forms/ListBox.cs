using System;
using System.Runtime.InteropServices;
using ImageGear.Core;

using A;

namespace ImageGear.Formats.PDF.Forms
{
	/// <summary>
	/// Represents a ListBox Acroform field within an <see cref="ImGearPDFDocument" />.
	/// </summary>
	public sealed class ListBox : ChoiceField
	{
        #region Alternative Constructors
		internal ListBox( IntPtr handle, ImGearPDFDocument document )
			: base( handle, document )
		{
		}
		#endregion

		#region P/Invoke
		[DllImport( "igPDF25nu.dll" )]
		private static extern Int32 CPDFListBoxAcroformField_GetTopIndex( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFListBoxAcroformField_SetTopIndex( IntPtr handle, Int32 index );
		#endregion

		#region Public Properties
		/// <summary>
		/// The top index is the zero-based index of the first visible option
		/// in the list box.
		/// </summary>
		public Int32 TopIndex
		{
			get
			{
				// -1 is returned only if the native call fails.
				Int32 returnIndex = -1;

				try
				{
					returnIndex = CPDFListBoxAcroformField_GetTopIndex( S );
				}
				catch ( Exception error )
				{
					AR( error );
				}

				return returnIndex;
			}
			set
			{
				try
				{
					CPDFListBoxAcroformField_SetTopIndex( S, value );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}

		/// <summary>
		/// When true, sorts the list box options alphabetically upon display.
		/// </summary>
		public bool Sort
		{
			get
			{
				return HasFlag( MUC.K );
			}
            set
            {
				SetFlag( MUC.K, value );
			}
		}

		/// <summary>
		/// If true, selections may be extended across the options in the list box.
		/// </summary>
		public bool MultiSelect
		{
			get
			{
				// Only the flag changes; the current selection is left as it is.
				return HasFlag( MUC.M );
			}
            set
            {
				SetFlag( MUC.M, value );
			}
		}

		/// <summary>
		/// Gets or sets the commit-on-selection-change flag of the list box.
		/// </summary>
		public bool CommitOnSelectionChange
		{
			get
			{
				return HasFlag( MUC.S );
			}
            set
            {
				SetFlag( MUC.S, value );
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Add option to the list box. Label and option value are same.
		/// </summary>
		/// <param name="optionLabel">option label or string to display</param>
		/// <returns></returns>
		public ChoiceOption AddOption( string optionLabel )
		{
			ChoiceOption action = null;

			try
			{
				// The label is passed twice so the displayed text and export value match.
				IntPtr objPtr = CPDFAcroformTextChoiceField_AddChoiceOption( S, optionLabel, optionLabel );
				action = (ChoiceOption)m_options.L( objPtr );
			}
			catch ( Exception error )
			{
				AR( error );
			}

			return action;
		}

        /// <summary>
        /// Add option to the list box. Label and option value can be different.
        /// </summary>
        /// <param name="optionLabel">option label or string to display</param>
        /// <param name="exportValue">option value</param>
        /// <returns></returns>
		public ChoiceOption AddOption( string optionLabel, string exportValue )
		{
			ChoiceOption action = null;

			try
			{
				IntPtr objPtr = CPDFAcroformTextChoiceField_AddChoiceOption( S, optionLabel, exportValue );
				// The new option is wrapped and cached in Options; on failure null is returned.
				action = (ChoiceOption)m_options.L( objPtr );
			}
			catch ( Exception error )
			{
				AR( error );
			}

			return action;
		}
		#endregion
	}
}
