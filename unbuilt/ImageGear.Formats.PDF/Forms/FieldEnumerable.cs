/*
 * Collects, once at construction, every field of the form whose full name starts with the given
 * prefix, and enumerates that fixed list through both the generic and non-generic interfaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ImageGear.Core;

namespace ImageGear.Formats.PDF.Forms
{
	#region Interface IFieldEnumerable
	/// <summary>
	/// Enumerable containing the fields whose full name starts with a given prefix.
	/// </summary>
	internal class FieldEnumerable : IEnumerable<Field>
	{
		private readonly List<Field> _fields = new List<Field>();

		internal FieldEnumerable( Form form, string prefix )
		{
			foreach ( var item in form.Fields )
			{
				string	fullname = item.FullName;
				// An empty prefix matches every field.
				if ( fullname.StartsWith(prefix) )
					this._fields.Add(item);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _fields.GetEnumerator();
		}

		IEnumerator<Field> IEnumerable<Field>.GetEnumerator()
		{
			return _fields.GetEnumerator();
		}
	}
	#endregion // Interface IFieldEnumerable
}
