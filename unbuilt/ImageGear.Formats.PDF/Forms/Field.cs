/*
 * Wraps a native form field through the handle S and forwards each property read or write to a
 * P/Invoke call into the PDF library. Most accessors catch any exception, pass it to AR and, if
 * control returns, give back a fallback such as an empty string, null, 0 or a default enum value.
 * Strings are read in two passes: one call with a null buffer and length 0 reports the size
 * needed, then a second call fills a StringBuilder. Flag-backed booleans all go through Flags, so
 * each change reads the whole flag word and writes it back. Every constructor creates m_widgets
 * before any widget is attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using A;

using ImageGear.Core;

namespace ImageGear.Formats.PDF.Forms
{
	public abstract class Field : ImGearPDFObject
	{
		/// <summary>
		/// Widget collection for this field, created in each constructor. ChoiceOptionArray also
		/// calls into it when the field is a CheckBox or RadioGroup.
		/// </summary>
		internal A.OUC m_widgets;

		#region Constants
		/// <summary>
		/// Starting capacity for the value and font-name buffers. A longer string grows the buffer
		/// to the size reported by the first native call.
		/// </summary>
		private const int DefaultBufferSize = 1024;

		/// <summary>
		/// Maximum length, in bytes, to which a <see cref="String" /> object may be allocated
		/// when reading a string value from a form field. 
		/// </summary>
		protected internal const int MaxStringBufferLength = 1024 * 1024;
		#endregion	// Constants

		#region Alternative Constructors
		/// <summary>
		/// The only constructor that sets m_document. HC later deletes the native field behind this
		/// handle.
		/// </summary>
		internal Field( IntPtr handle, ImGearPDFDocument document )
		{
			S = handle;
			m_document = document;

			m_widgets = new A.OUC( this );
		}

		/// <summary>
		/// Neither S nor m_document is assigned here. Because m_document is readonly, it stays null
		/// for fields built this way.
		/// </summary>
		internal Field()
		{
			m_widgets = new A.OUC( this );
		}

		/// <summary>
		/// m_widgets must exist before AddWidget runs, which is why it is created first. This
		/// constructor does not set S.
		/// </summary>
		internal Field( WidgetAnnotation widget )
		{
			m_widgets = new A.OUC( this );

			AddWidget( widget );
		}
		#endregion

		#region Member Variables
		internal readonly ImGearPDFDocument m_document;
		#endregion

		#region P/Invoke
		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_Delete( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		private static extern Int32 CPDFAcroformField_GetFieldType( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		private static extern Int32 CPDFAcroformField_GetPartialName( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder buffer, Int32 bufferLength );

		[DllImport( "igPDF25nu.dll" )]
		private static extern Int32 CPDFAcroformField_GetFullName( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder buffer, Int32 bufferLength );

		[DllImport( "igPDF25nu.dll" )]
		private static extern Int32 CPDFAcroformField_GetAlternateName( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder buffer, Int32 bufferLength );

		[DllImport( "igPDF25nu.dll" )]
		private static extern Int32 CPDFAcroformField_GetMappingName( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder buffer, Int32 bufferLength );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern Int32 CPDFAcroformField_GetValueCount( IntPtr handle, bool isDefault );

		[DllImport( "igPDF25nu.dll" )]
		private static extern Int32 CPDFAcroformField_GetValue( IntPtr handle, bool isDefault, Int32 index, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder buffer, Int32 bufferLength );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_ClearValues( IntPtr handle, bool isDefault );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_AddValue( IntPtr handle, bool isDefault, [MarshalAs( UnmanagedType.LPWStr )]String value );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_ResetValue( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		private static extern bool CPDFAcroformField_IsValidValueCount( IntPtr handle, Int32 count );

		[DllImport( "igPDF25nu.dll" )]
		private static extern bool CPDFAcroformField_IsValidValue( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]String value );

		[DllImport( "igPDF25nu.dll" )]
		private static extern uint CPDFAcroformField_GetFlags( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_SetFlags( IntPtr handle, uint flags );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern Int32 CPDFAcroformField_GetWidgetCount( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern IntPtr CPDFAcroformField_GetWidget( IntPtr handle, Int32 index );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern void CPDFAcroformField_AttachWidget( IntPtr handle, IntPtr widget );

		[DllImport( "igPDF25nu.dll" )]
		private static extern IntPtr CPDFAcroformField_AttachNewWidget( IntPtr handle, IntPtr page, [In]ImGearPDFFixedRect rect );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern void CPDFAcroformField_DetachWidget( IntPtr handle, IntPtr widget );

		[DllImport( "igPDF25nu.dll", CharSet=CharSet.Ansi)]
		private static extern IntPtr CPDFAcroformField_GetFont( IntPtr handle );

		[DllImport( "igPDF25nu.dll", CharSet=CharSet.Ansi)]
		private static extern void CPDFAcroformField_SetFont( IntPtr handle, IntPtr font );

		[DllImport( "igPDF25nu.dll" )]
		private static extern Int32 CPDFAcroformField_GetFontName( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder buffer, Int32 bufferLength );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_SetFontName( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]String name );

		[DllImport( "igPDF25nu.dll" )]
		private static extern float CPDFAcroformField_GetFontSize( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_SetFontSize( IntPtr handle, float size );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_GetTextColor( IntPtr handle, [In, Out]A.BRC color );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_SetTextColor( IntPtr handle, [In]A.BRC color );

		[DllImport( "igPDF25nu.dll" )]
		internal static extern Int32 CPDFAcroformField_IndexOfWidget( IntPtr handle, IntPtr widget );

		[DllImport( "igPDF25nu.dll" )]
		private static extern Int32 CPDFAcroformField_GetJustification( IntPtr handle );

		[DllImport( "igPDF25nu.dll" )]
		private static extern void CPDFAcroformField_SetJustification( IntPtr handle, Int32 justification );

		[DllImport( "igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern Int32 CPDFAcroformField_SetDefaultStyle( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]String style );

		[DllImport( "igPDF25nu.dll", CharSet=CharSet.Ansi)]
		internal static extern Int32 CPDFAcroformField_GetDefaultStyle( IntPtr handle, [MarshalAs( UnmanagedType.LPWStr )]StringBuilder buffer, Int32 bufferLength );
		#endregion
		#region Public Properties
		/// <summary>
		/// Returns FieldType.BUTTON when the native call throws.
		/// </summary>
		public FieldType Type
		{
			get
			{
				FieldType fieldType = FieldType.BUTTON;

				try
				{
					fieldType = (FieldType)CPDFAcroformField_GetFieldType( S );
				}
				catch ( Exception error )
				{
					AR( error );
				}

				return fieldType;
			}
		}

		public string PartialName
		{
			get
			{
				try
				{
					// The first call sizes the builder, and the second is passed capacity plus
					// one. For example, if the first call returns 12, the builder gets capacity 12
					// and the second call receives 13.
					StringBuilder name = new StringBuilder(
						CPDFAcroformField_GetPartialName( S, null, 0 ) );

					Int32 length = CPDFAcroformField_GetPartialName( S, name, name.Capacity+1 );
					return name.ToString();
				}
				catch ( Exception error )
				{
					AR( error );
					return "";
				}
			}
		}

		/// <summary>
		/// Uses the same two-pass read as PartialName.
		/// </summary>
		public string FullName
		{
			get
			{
				try
				{
					StringBuilder name = new StringBuilder(
						CPDFAcroformField_GetFullName( S, null, 0 ) );

					int result = CPDFAcroformField_GetFullName( S, name, name.Capacity+1 );
					return name.ToString();
				}
				catch ( Exception error )
				{
					AR( error );
					return "";
				}
			}
		}

		/// <summary>
		/// Uses the same two-pass read as PartialName.
		/// </summary>
		public string AlternateName
		{
			get
			{
				try
				{
					StringBuilder name = new StringBuilder(
						CPDFAcroformField_GetAlternateName( S, null, 0 ) );

					Int32 length = CPDFAcroformField_GetAlternateName( S, name, name.Capacity+1 );
					return name.ToString();
				}
				catch ( Exception error )
				{
					AR( error );
					return "";
				}
			}
		}

		/// <summary>
		/// Uses the same two-pass read as PartialName.
		/// </summary>
		public string MappingName
		{
			get
			{
				try
				{
					StringBuilder name = new StringBuilder(
						CPDFAcroformField_GetMappingName( S, null, 0 ) );

					int result = CPDFAcroformField_GetMappingName( S, name, name.Capacity+1 );
					return name.ToString();
				}
				catch ( Exception error )
				{
					AR( error );
					return "";
				}
			}
		}

		/// <summary>
		/// This is virtual so subclasses can override it. CheckBox and RadioGroup read and write
		/// their single Value through it, using element 0.
		/// </summary>
		public virtual string[] Values
		{
			get
			{
				return GetValues(false);
			}
			set
			{
				SetValues(value, false);
			}
		}

		/// <summary>
		/// The same native store as Values, selected by isDefault = true.
		/// </summary>
		public virtual string[] DefaultValues
		{
			get
			{
				return GetValues(true);
			}
			set
			{
				SetValues( value, true );
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns an empty array when the count is 0. If a read inside the loop throws and AR
		/// returns, the array keeps its full length, with null in any unread slots.
		/// </summary>
		internal string[] GetValues(bool isDefault)
		{
			string[] valueArray = new string[ 0 ];

			try
			{
				Int32 count = CPDFAcroformField_GetValueCount( S, isDefault );

				if ( count == 0 )
				{
					return valueArray;
				}

				valueArray = new string[ count ];
				// One buffer is reused for every value and only grows. Each value's size is asked
				// for first, and the capacity is raised only when that size is larger. For
				// example, a 1500-character value after 1024 lifts the capacity to 1500, and a
				// later 20-character value leaves it there.
				StringBuilder buffer = new StringBuilder( DefaultBufferSize );

				for ( Int32 index = 0; index < count; ++index )
				{
					int result = CPDFAcroformField_GetValue( S, isDefault, index, null, 0 );

					if ( result > buffer.Capacity )
					{
						buffer.Capacity = result;
					}

					result = CPDFAcroformField_GetValue( S, isDefault, index, buffer, buffer.Capacity+1 );
					valueArray[ index ] = buffer.ToString();
				}
			}
			catch ( Exception error )
			{
				AR( error );
			}

			return valueArray;
		}

		/// <summary>
		/// The count and every value are checked before CPDFAcroformField_ClearValues runs. A
		/// failed check calls ThrowError inside the try, and the catch hands the error to AR. A
		/// null array fails at values.Length inside the same try.
		/// </summary>
		internal void SetValues(string[] values, bool isDefault)
		{
			try
			{
				if ( !CPDFAcroformField_IsValidValueCount( S, values.Length ) )
				{
					ImGearException.ThrowError( ImGearErrorCodes.InvalidArgument,
						A.BVC.B(30502) );
				}

				Int32 count = values.Length;

				// validate the new values
				for ( Int32 index = 0; index < count; ++index )
				{
					if ( !CPDFAcroformField_IsValidValue( S, values[ index ] ) )
					{
						ImGearException.ThrowError( ImGearErrorCodes.InvalidArgument,
							A.BVC.B(30573) );
					}
				}

				// set the new values
				CPDFAcroformField_ClearValues( S, isDefault );

				// Values are added one by one in array order after the clear.
				for ( Int32 index = 0; index < count; ++index )
				{
					CPDFAcroformField_AddValue( S, isDefault, values[ index ] );
				}
			}
			catch ( Exception error )
			{
				AR( error );
			}
		}

		public IList<WidgetAnnotation> Widgets
		{
			get
			{
				return (IList<WidgetAnnotation>)m_widgets;
			}
		}

		/// <summary>
		/// Reads and writes the whole native flag word as a MUC. The getter yields 0 if the read
		/// throws.
		/// </summary>
		internal MUC Flags
		{
			get
			{
				MUC returnValue = 0;

				try
				{
					returnValue = (MUC)CPDFAcroformField_GetFlags( S );
				}
				catch ( Exception error )
				{
					AR( error );
				}

				return returnValue;
			}
			set
			{
				try
				{
					CPDFAcroformField_SetFlags( S, (uint)value );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}

		/// <summary>
		/// True if any bit of flag is set in the current word.
		/// </summary>
		internal bool HasFlag( MUC flag )
		{
			return (Flags & flag) != 0;
		}

		/// <summary>
		/// Each call is a read followed by a write, two native calls in all. Bits other than flag
		/// keep the values the getter returned. For example, word 0110 with flag 0010 disabled
		/// becomes 0100, and enabled stays 0110.
		/// </summary>
		internal void SetFlag( MUC flag, bool enabled )
		{
			if ( enabled )
			{
				Flags |= flag;
			}
			else
			{
				Flags &= ~flag;
			}
		}

		/// <summary>
		/// Each of these flag properties maps one MUC bit through HasFlag and SetFlag.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return HasFlag( MUC.A );
			}
            set
            {
				SetFlag( MUC.A, value );
			}
		}

		public bool Required
		{
			get
			{
				return HasFlag( MUC.B );
			}
            set
            {
				SetFlag( MUC.B, value );
			}
		}

		public bool NoExport
		{
			get
			{
				return HasFlag( MUC.C );
			}
            set
            {
				SetFlag( MUC.C, value );
			}
		}

        /// <summary>
        /// Deletes the native field, then zeroes S so later calls pass IntPtr.Zero instead of the
        /// deleted handle.
        /// </summary>
        internal override void HC()
		{
			CPDFAcroformField_Delete( S );
			S = IntPtr.Zero;
		}

		public TextJustification Justification
		{
			get
			{
				TextJustification returnValue = TextJustification.LEFT_JUSTIFIED;

				try
				{
					returnValue = (TextJustification)CPDFAcroformField_GetJustification( S );
				}
				catch ( Exception error )
				{
					AR( error );
				}

				return returnValue;
			}
			set
			{
				try
				{
					CPDFAcroformField_SetJustification( S, (Int32)value );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}

		/// <summary>
		/// The null check comes before RemoveWidgets, so a null argument leaves the existing
		/// widgets attached.
		/// </summary>
		public void SetWidget( WidgetAnnotation widget )
		{
			if ( widget == null )
			{
				throw new ArgumentNullException( A.BVC.B(30632), A.BVC.B(30645) );
			}

			RemoveWidgets();
			AddWidget( widget );
		}

		/// <summary>
		/// Existing widgets are removed before the new one is created on the page.
		/// </summary>
		public void SetWidget( ImGearPDFPage page, ImGearPDFFixedRect rect )
		{
			RemoveWidgets();
			AddWidget( page, rect );
		}

		public void AddWidget( WidgetAnnotation widget )
		{
			m_widgets.Add( widget );
		}

		/// <summary>
		/// Creates the widget natively on the page's TC handle and wraps the returned handle
		/// through m_widgets.L. Returns null when the call throws and AR returns.
		/// </summary>
		public WidgetAnnotation AddWidget( ImGearPDFPage page, ImGearPDFFixedRect rect )
		{
			try
			{
				IntPtr objPtr = CPDFAcroformField_AttachNewWidget( S, page.TC.S, rect );
				return m_widgets.L( objPtr );
			}
			catch ( Exception error )
			{
				AR( error );
			}

			return null;
		}

		/// <summary>
		/// The result of Remove is not checked, so passing a widget this field does not hold ends
		/// without an exception here.
		/// </summary>
		public void RemoveWidget( WidgetAnnotation widget )
		{
			if ( widget == null )
			{
				throw new ArgumentNullException( A.BVC.B(30632), A.BVC.B(30645) );
			}

			var okToRemove = m_widgets.Remove( widget );
		}

		public void RemoveWidgets()
		{
			m_widgets.Clear();
		}

		/// <summary>
		/// Disposes each widget while iterating a copy of Widgets, so the live collection is not
		/// enumerated during disposal, and then clears that collection.
		/// </summary>
		public void DisposeWidgets()
		{
			List<WidgetAnnotation> widgetcreation = new List<WidgetAnnotation>( Widgets );

			foreach ( WidgetAnnotation widget in widgetcreation )
			{
				widget.Dispose();
			}

			RemoveWidgets();
		}

		/// <summary>
		/// The whole reset happens in the native library; no managed state is touched.
		/// </summary>
		public void Reset()
		{
			try
			{
				CPDFAcroformField_ResetValue( S );
			}
			catch ( Exception error )
			{
				AR( error );
			}
		}

		/// <summary>
		/// Each get wraps the current native font handle in a new ImGearPDEFont. Setting null fails
		/// at value.S inside the try.
		/// </summary>
		public ImGearPDEFont Font
		{
			get
			{
				try
				{
					return new ImGearPDEFont(
						CPDFAcroformField_GetFont( S ) );
				}
				catch ( Exception error )
				{
					AR( error );
					return null;
				}
			}
			set
			{
				try
				{
					CPDFAcroformField_SetFont( S, value.S );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}

		public string FontName
		{
			get
			{
				try
				{
					// The same grow-on-demand buffer as GetValues, starting at DefaultBufferSize.
					StringBuilder name = new StringBuilder( DefaultBufferSize );

					int result = CPDFAcroformField_GetFontName( S, null, 0 );

					if ( result > name.Capacity )
					{
						name.Capacity = result;
					}

					result = CPDFAcroformField_GetFontName( S, name, name.Capacity+1 );
					return name.ToString();
				}
				catch ( Exception error )
				{
					AR( error );
					return null;
				}
			}
			set
			{
				try
				{
					CPDFAcroformField_SetFontName( S, value );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}

		public float FontSize
		{
			get
			{
				try
				{
					return CPDFAcroformField_GetFontSize( S );
				}
				catch ( Exception error )
				{
					AR( error );
					return 0;
				}
			}
			set
			{
				try
				{
					CPDFAcroformField_SetFontSize( S, value );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}

		/// <summary>
		/// The getter passes a fresh A.BRC for the native call to fill and returns its G(). The
		/// setter passes A.BRC.H(value). Color.Empty is the fallback.
		/// </summary>
		public Color TextColor
		{
			get
			{
				try
				{
					A.BRC returnValue = new A.BRC();
					CPDFAcroformField_GetTextColor( S, returnValue );
                    return returnValue.G();
				}
				catch ( Exception error )
				{
					AR( error );
					return Color.Empty;
				}
			}
			set
			{
				try
				{
					CPDFAcroformField_SetTextColor( S, A.BRC.H( value ) );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}

		/// <summary>
		/// Uses the same two-pass read as PartialName. The setter's native return value is stored
		/// in result and nothing reads it.
		/// </summary>
		public string DefaultStyle
		{
			get
			{
				try
				{
					StringBuilder buffer = new StringBuilder(
						CPDFAcroformField_GetDefaultStyle( S, null, 0 ) );

					int result = CPDFAcroformField_GetDefaultStyle( S, buffer, buffer.Capacity+1 );
					return buffer.ToString();
				}
				catch ( Exception error )
				{
					AR( error );

					return "";
				}
			}
			set
			{
				try
				{
					Int32 result = CPDFAcroformField_SetDefaultStyle( S, value );
				}
				catch ( Exception error )
				{
					AR( error );
				}
			}
		}
		#endregion
	}
}
