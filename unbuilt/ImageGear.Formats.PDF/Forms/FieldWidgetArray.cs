using System;
using System.Collections.Generic;
using ImageGear.Formats.PDF;
using ImageGear.Formats.PDF.Forms.Internal;

namespace ImageGear.Formats.PDF.Forms
{
	internal class FieldWidgetArray: NativeObjectArray<WidgetAnnotation, Forms.Field>
	{
		public FieldWidgetArray( Forms.Field p) : base( p )
		{
		}

		/// <summary>
		/// The parameterless hook always asks for the linked widgets to be synchronised as well.
		/// </summary>
		internal override void B()
		// B() - Hook
		{
			B( true );
		}

		internal void B(bool deleteWidgets)
		{
			// The base bookkeeping runs before the check box or radio group option list is
			// updated.
			base.B();

			// sync fields' widgets
			if ( deleteWidgets )
			{
				// Only check boxes and radio groups keep options tied to their widgets, so only
				// they need their options rebuilt, without deleting widgets again.
				if ( m_parent is Forms.CheckBox || m_parent is Forms.RadioGroup )
				{
					((Forms.ChoiceField)m_parent).ZB.B( false );
				}
			}
		}

		// Overriden to check that this item belongs to the collection.
		// Some widgets in the list may not belong to the PDF page object any more.
		// E.g. if a widget was removed from the page before the field is deleted.
		// Such widgets shouldn't be returned by the list.
		public override bool Remove(ImageGear.Formats.PDF.WidgetAnnotation item)
		{
			// A widget already taken off its page reports false here instead of being passed to
			// the native removal.
			if ( !Contains( item ) )
				return false;
			// Reports success only when the widget is really gone from the list afterwards.
			return base.Remove( item ) && !Contains( item );
		}

		internal override WidgetAnnotation C(IntPtr handle)
		{
			// The widget's page index picks the document page the managed widget wrapper is
			// attached to.
			int pageNum = ImGearPDFAnnotation.CPDFAnnotation_GetPageIndex(handle);
			return WidgetAnnotation.CPDFWidget_CreateFromType(
						 m_parent.Type,
						 handle,
						 (ImGearPDFPage)m_parent.YB.Pages[pageNum]
					   );
		}

		internal override int D()
		{
			return Forms.Field.CPDFAcroformField_GetWidgetCount( m_parent.S );
		}

		internal override IntPtr E(int index)
		{
			return Forms.Field.CPDFAcroformField_GetWidget( m_parent.S, index );
		}

		internal override void F(IntPtr handle)
		{
			Forms.Field.CPDFAcroformField_RemoveWidget( m_parent.S, handle );
		}

		internal override void G(IntPtr handle)
		{
			Forms.Field.CPDFAcroformField_AddWidget( m_parent.S, handle );
		}

		/// <summary>
		/// Removal by index looks up the native handle first and then removes it through the same
		/// path as removal by handle.
		/// </summary>
		internal override void H(int index)
		{
			IntPtr handle = Forms.Field.CPDFAcroformField_GetWidget( m_parent.S, index );
			F(handle);
		}

		internal override int I(IntPtr handle)
		{
			return Forms.Field.CPDFAcroformField_IndexOfWidget( m_parent.S, handle );
		}
	}
}
