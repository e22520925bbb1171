using System;
using ImageGear.Core;
using ImageGear.Formats.PDF;
using ImageGear.Formats.PDF.Forms.Internal;
using A;

namespace ImageGear.Formats.PDF.Forms
{
	/// <summary>
	/// Class designed to handle array of fields in the Acroform.
	/// </summary>
	public sealed class FieldArray : NativeObjectArray<Field, Form>
	{
		/// <summary>
		/// Feature number used for license checks whenever a field wrapper is created.
		/// </summary>
		private const ImGearLicenseFeature AcroformLicenseFeature = (ImGearLicenseFeature)18;

		internal	FieldArray(Form p) : base(p)
		{
		}

		/// <summary>
		/// Index property.
		/// </summary>
		/// <param name="fullName">fully qualified name of the field.</param>
		/// <returns>selected field or null.</returns>
		//![cpp_access_by_name]
		public Field this[string fullName]
		{
			get
			{
				try
				{
					int	fieldIndex = Form.CPDFAcroform_IndexOfFieldByName(m_parent.S, fullName);

					// -1 means no field with that full name; the result is then null, not an
					// exception.
					if (-1 != fieldIndex)
						return this[fieldIndex];
				}
				catch(Exception ex)
				{
					m_parent.AR(ex);
				}

				return null;
			}
		}
		//![cpp_access_by_name]

		/// <summary>
		/// Override to make clear that insertion of field is not allowed.
		/// Use Acroform.Create... instead.
		/// </summary>
		/// <param name="index">index.</param>
		/// <param name="item">item to insert.</param>
		public override	void Insert(int index, Field item)
		{
			// Fields are added only through the Form Create methods, which let the native side
			// place them.
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Override to make clear that item removal is not allowed, use remove instead.
		/// </summary>
		/// <param name="index">index of the item to be removed.</param>
		public override	void RemoveAt(int index)
		{
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Hide this method of the base class.
		/// </summary>
		public override	void Clear()
		{
			throw new System.NotSupportedException();
		}

		internal override Field C(IntPtr handle)
		{
			// Every wrapper for a field handle goes through the license check below; a null field
			// here would fail on f.Type.
			Field f = Form.CreateField(handle, m_parent.Document);
			TAB.R.X(AcroformLicenseFeature, string.Format(
				"Getting access to form field [{0}]", f.Type.ToString()));

			return f;
		}

		internal override int D()
		{
			return Form.CPDFAcroform_GetFieldCount( m_parent.S );
		}

		internal override IntPtr E(int index)
		{
			return Form.CPDFAcroform_GetField( m_parent.S, index );
		}

		internal override void F(IntPtr handle)
		{
			Form.CPDFAcroform_RemoveField( m_parent.S, handle );
		}

		internal override int I(IntPtr handle)
		{
			return Form.CPDFAcroform_IndexOfFieldByValue( m_parent.S, handle );
		}

		internal override void G(IntPtr handle)
		{
			// Adding a native handle directly is not supported; creation goes through the Form
			// methods.
			throw new System.NotSupportedException();
		}

		internal override void H(int index)
		// H() - Hook
		{
			// The handle at the index is looked up first, since the native removal takes a handle,
			// not an index.
			var	handle		= E(index);
			F(handle);
		}
	}
}
