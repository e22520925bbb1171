using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using ImageGear.Formats.PDF.Forms.Internal;

using A;

namespace ImageGear.Formats.PDF.Forms
{
	/// <summary>
	/// Base of fields whose value is picked from a list of options; selections are stored as
	/// indices into Options.
	/// </summary>
	public abstract class ChoiceField : Field
	{
		internal readonly ChoiceOptionArray m_options;

		#region Alternative Constructors
		internal ChoiceField( IntPtr handle, ImGearPDFDocument document )
			: base( handle, document )
		{
			m_options = new ChoiceOptionArray( this );
		}
		#endregion

		#region P/Invoke
		[DllImport( "igPDF25nu.dll" )]
		internal static extern Int32 CPDFAcroformChoiceField_GetChoiceOptionCount( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern IntPtr CPDFAcroformChoiceField_GetChoiceOption( IntPtr handle, Int32 index );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern Int32 CPDFAcroformChoiceField_GetSelectedIndicesCount( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern Int32 CPDFAcroformChoiceField_GetSelectedIndices( IntPtr handle, Int32 index );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern Int32 CPDFAcroformChoiceField_GetDefaultSelectionCount( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern Int32 CPDFAcroformChoiceField_GetDefaultSelectionIndices( IntPtr handle, Int32 index );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern void CPDFAcroformChoiceField_AddOptionToDefaultSelection( IntPtr handle, Int32 index );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern void CPDFAcroformChoiceField_ClearDefaultSelection( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern void CPDFAcroformChoiceField_ClearSelection( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern void CPDFAcroformChoiceField_SelectOption( IntPtr handle, Int32 index, bool selected );

		[DllImport( "igPDF25nu.dll", CharSet=CharSet.Ansi )]
		internal static extern IntPtr CPDFAcroformTextChoiceField_AddChoiceOption( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]String label,
																		    [MarshalAs( UnmanagedType.LPWStr )]String exportValue );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern void CPDFAcroformChoiceField_RemoveAllChoiceOptions( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern void CPDFAcroformChoiceField_RemoveChoiceOption( IntPtr handle, Int32 index );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern Int32 CPDFAcroformChoiceField_IndexOfOption( IntPtr handle, IntPtr option );
		#endregion
		#region Public Properties
		/// <summary>
		/// List of <see cref="ChoiceOption" /> objects corresponding to the values
		/// available in a choice field.
		/// 
		/// Options can be removed from the field using the methods exposed
		/// by this object.
		/// </summary>
		public IList<ChoiceOption> Options
		{
			get
			{
				return (IList<ChoiceOption>)m_options;
			}
		}

		/// <summary>
		/// Index of the active selection, if any, in the choice field's Options list.
		/// 
		/// SelectedIndex will return -1 if nothing is selected.
		/// </summary>
		public Int32 SelectedIndex
		{
			get
			{
				try
				{
					// Only the first selected index is reported; with several selections the rest
					// are ignored here.
					if ( CPDFAcroformChoiceField_GetSelectedIndicesCount( S ) > 0 )
					{
						return CPDFAcroformChoiceField_GetSelectedIndices( S, 0 );
					}
				}
				catch ( Exception error )
				{
					AR( error );
				}

				return -1;
			}
			set
			{
				// Clearing first makes the new index the only selection.
				try
				{
					// clear the existing selection
					CPDFAcroformChoiceField_ClearSelection( S );

					// add the index to the selection
					CPDFAcroformChoiceField_SelectOption( S, value, true );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}

		/// <summary>
		/// Array of indices into the Options list to identify the currently selected
		/// option(s) in a multi-select list box.
		/// </summary>
		public Int32[] SelectedIndices
		{
			get
			{
				List<int> indicesList = new List<Int32>();

				try
				{
					Int32 indexCount = CPDFAcroformChoiceField_GetSelectedIndicesCount( S );
                    for (Int32 index = 0; index < indexCount; ++index)
                    {
                        indicesList.Add(CPDFAcroformChoiceField_GetSelectedIndices(S, index));
                    }
				}
				catch ( Exception error )
				{
					AR( error );
				}

				return indicesList.ToArray();
			}
			set
			{
				try
				{
					// clear the existing selection
					CPDFAcroformChoiceField_ClearSelection( S );

					// The old selection is always cleared; an empty array leaves nothing selected.
					int count = value.Count();
					// add the indices to the selection
					for ( Int32 i = 0 ; i < count; i++ )
					{
						CPDFAcroformChoiceField_SelectOption( S, value[ i ], true );
					}
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}

		/// <summary>
		/// Index of the selection, if any, in the choice field's Options list that is
		/// considered the "default" or initial state of the field.
		/// </summary>
		public Int32 DefaultIndex
		{
			get
			{
				try
				{
					// As with SelectedIndex, only the first default index is reported, and -1
					// means none.
					if ( CPDFAcroformChoiceField_GetDefaultSelectionCount( S ) > 0 )
					{
						return CPDFAcroformChoiceField_GetDefaultSelectionIndices( S, 0 );
					}
				}
				catch ( Exception error )
				{
					AR( error );
				}

				return -1;
			}
			set
			{
				try
				{
					// clear the existing default selection
					CPDFAcroformChoiceField_ClearDefaultSelection( S );

					// add the index to the default selection
					CPDFAcroformChoiceField_AddOptionToDefaultSelection( S, value );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Removes the <see cref="ChoiceOption" /> at the given index from the Options list
		/// for the <see cref="ChoiceField" />.
		/// </summary>
		/// <param name="index">The index to remove.</param>
		public void RemoveOption( Int32 index )
		{
			m_options.RemoveAt( index );
		}

		/// <summary>
		/// Removes all <see cref="ChoiceOption" /> objects from the <see cref="ChoiceField" />.
		/// </summary>
		public void RemoveOptions()
		{
			m_options.Clear();
		}
		#endregion
	}
}
