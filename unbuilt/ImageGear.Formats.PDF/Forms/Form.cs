using System;
using System.Collections.Generic;
using System.Linq;

using ImageGear.Core;
using System.Runtime.InteropServices;
using ImageGear.Formats.PDF.Forms;

using ImageGear.Formats.PDF.Forms.Internal;
using A;

namespace ImageGear.Formats.PDF.Forms
{
	using System.Security.Cryptography.X509Certificates;

	/// <summary>
	/// Represents the collection of fields in the document.
	/// </summary>
	//![PDFFormClasses]
	public sealed class Form : ImGearPDFObject
	{
		#region Unmanaged functions

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_Create")]
		static private extern IntPtr CPDFAcroform_Create(IntPtr doc);
		
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_Get")]
		static private extern IntPtr CPDFAcroform_Get(IntPtr doc);
		
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_Delete")]
		static private extern void CPDFAcroform_Delete(IntPtr doc);
		
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_GetFieldCount")]
		static internal extern int CPDFAcroform_GetFieldCount(IntPtr acroform);
		
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_GetTextJustification")]
		static private extern int CPDFAcroform_GetTextJustification(IntPtr acroform);
		
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_SetTextJustification")]
		static private extern void CPDFAcroform_SetTextJustification(IntPtr acroform, int justification);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_RemoveField")]
		static internal extern void CPDFAcroform_RemoveField(IntPtr acroform, IntPtr field);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_GetField")]
		static internal extern IntPtr CPDFAcroform_GetField(IntPtr acroform, int index);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_AddField")]
		static internal extern void CPDFAcroform_AddField(IntPtr acroform, IntPtr field,
			[MarshalAs(UnmanagedType.LPWStr)] string fullName, int fullNameLen);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_FindField")]
		static internal extern IntPtr CPDFAcroform_FindField(IntPtr acroform,
			[MarshalAs(UnmanagedType.LPWStr)]string fullName);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_IndexOfFieldByName")]
		static internal extern int CPDFAcroform_IndexOfFieldByName(IntPtr acroform,
			[MarshalAs(UnmanagedType.LPWStr)]string fullName);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_IndexOfFieldByValue")]
		static internal extern int CPDFAcroform_IndexOfFieldByValue(IntPtr acroform,
			IntPtr field);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroformField_GetFieldType")]
		static extern private int CPDFAcroformField_GetFieldType(IntPtr field);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFCheckBoxAcroformField_CreateWithWidget" )]
		static private extern IntPtr CPDFCheckBoxAcroformField_CreateWithWidget( IntPtr doc, 
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr widget );

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFCheckBoxAcroformField_Create")]
		static private extern IntPtr CPDFCheckBoxAcroformField_Create(IntPtr doc,
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr page, 
			[In]ImGearPDFFixedRect rect, [MarshalAs(UnmanagedType.LPWStr)]string exportValue);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFRadioGroupAcroformField_Create")]
		static private extern IntPtr CPDFRadioGroupAcroformField_Create(IntPtr doc,
			[MarshalAs(UnmanagedType.LPWStr)]string fullName);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFListBoxAcroformField_CreateWithWidget" )]
		static private extern IntPtr CPDFListBoxAcroformField_CreateWithWidget( IntPtr doc, 
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, int fullNameLen, IntPtr widget );

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFListBoxAcroformField_Create")]
		static private extern IntPtr CPDFListBoxAcroformField_Create(IntPtr doc,
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr page, 
			[In]ImGearPDFFixedRect rect );

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFComboBoxAcroformField_CreateWithWidget" )]
		static private extern IntPtr CPDFComboBoxAcroformField_CreateWithWidget( IntPtr doc, 
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr widget );

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFComboBoxAcroformField_Create")]
		static private extern IntPtr CPDFComboBoxAcroformField_Create(IntPtr doc,
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr page, 
			[In]ImGearPDFFixedRect rect);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFTextAcroformField_CreateWithWidget" )]
		static private extern IntPtr CPDFTextAcroformField_CreateWithWidget( IntPtr doc, 
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr widget );

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFTextAcroformField_Create")]
		static private extern IntPtr CPDFTextAcroformField_Create(IntPtr doc,
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr page, 
			[In]ImGearPDFFixedRect rect);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFSignatureAcroformField_CreateWithWidget" )]
		static private extern IntPtr CPDFSignatureAcroformField_CreateWithWidget( IntPtr doc, 
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr widget );

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFSignatureAcroformField_Create")]
		static private extern IntPtr CPDFSignatureAcroformField_Create(IntPtr doc,
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr page, 
			[In]ImGearPDFFixedRect rect);

		[DllImport( "igPDF25nu.dll", EntryPoint = "CPDFPushButtonAcroformField_CreateWithWidget" )]
		static private extern IntPtr CPDFPushButtonAcroformField_CreateWithWidget( IntPtr doc, 
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr widget );

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFPushButtonAcroformField_Create")]
		static private extern IntPtr CPDFPushButtonAcroformField_Create(IntPtr doc,
			[MarshalAs(UnmanagedType.LPWStr)]string fullName, IntPtr page, 
			[In]ImGearPDFFixedRect rect, [MarshalAs(UnmanagedType.LPWStr)]string caption);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAcroform_HasSignatureFields")]
		private static extern bool CPDFAcroform_HasSignatureFields(IntPtr doc);

		#endregion

		#region Private Members

		private FieldArray _fields;		// Fields collection
		private ImGearPDFDocument _doc;		// Document

		private readonly FormFontCollection _fonts = new FormFontCollection();

		#endregion



		/// <summary>
		/// With createNew the native form is created, otherwise the existing one is fetched, which
		/// may give a zero handle when the document has none.
		/// </summary>
		internal Form(ImGearPDFDocument doc, bool createNew=false)
		{
			_doc	= doc;
			// The field collection is built before the native handle is set and reads its handle
			// from this form on each access.
			_fields	= new FieldArray(this);

			try
			{
				if ( createNew )
					S = CPDFAcroform_Create( _doc.PDFDoc.S );
				else
					S = CPDFAcroform_Get( _doc.PDFDoc.S );
			}
			catch ( Exception ex )
			{
				AR( ex );
			}
		}


		internal override void HC()
		{
			try
			{
				// Deletion goes through the document handle, not the form handle, and removes the
				// document's form.
				CPDFAcroform_Delete( _doc.PDFDoc.S );
			}
			catch ( Exception ex )
			{
				AR( ex );
			}
		}



		/// <summary>
		/// Gets the Owner Document of the Acroform
		/// </summary>
		internal ImGearPDFDocument Document
		{
			get
			{
				return _doc;
			}
		}

		#region Public Properties

		/// <summary>
		/// Gets the Acroform fields qollection and allows you to delete individual
		/// fields.
		/// </summary>
		public FieldArray Fields
		{
			get
			{
				return _fields;				
			}
		}

		/// <summary>
		/// Gets the fonts collection associated with this form.
		/// </summary>
		internal FormFontCollection Fonts
		{
			get { return _fonts; }
		}

		/// <summary>
		/// Gets/Sets the text justification using the global settings.
		/// </summary>
		/// <see cref="Field.Justification"/>
		public TextJustification Justification
		{
			get
			{
				// The native integer is cast straight to TextJustification without a range check.
				return (TextJustification)CPDFAcroform_GetTextJustification( S );
			}
			set
			{
				CPDFAcroform_SetTextJustification( S, (int)value );
			}
		}

		/// <summary>
		/// Determines if the form has signature fields.
		/// </summary>
		/// <value>
		/// <b>true:</b> the form has signature fields;
		/// <b>false:</b> the form has no signature fields.
		/// </value>
		public bool HasSignatureFields
		{
			get
			{
				bool result = false;

				try
				{
					// Stays false when the native call throws.
					result = CPDFAcroform_HasSignatureFields( S );
				}
				catch ( Exception ex )
				{
					AR( ex );
				}

				return result;
			}
		}

		#endregion

		#region Creating fields


		/// <summary>
		/// Creates a <see cref="CheckBox"/> and adds it to the Acroform fields collection.
		/// </summary>
		/// <param name="fullName">the fully qualified name of the new field.</param>
		/// <param name="widget">
		/// a valid <see cref="CheckBoxWidgetAnnotation"/> object that should use this new
		/// field as its parent.
		/// </param>
		/// <returns>a <see cref="CheckBox"/> object.</returns>
		public CheckBox CreateCheckBox( string fullName, CheckBoxWidgetAnnotation widget )
		{
			try
			{
				IntPtr handle = CPDFCheckBoxAcroformField_CreateWithWidget( S, fullName, widget.S );
				// The native call has already created the field; L only wraps the handle, and the
				// cast gives null if the native type does not match.
				return _fields.L( handle ) as CheckBox;
			}
			catch ( Exception ex )
			{
				AR( ex );
			}

			return null;
		}

		/// <summary>
		/// Creates a <see cref="CheckBox"/> and adds it to the Acroform fields collection.
		/// </summary>
		/// <param name="fullName">the fully qualified name of the new field.</param>
		/// <param name="page">Page this new field should be placed on.</param>
		/// <param name="rect">Rectangle this new field should be placed into.</param>
		/// <param name="exportValue">value to be submitted when the form is exported.</param>
		/// <returns>A <see cref="CheckBox"/> object.</returns>
		//![cpp_CheckBox]
		public CheckBox CreateCheckBox( string fullName, ImGearPDFPage page, 
			ImGearPDFFixedRect rect, string exportValue )
		{
			try
			{
				IntPtr handle = CPDFCheckBoxAcroformField_Create( S, fullName, 
					page.TC.S, rect, exportValue);
				return _fields.L( handle ) as CheckBox;
			}
			catch ( Exception ex )
			{
				AR( ex );
			}

			return null;
		}
		//![cpp_CheckBox]

		/// <summary>
		/// Creates a <see cref="RadioGroup"/> object in the document.
		/// </summary>
		/// <param name="fullName">the fully qualified name of the new field.</param>
		/// <returns>A <see cref="RadioGroup"/> object.</returns>
		//![cpp_RadioGroup]
		public RadioGroup CreateRadioGroup( string fullName )
		{
			try
			{
				IntPtr handle = CPDFRadioGroupAcroformField_Create(S, fullName);
				return _fields.L(handle) as RadioGroup;
			}
			catch (Exception ex)
			{
				AR(ex);
			}

			return null;
		}
		//![cpp_RadioGroup]

		/// <summary>
		/// Creates a <see cref="ListBox"/> and adds it to the fields collection.
		/// </summary>
		/// <param name="fullName">
		/// the fully qualified name of the new field.
		/// </param>
		/// <param name="widget">
		/// A valid <see cref="ListBoxWidgetAnnotation"/> object.
		/// </param>
		/// <returns>
		/// A <see cref="ListBox"/> object.
		/// </returns>
		public ListBox CreateListBox( string fullName, ListBoxWidgetAnnotation widget )
		{
			try
			{
				// This native entry point alone takes the name length as well, given as the count
				// of UTF-16 characters.
				IntPtr handle = CPDFListBoxAcroformField_CreateWithWidget( 
					S, fullName, fullName.Length, widget.S );
				return _fields.L( handle ) as ListBox;
			}
			catch ( Exception ex )
			{
				AR( ex );
			}

			return null;
		}

		/// <summary>
		/// Creates a ListBox and adds it to the field collection.
		/// </summary>
		/// <param name="fullName">the fully qualified name of the new field.</param>
		/// <param name="page">Page this new field should be placed on.</param>
		/// <param name="rect">Rectangle this new field should be placed into.</param>
		/// <returns>A <see cref="ListBox"/> object.</returns>
		//![cpp_ListBox]
		public ListBox CreateListBox( string fullName, ImGearPDFPage page, 
			ImGearPDFFixedRect rect )
		{
			try
			{
				IntPtr handle = CPDFListBoxAcroformField_Create(S, 
					fullName, page.TC.S, rect );
				return _fields.L(handle) as ListBox;
			}
			catch (Exception ex)
			{
				AR(ex);
			}

			return null;
		}
		//![cpp_ListBox]

		/// <summary>
		/// Creates a <see cref="ComboBox"/> and adds it to the field collection.
		/// </summary>
		/// <param name="fullName">
		/// the fully qualified name of the new field.
		/// </param>
		/// <param name="widget">
		/// A valid <see cref="ComboBoxWidgetAnnotation"/> object that should use this new
		/// field as its parent.
		/// </param>
		/// <returns>
		/// a <see cref="ComboBox"/> object.
		/// </returns>
		public ComboBox CreateComboBox( string fullName, ComboBoxWidgetAnnotation widget )
		{
			try
			{
				IntPtr handle = CPDFComboBoxAcroformField_CreateWithWidget( 
					S, fullName, widget.S );
				return _fields.L( handle ) as ComboBox;
			}
			catch ( Exception ex )
			{
				AR( ex );
			}

			return null;
		}

		/// <summary>
		/// Creates a <see cref="ComboBox"/> and adds it to the field collection.
		/// </summary>
		/// <param name="fullName">the fully qualified name of the new field.</param>
		/// <param name="page">Page this new field should be placed on.</param>
		/// <param name="rect">Rectangle this new field should be placed into.</param>
		/// <returns>a ComboBox object.</returns>
		//![cpp_ComboBox]
		public ComboBox CreateComboBox( string fullName, 
			ImGearPDFPage page, ImGearPDFFixedRect rect)
		{
			try
			{
				IntPtr handle = CPDFComboBoxAcroformField_Create(S, 
					fullName, page.TC.S, rect);
				return _fields.L(handle) as ComboBox;
			}
			catch (Exception ex)
			{
				AR(ex);
			}

			return null;
		}
		//![cpp_ComboBox]

		/// <summary>
		/// Creates a <see cref="TextField"/> and adds it to the Acroform
		/// fields collection.
		/// </summary>
		/// <param name="fullName">the fully qualified name of the new field.</param>
		/// <param name="widget">
		/// a valid <see cref="TextBoxWidgetAnnotation">widget</see> object that 
		/// should use this new field as its widget.
		/// </param>
		/// <returns>a <see cref="TextField"/> object.</returns>
		public TextField CreateTextField( string fullName, TextBoxWidgetAnnotation widget )
		{
			try
			{
				IntPtr handle = CPDFTextAcroformField_CreateWithWidget( 
					S, fullName, widget.S );
				return _fields.L( handle ) as TextField;
			}
			catch ( Exception ex )
			{
				AR( ex );
			}

			return null;
		}

		/// <summary>
		/// Creates a <see cref="TextField"/> and adds it to the Acroform
		/// fields collection.
		/// </summary>
		/// <param name="fullName">fully qualified name of the new field.</param>
		/// <param name="page">Page this new field should be placed on.</param>
		/// <param name="rect">Rectangle this new field should be placed into.</param>
		/// <returns>A <see cref="TextField"/> object.</returns>
		//![cpp_TextField]
		public TextField CreateTextField( string fullName, ImGearPDFPage page, 
			ImGearPDFFixedRect rect )
		{
			try
			{
				IntPtr handle = CPDFTextAcroformField_Create( S, fullName, 
					page.TC.S, rect );
				return _fields.L( handle ) as TextField;
			}
			catch ( Exception ex )
			{
				AR( ex );
			}

			return null;
		}
		//![cpp_TextField]

		/// <summary>
		/// Creates a signature field and adds it to the field collection
		/// using the <b>SignatureFieldWidgetAnnotation</b> object.
		/// </summary>
		/// <param name="fullName">The fully qualified name of the new field.</param>
		/// <param name="widget">
		/// A valid <see cref="SignatureFieldWidgetAnnotation">widget</see> object that 
		/// should use this new field as its widget. 
		/// </param>
		/// <returns>A <see cref="SignatureField"/> object.</returns>
		public SignatureField CreateSignatureField( string fullName, SignatureFieldWidgetAnnotation widget )
		{
			SignatureField result = null;
			try
			{
				IntPtr handle = CPDFSignatureAcroformField_CreateWithWidget( 
					S, fullName, widget.S );
				result		= _fields.L( handle ) as SignatureField;
			}
			catch ( Exception ex )
			{
				AR( ex );
			}

			return result;
		}

		/// <summary>
		/// Creates a signature field at the given location on the page and adds it
		/// to the field collection.
		/// </summary>
		/// <param name="fullName">The fully qualified name of the new field.</param>
		/// <param name="page">Page this new field should be placed on.</param>
		/// <param name="rect">Rectangle this new field should be placed into.</param>
		/// <returns>A <see cref="SignatureField"/> object.</returns>
		//![cpp_SignatureField]
		public SignatureField CreateSignatureField( string fullName,
			ImGearPDFPage page, ImGearPDFFixedRect rect )
		{
			SignatureField result = null;
			try
			{
				IntPtr handle = CPDFSignatureAcroformField_Create( S, fullName, 
					page.TC.S, rect );
				result		= _fields.L( handle ) as SignatureField;
			}
			catch ( Exception ex )
			{
				AR(ex);
			}

			return result;
		}
		//![cpp_SignatureField]

		/// <summary>
		/// Creates a <see cref="PushButton"/> and adds it to the field collection
		/// using the <b>PushButtonWidgetAnnotation</b> object.
		/// </summary>
		/// <param name="fullName">the fully qualified name of the new field.</param>
		/// <param name="widget">
		/// A valid <see cref="PushButtonWidgetAnnotation">widget</see> object that 
		/// should use this new field as its widget.
		/// </param>
		/// <param name="caption">caption that should be associated with this new field.</param>
		/// <returns>A <see cref="PushButton"/> object.</returns>
		public PushButton CreatePushButton( string fullName, PushButtonWidgetAnnotation widget, string caption )
		{
			PushButton result = null;
			try
			{
				// The native call takes no caption, so it is set on the widget afterwards.
				IntPtr handle = CPDFPushButtonAcroformField_CreateWithWidget( 
					S, fullName, widget.S );
				result		= _fields.L( handle ) as PushButton;
				widget.Caption = caption;
			}
			catch ( Exception ex )
			{
				AR(ex);
			}

			return result;
		}

		/// <summary>
		/// Create a <see cref="PushButton"/> with the given name and appearance
		/// at the given location on the page and adds it to the field collection.
		/// </summary>
		/// <param name="fullName">the fully qualified name of the new field.</param>
		/// <param name="page">Page this new field should be placed on.</param>
		/// <param name="rect">Rectangle this new field should be placed into.</param>
		/// <param name="caption">caption that should be associated with this new field.</param>
		/// <returns>A <see cref="PushButton"/> object.</returns>
		//![cpp_PushButton]
		public PushButton CreatePushButton( string fullName, 
			ImGearPDFPage page, ImGearPDFFixedRect rect, string caption )
		{
			PushButton result = null;
			try
			{
				IntPtr handle = CPDFPushButtonAcroformField_Create(S, fullName, 
					page.TC.S, rect, caption);
				result		= _fields.L( handle ) as PushButton;
			}
			catch ( Exception ex )
			{
				AR(ex);
			}

			return result;
		}
		//![cpp_PushButton]

		#endregion

		#region Public Methods

		/// <summary>
		/// Removes a field from the collection.
		/// </summary>
		/// <param name="field">The field to remove.</param>
		//![cpp_RemoveField]
		public void RemoveField( Field field )
		{
			// A null field is rejected up front rather than being passed into the collection.
			if (null == field)
				throw new ArgumentNullException("field");

			// The result is ignored, so a field that is not in the form is skipped without an
			// error.
			bool	res	= _fields.Remove(field);
		}
		//![cpp_RemoveField]

		/// <summary>
		/// Removes a field from the collection given its full name.
		/// </summary>
		/// <param name="fullName">full name of the field.</param>
		public void RemoveField( string fullName )
		{
			// An unknown name makes the indexer return null, which is then reported as an invalid
			// argument below.
			Field	field = _fields[fullName];
			if ( null != field )
			{
				RemoveField( field );
				return;
			}
			ImGearException.ThrowError( ImGearErrorCodes.InvalidArgument, NameTable.S_6890 );
		}

		/// <summary>
		/// Removes a field from the collection given its index.
		/// </summary>
		/// <param name="index">index of the field.</param>
		public void RemoveField( int index )
		{
			// An index out of range is handled by the indexer; a null result there makes the
			// overload taking a Field throw ArgumentNullException.
			RemoveField( _fields[index] );
		}

		/// <summary>
		/// For each field in the document, changes the field’s value to the
		/// field’s default value.
		/// </summary>
		public void Reset()
		{
			// Each field resets itself to its default value in collection order.
			using ( IEnumerator<Field> iEnumerator = _fields.GetEnumerator() )
			{
				while ( iEnumerator.MoveNext() )
				{
					var p = iEnumerator.Current;
					p.Reset();
				}
			}
		}
		#endregion

		internal IEnumerable<Field> FindFields(string fullName)
		{
			return new FieldEnumerable( this, fullName );
		}

		internal static Field CreateField(IntPtr field, ImGearPDFDocument owner)
		{
			// A zero handle means no field, so null is returned rather than a wrapper.
			if ( field == IntPtr.Zero )
				return null;

			int	fieldType	= CPDFAcroformField_GetFieldType(field);		

			switch ((FieldType)fieldType)
			{
				case FieldType.PushButtonField:	return new PushButton(field, owner);
				case FieldType.RadioButtonField:return new RadioGroup(field, owner);
				case FieldType.CheckboxField:	return new CheckBox(field, owner);
				case FieldType.TextField:		return new TextField(field, owner);
				case FieldType.ComboBoxField:	return new ComboBox(field, owner);
				case FieldType.ListBoxField:	return new ListBox(field, owner);
				case FieldType.SignatureField:	return new SignatureField(field, owner);
				default:
					// A native type with no managed class stops creation instead of returning a
					// plain field.
					throw new Exception( "Invalid field type detected" + fieldType );
			}
		}

		internal static bool HasForm( EPC nativeObject )
		{
			// True only when the native document already has a form; this call does not create
			// one.
			return CPDFAcroform_Get( nativeObject.S ) != IntPtr.Zero;
		}
	}
	//![PDFFormClasses]
}
