using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace PriraTor.Connectors.SharePoint2013.Client.Model
{
	/// <summary>
	/// A collection of one or more keys along with their associated values.
	/// Combining keys like this allows one collection to represent as single data 
	/// item with complex keys. E.g. the address object's address line should use the
	/// generic 'AddressLine' key, and the 'Type' to make the combined key 'AddressLine[Type]'.
	/// </summary>
	internal class FieldValue
	{
		/// <summary>
		/// Simple name of the field - a key does not have to match. This is what was found
		/// in the field_name mapping. Keys will be built up from this.
		/// </summary>
		public string FieldName { get; set; }

		/// <summary>
		/// A collection of the keys assigned to the Field Value. As we go through the
		/// mappings, we will be adding our keys.
		/// </summary>
		public Queue<string> Keys { get; set; }

		/// <summary>
		/// Value of the provided field.
		/// </summary>
		public object Value { get; set; }

		/// <summary>
		/// How the Value contained in the field looked in its raw state.
		/// This is useful for dates when we need to remember how the date was passed in,
		/// although we may end up converting the date to a date-time as it is
		/// parsed into the model.
		/// </summary>
		public string RawValue { get; set; }
	}
}
