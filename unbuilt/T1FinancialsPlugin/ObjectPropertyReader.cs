/*
 * Reads named values from an object of type T through delegates that a subclass registers,
 * matching names case-insensitively. GetPropertyValueAsString turns the raw value into text with
 * fixed, culture-independent formats.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace T1FinancialsPlugin
{
	abstract class ObjectPropertyReader<T>
	{
		private readonly Dictionary<string, ReadPropertyDelegate> _mappings;

		protected delegate object ReadPropertyDelegate(T obj);

		protected abstract void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings);

		protected ObjectPropertyReader()
		{
			// Invariant case-insensitive keys let "short description" find "Short Description".
			// Registering two names that differ only in case throws.
			_mappings = new Dictionary<string, ReadPropertyDelegate>(StringComparer.InvariantCultureIgnoreCase);
			// RegisterMappings runs inside the base constructor, before any subclass constructor
			// body. Mappings must therefore not rely on state that the subclass sets there.
			RegisterMappings(_mappings);
		}

		public object GetPropertyValue(T obj, string property_name)
		{
			ReadPropertyDelegate read_property;
			if (_mappings.TryGetValue(property_name, out read_property))
			{
				return read_property(obj);
			}
			// An unknown name throws a plain Exception that names the property.
			throw new Exception(string.Format("Could not find property '{0}'", property_name));
		}

		public string GetPropertyValueAsString(T obj, string property_name)
		{
			var value = GetPropertyValue(obj, property_name);
			if (value != null)
			{
				// Booleans become "Y" or "N", dates become yyyy-MM-dd, and floating and decimal
				// values get two places, so 1234.5 becomes "1234.50". Integers have no group
				// separators, and other types use ToString. A null value returns null.
				switch (value)
				{
					case string s:
						return s;
					case bool b:
						return b ? "Y" : "N";
					case DateTime dt:
						return dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
					case float f:
						return f.ToString("0.00", CultureInfo.InvariantCulture);
					case double d:
						return d.ToString("0.00", CultureInfo.InvariantCulture);
					case decimal m:
						return m.ToString("0.00", CultureInfo.InvariantCulture);
					case short st:
						return st.ToString("0", CultureInfo.InvariantCulture);
					case ushort usht:
						return usht.ToString("0", CultureInfo.InvariantCulture);
					case int i:
						return i.ToString("0", CultureInfo.InvariantCulture);
					case uint ui:
						return ui.ToString("0", CultureInfo.InvariantCulture);
					case long l:
						return l.ToString("0", CultureInfo.InvariantCulture);
					case ulong ul:
						return ul.ToString("0", CultureInfo.InvariantCulture);
					default:
						return value.ToString();
				}
			}
			return null;
		}

		public IEnumerable<string> PropertyNames
		{
			// Returns a new list of the registered names, so callers cannot change the mappings
			// through it.
			get { return _mappings.Keys.ToList(); }
		}
	}
}
