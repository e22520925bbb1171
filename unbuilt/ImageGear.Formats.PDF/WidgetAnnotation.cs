/*
 * Wraps native PDF form widgets, the on-page parts of form fields, as managed objects that each
 * hold a native handle. The abstract base forwards border, fill and field-link properties to
 * native calls through P/Invoke, and routes every failure through ThrowImGearPdfException. Each
 * subclass can either create a new native widget of its own kind from a page and rectangle, or
 * wrap an existing handle. The static Create factory picks the wrapping subclass from a FieldType.
 * Page must be set before Field or ParentDocument is read, because document lookups start from
 * Page.Document. Dispose detaches the widget from its page and field before base disposal runs.
 */
using ImageGear.Formats.PDF.Forms;
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
	/// <summary>
	/// Defines the base of the WidgetAnnotation classes.
	/// </summary>
	public abstract class WidgetAnnotation : ImGearPDFAnnotation
	{
		/// <summary>
		/// Backing store for Page. ParentDocument, the form field lookup and PageNumber changes all
		/// start from this page.
		/// </summary>
		private ImGearPDFPage _pdfPage;

		/// <summary>
		/// Creates a native widget of the given kind at location. The subclass constructors store
		/// the returned handle.
		/// </summary>
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_Create")]
		internal static extern IntPtr CPDFWidgetAnnotation_Create(IntPtr page, ImGearPDFFixedRect location, WidgetAnnotationType type);

		/// <summary>
		/// Frees the native widget. Only CloseHandle calls it.
		/// </summary>
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_Dispose")]
		internal static extern void CPDFWidgetAnnotation_Dispose(IntPtr widgetAnnotation);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_SetBorderColor")]
		private static extern void CPDFWidgetAnnotation_SetBorderColor(IntPtr widgetAnnotation, RGBQUAD borderColor);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_SetFillColor")]
		private static extern void CPDFWidgetAnnotation_SetFillColor(IntPtr widgetAnnotation, RGBQUAD fillColor);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_SetBorderWidth")]
		private static extern void CPDFWidgetAnnotation_SetBorderWidth(IntPtr widgetAnnotation, int width);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_SetBorderStyle")]
		private static extern void CPDFWidgetAnnotation_SetBorderStyle(IntPtr widgetAnnotation, int style);

		/// <summary>
		/// The color getters return true when the native side filled the color. The color is
		/// marshaled by pointer, in and out, so the native call writes into the object that the
		/// caller supplied.
		/// </summary>
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_GetBorderColor")]
		private static extern bool CPDFWidgetAnnotation_GetBorderColor(IntPtr widgetAnnotation, [MarshalAs(UnmanagedType.LPStruct)][In][Out]RGBQUAD borderColor);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_GetFillColor")]
		private static extern bool CPDFWidgetAnnotation_GetFillColor(IntPtr widgetAnnotation, [MarshalAs(UnmanagedType.LPStruct)][In][Out]RGBQUAD fillColor);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_GetBorderWidth")]
		private static extern int CPDFWidgetAnnotation_GetBorderWidth(IntPtr widgetAnnotation);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_GetBorderStyle")]
		private static extern int CPDFWidgetAnnotation_GetBorderStyle(IntPtr widgetAnnotation);

		/// <summary>
		/// Detaches the native widget from its page. Remove calls it before it clears the managed
		/// field link.
		/// </summary>
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_RemoveFromPageAndDetach")]
		private static extern int CPDFWidgetAnnotation_RemoveFromPageAndDetach(IntPtr buttonAnnotation);

		/// <summary>
		/// Returns the handle of the owning field, or IntPtr.Zero when the widget has no field.
		/// </summary>
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFWidgetAnnotation_GetField")]
		internal static extern IntPtr CPDFWidgetAnnotation_GetField(IntPtr annotation);


		/// <summary>
		/// Kind codes passed to CPDFWidgetAnnotation_Create. They cross to native code as plain
		/// ints, so renumbering a member changes which kind of widget gets created.
		/// </summary>
		internal enum WidgetAnnotationType	: int
		{
			WidgetUnknown = 0,
			WidgetPushButton = 1,
			WidgetRadioButton = 2,
			WidgetCheckBox = 3,
			WidgetTextBox = 4,
			WidgetComboBox = 5,
			WidgetListBox = 6,
			WidgetSignatureField = 7
		};

		/// <summary>
		/// Used by the public subclass constructors that make a new native widget. The handle is
		/// assigned by the subclass after this constructor runs.
		/// </summary>
		internal WidgetAnnotation (ImGearPDFPage page) : base()
		{
			this.Page = page;
		}

		/// <summary>
		/// Wraps a native widget that already exists, such as one reached through the Create
		/// factory.
		/// </summary>
		internal WidgetAnnotation (IntPtr handle, ImGearPDFPage page) : base(handle)
		{
			this.handle = handle;
			this.Page = page;
		}

		/// <summary>
		/// Releases through the widget-specific native dispose rather than the generic annotation
		/// release.
		/// </summary>
		internal override void CloseHandle ()
		{
			CPDFWidgetAnnotation_Dispose (this.handle);
		}

		/// <summary>
		/// Maps a field's type to the subclass that wraps the existing handle. For example,
		/// FieldType.CheckboxField yields a CheckBoxWidgetAnnotation. UnknownField, or any value
		/// with no case, throws an Exception whose message ends with the type name.
		/// </summary>
		internal static WidgetAnnotation Create (FieldType fieldType, IntPtr handle, ImGearPDFPage page)
		{
			switch (fieldType)
			{
				case FieldType.PushButtonField:
					return new PushButtonWidgetAnnotation (handle, page);
				case FieldType.RadioButtonField:
					return new RadioButtonWidgetAnnotation (handle, page);
				case FieldType.CheckboxField:
					return new CheckBoxWidgetAnnotation (handle, page);
				case FieldType.TextField:
					return new TextBoxWidgetAnnotation (handle, page);
				case FieldType.ComboBoxField:
					return new ComboBoxWidgetAnnotation (handle, page);
				case FieldType.ListBoxField:
					return new ListBoxWidgetAnnotation (handle, page);
				case FieldType.SignatureField:
					return new SignatureFieldWidgetAnnotation(handle, page);
				case FieldType.UnknownField:
				default:
					throw new Exception ("Attempt to create WidgetAnnotation not associated with a known Field" + fieldType);
			}
		}

		internal ImGearPDFPage Page
		{
			get
			{
				return _pdfPage;
			}
			set
			{
				_pdfPage = value;
			}
		}

		/// <summary>
		/// Gets or sets the form field associated with this widget annotation.
		/// </summary>
		public ImageGear.Formats.PDF.Forms.Field Field
		{
			get
			{
				ImageGear.Formats.PDF.Forms.Field result = null;
				try
				{
					// Asks the native side which field owns this widget. A zero handle means no
					// field, and the getter returns null.
					IntPtr fieldPointer = CPDFWidgetAnnotation_GetField(this.handle);
					if (! (fieldPointer == IntPtr.Zero))
					{
						// The managed Field is found in the document's form field array by handle.
						// The caller therefore gets the same object that Form.Fields holds, not a
						// new wrapper.
						ImageGear.Formats.PDF.Forms.FieldArray fields = this.ParentDocument.Form.Fields;

						int index = fields.FindByHandle(fieldPointer);
						result = fields[index];
					}
				}
				catch (Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
				return result;
			}
			set
			{
				try
				{
					// remove old association if it exists
					ImageGear.Formats.PDF.Forms.Field oldField = this.Field;
					if (!Object.Equals(oldField, value))
					{
						// The widget is detached from the old field before it is attached to the
						// new one, so it is never listed under two fields at once.
						if (oldField != null)
							ImageGear.Formats.PDF.Forms.Field.RemoveWidgetHandle(oldField.handle, this.handle);

						// if the handle is getting set to null, the Remove method clears the field association already
						if (value != null)
						{
							try
							{
								// Each widget class accepts only its matching field class,
								// compared by exact runtime type. For example, giving a
								// CheckBoxWidgetAnnotation a TextField throws
								// InvalidFieldWidgetAssociation before AddWidgetHandle is reached.
								System.Type tType = this.GetType ();
								if (typeof(CheckBoxWidgetAnnotation) == tType && !(value is CheckBox)) throw new Exception (ExceptionMessages.InvalidFieldWidgetAssociation);
								if (typeof(RadioButtonWidgetAnnotation) == tType && !(value is RadioGroup)) throw new Exception (ExceptionMessages.InvalidFieldWidgetAssociation);
								if (typeof(ListBoxWidgetAnnotation) == tType && !(value is ListBox)) throw new Exception (ExceptionMessages.InvalidFieldWidgetAssociation);
								if (typeof(ComboBoxWidgetAnnotation) == tType && !(value is ComboBox)) throw new Exception (ExceptionMessages.InvalidFieldWidgetAssociation);
								if (typeof(TextBoxWidgetAnnotation) == tType && !(value is TextField)) throw new Exception (ExceptionMessages.InvalidFieldWidgetAssociation);
								if (typeof(PushButtonWidgetAnnotation) == tType && !(value is PushButton)) throw new Exception (ExceptionMessages.InvalidFieldWidgetAssociation);
								if (typeof(SignatureFieldWidgetAnnotation) == tType && !(value is SignatureField)) throw new Exception (ExceptionMessages.InvalidFieldWidgetAssociation);

								ImageGear.Formats.PDF.Forms.Field.AddWidgetHandle (value.handle, this.handle);
							}
							catch (Exception exception)
							{
								// Restore the previous Field Widget association.
								if (oldField != null)
									ImageGear.Formats.PDF.Forms.Field.AddWidgetHandle (oldField.handle, this.handle);
								else
									ImageGear.Formats.PDF.Forms.Field.RemoveWidgetHandle (value.handle, this.handle);
								// Rethrows to the outer catch, which hands the error to
								// ThrowImGearPdfException.
								throw exception;
							}
						}
					}
				}
				catch (Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
			}
		}

		/// <summary>
		/// Hides the base ParentDocument and derives it from Page, so it throws if Page is null.
		/// </summary>
		internal new ImGearPDFDocument ParentDocument
		{
			get
			{
				return (ImGearPDFDocument)Page.Document;
			}
		}

		public override int PageNumber
		{
			get
			{
				return base.PageNumber;
			}
			set
			{
				// The base page number changes first. Page is then looked up again in the
				// document's Pages collection, indexed by value, so that later document and field
				// lookups follow the new page.
				base.PageNumber = value;
				this.Page = (ImGearPDFPage)ParentDocument.Pages[value];
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Color"/> of the border of the widget annotation.
		/// </summary>
		public Color BorderColor
		{
			get
			{
				try
				{
					// A fresh color is filled in by the native call. When that call reports false,
					// Color.Empty is returned to mean the widget has no border color.
					RGBQUAD color = new RGBQUAD ();
					if (CPDFWidgetAnnotation_GetBorderColor (this.handle, color))
						return color.ToColor ();
				}
				catch (Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
				return Color.Empty;
			}
			set
			{
				try
				{
					// Converts the managed Color to the native struct through RGBQUAD.FromColor
					// before the call.
					CPDFWidgetAnnotation_SetBorderColor (this.handle, RGBQUAD.FromColor(value));
				}
				catch (Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
			}
		}

		/// <summary>
		/// Gets or sets the fill color of the widget annotation.
		/// </summary>
		public Color FillColor
		{
			get
			{
				try
				{
					RGBQUAD color = new RGBQUAD ();
					// Same pattern as BorderColor: Color.Empty is returned when the native side
					// reports no fill color.
					if(CPDFWidgetAnnotation_GetFillColor(this.handle, color))
						return color.ToColor ();
				}
				catch (Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
				return Color.Empty;
			}
			set
			{
				try
				{
					CPDFWidgetAnnotation_SetFillColor (this.handle, RGBQUAD.FromColor (value));
				}
				catch (Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
			}
		}

		/// <summary>
		/// Gets or sets the width of the widget's border.
		/// </summary>
		public int BorderWidth
		{
			get
			{
				try
				{
					return CPDFWidgetAnnotation_GetBorderWidth(this.handle);
				}
				catch(Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
				// The value 1 is reached only if ThrowImGearPdfException returns instead of
				// throwing.
				return 1;
				
			}
			set
			{
				try
				{
					CPDFWidgetAnnotation_SetBorderWidth (this.handle, value);
				}
				catch(Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
			}
		}

		/// <summary>
		/// Gets or sets the border style of the widget.
		/// </summary>
		public AnnotationBorderStyle BorderStyle
		{
			get
			{
				try
				{
					// The native int is cast straight to AnnotationBorderStyle, and the setter
					// casts back the same way. The values therefore pass through by number.
					return (AnnotationBorderStyle)(CPDFWidgetAnnotation_GetBorderStyle(this.handle));
				}
				catch(Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
				// Reached only when ThrowImGearPdfException returns without throwing.
				return AnnotationBorderStyle.SOLID;
			}
			set
			{
				try
				{
					CPDFWidgetAnnotation_SetBorderStyle (this.handle, (int)value);
				}
				catch(Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
			}
		}


		public override void Dispose ()
		{
			// Remove runs before base disposal, because it needs this handle and the page's
			// document to find and unlink the field.
			this.Remove ();
			base.Dispose ();
		}

		/// <summary>
		/// Removes the corresponding PDF object and the Widget from the Field.
		/// </summary>
		public void Remove()
		{
			try
			{
				// Detaches the widget natively first. The managed field link is cleared
				// afterwards.
				int result = CPDFWidgetAnnotation_RemoveFromPageAndDetach (this.handle);
				// Each read of Field makes a native call and searches the form's field array.
				// RemoveWidget then drops this widget from that managed field.
				if (this.Field != null)
					this.Field.RemoveWidget (this);
			}
			catch (Exception exception)
			{
				ThrowImGearPdfException (exception);
			}
		}
	}

	/// <summary>
	/// Defines a PushButtonWidgetAnnotation class. 
	/// </summary>
	public class PushButtonWidgetAnnotation : WidgetAnnotation
	{		
		/// <summary>
		/// Captions cross to the native side as wide strings (LPWStr).
		/// </summary>
		[DllImport("igPDF25nu.dll", EntryPoint="CPDFWidgetAnnotation_SetButtonNormalCaption")]
		private static extern uint CPDFWidgetAnnotation_SetButtonNormalCaption(IntPtr buttonAnnotation, [MarshalAs(UnmanagedType.LPWStr)]string caption);

		[DllImport("igPDF25nu.dll", EntryPoint="CPDFWidgetAnnotation_GetButtonNormalCaption")]
		private static extern int CPDFWidgetAnnotation_GetButtonNormalCaption(IntPtr buttonAnnotation, [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder caption, int length);

		/// <summary>
		/// Initializes an instance of a PushButtonWidgetAnnotation class. 
		/// </summary>
		/// <param name="page">The PDF page that owns this annotation.</param>
		/// <param name="location">The location of the annotation.</param>
		public PushButtonWidgetAnnotation(ImGearPDFPage page, ImGearPDFFixedRect location) : base(page)
		{
			// Creates a new native push button from the document handle reached through
			// page.ParentDocument and the given location. base(page) has already set Page at this
			// point.
			this.handle = CPDFWidgetAnnotation_Create(page.ParentDocument.handle, location, WidgetAnnotationType.WidgetPushButton);
		}

		/// <summary>
		/// Wraps an existing push button handle; this is the constructor the Create factory calls.
		/// </summary>
		internal PushButtonWidgetAnnotation(IntPtr handle, ImGearPDFPage page) : base(handle, page){}

		/// <summary>
		/// Gets or sets the caption used by the Pushbutton.
		/// </summary>
		public string Caption
		{
			get
			{
				string result = "";
				try
				{
					// Uses a two-call pattern. The first call, with a null buffer and length 0,
					// returns a size that becomes the StringBuilder capacity. The second call
					// fills that buffer with the caption.
					System.Text.StringBuilder text = new System.Text.StringBuilder(CPDFWidgetAnnotation_GetButtonNormalCaption(this.handle, null, 0));
					int returnLength = CPDFWidgetAnnotation_GetButtonNormalCaption(this.handle, text, (text.Capacity + 1));
					result = text.ToString();
				}
				catch (Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
				return result;
			}
			set
			{
				try
				{
					CPDFWidgetAnnotation_SetButtonNormalCaption(this.handle, value);
				}
				catch (Exception exception)
				{
					ThrowImGearPdfException (exception);
				}
			}
		}
	}

	/// <summary>
	/// Defines a RadioButtonWidgetAnnotation class. 
	/// </summary>
	public class RadioButtonWidgetAnnotation : WidgetAnnotation
	{
		/// <summary>
		/// Initializes an instance of a RadioButtonWidgetAnnotation class. 
		/// </summary>
		/// <param name="page">The PDF page that owns this annotation.</param>
		/// <param name="location">The location of the annotation.</param>
		public RadioButtonWidgetAnnotation(ImGearPDFPage page, ImGearPDFFixedRect location) : base(page)
		{
			// Same pattern as the push button constructor, using the radio-button kind code.
			this.handle = CPDFWidgetAnnotation_Create(page.ParentDocument.handle, location, WidgetAnnotationType.WidgetRadioButton);
		}

		internal RadioButtonWidgetAnnotation(IntPtr handle, ImGearPDFPage page) : base(handle, page){}
	}

	/// <summary>
	/// Defines a CheckBoxWidgetAnnotation class. 
	/// </summary>
	public class CheckBoxWidgetAnnotation : WidgetAnnotation
	{
		/// <summary>
		/// Initializes an instance of a CheckBoxWidgetAnnotation class. 
		/// </summary>
		/// <param name="page">The PDF page that owns this annotation.</param>
		/// <param name="location">The location of the annotation.</param>
		public CheckBoxWidgetAnnotation(ImGearPDFPage page, ImGearPDFFixedRect location) : base(page)
		{
			// Creates a new native check box widget in the page's document at location.
			this.handle = CPDFWidgetAnnotation_Create(page.ParentDocument.handle, location, WidgetAnnotationType.WidgetCheckBox);
		}

		internal CheckBoxWidgetAnnotation(IntPtr handle, ImGearPDFPage page) : base(handle, page){}
	}

	/// <summary>
	/// Defines a TextFieldWidgetAnnotation class. 
	/// </summary>
	public class TextBoxWidgetAnnotation : WidgetAnnotation
	{
		/// <summary>
		/// Initializes an instance of a TextFieldWidgetAnnotation class. 
		/// </summary>
		/// <param name="page">The PDF page that owns this annotation.</param>
		/// <param name="location">The location of the annotation.</param>
		public TextBoxWidgetAnnotation(ImGearPDFPage page, ImGearPDFFixedRect location) : base(page)
		{
			// Creates a new native text box widget. The Field setter will only link it to a
			// TextField.
			this.handle = CPDFWidgetAnnotation_Create(page.ParentDocument.handle, location, WidgetAnnotationType.WidgetTextBox);
		}

		internal TextBoxWidgetAnnotation(IntPtr handle, ImGearPDFPage page) : base(handle, page){}
	}

	/// <summary>
	/// Defines a ComboBoxWidgetAnnotation class. 
	/// </summary>
	public class ComboBoxWidgetAnnotation : WidgetAnnotation
	{
		/// <summary>
		/// Initializes an instance of a ComboBoxWidgetAnnotation class. 
		/// </summary>
		/// <param name="page">The PDF page that owns this annotation.</param>
		/// <param name="location">The location of the annotation.</param>
		public ComboBoxWidgetAnnotation(ImGearPDFPage page, ImGearPDFFixedRect location) : base(page)
		{
			// Creates a new native combo box widget. The Field setter will only link it to a
			// ComboBox.
			this.handle = CPDFWidgetAnnotation_Create(page.ParentDocument.handle, location, WidgetAnnotationType.WidgetComboBox);
		}

		internal ComboBoxWidgetAnnotation(IntPtr handle, ImGearPDFPage page) : base(handle, page){}
	}

	/// <summary>
	/// Defines a ListBoxWidgetAnnotation class. 
	/// </summary>
	public class ListBoxWidgetAnnotation : WidgetAnnotation
	{
		/// <summary>
		/// Initializes an instance of a ListBoxWidgetAnnotation class. 
		/// </summary>
		/// <param name="page">The PDF page that owns this annotation.</param>
		/// <param name="location">The location of the annotation.</param>
		public ListBoxWidgetAnnotation(ImGearPDFPage page, ImGearPDFFixedRect location) : base(page)
		{
			// Creates a new native list box widget. The Field setter will only link it to a
			// ListBox.
			this.handle = CPDFWidgetAnnotation_Create(page.ParentDocument.handle, location, WidgetAnnotationType.WidgetListBox);
		}

		internal ListBoxWidgetAnnotation(IntPtr handle, ImGearPDFPage page) : base(handle, page){}
	}



	/// <summary>
	/// Unlike the other widget classes, both constructors here are internal, so a new signature
	/// widget can only be built from inside the assembly.
	/// </summary>
	public class SignatureFieldWidgetAnnotation : WidgetAnnotation
	{
		internal SignatureFieldWidgetAnnotation(ImGearPDFPage page, ImGearPDFFixedRect location) : base(page)
		{
			// Creates a new native signature widget. The Field setter will only link it to a
			// SignatureField.
			this.handle = CPDFWidgetAnnotation_Create(page.ParentDocument.handle, location, WidgetAnnotationType.WidgetSignatureField);
		}

		internal SignatureFieldWidgetAnnotation(IntPtr handle, ImGearPDFPage page) : base(handle, page) { }
	}
}
