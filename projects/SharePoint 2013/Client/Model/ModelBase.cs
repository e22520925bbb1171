using PriraTor.Connectors.Shared.Core;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace PriraTor.Connectors.SharePoint2013.Client.Model
{
	// Note: We could raise out the salient Key Parsing aspects to a parser method on the action itself.
	// However we leave it here because there will be times that we need to pack a model up with a custom
	// parser. E.g. initiation parameters, for which we handle the packing using all of the keys available.
	internal abstract class ModelBase<ObjectFields> where ObjectFields : struct, Enum
	{
		#region Fields

		/// <summary>
		/// Per-model field values keyed by enum; each enum field may be added once, since
		/// Dictionary.Add throws on a duplicate.
		/// </summary>
		private readonly int _keyNumber;
		private readonly ILogger _logger;
		private readonly Dictionary<ObjectFields, object> _fieldValues;
		private readonly Dictionary<ObjectFields, string> _rawFieldValues;

		#endregion

		#region Construction

		internal ModelBase(int key_number, ILogger logger)
		{
			_keyNumber = key_number;
			_fieldValues = new Dictionary<ObjectFields, object>();
			_rawFieldValues = new Dictionary<ObjectFields, string>();
			_logger = logger;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Parses and removes the fields from the Field Values queue.
		/// </summary>
		protected void ParseAndRemoveFields(List<FieldValue> field_values)
		{
			// Loop through the queue - when we encounter items we need, assign it to the 
			// model and remove the item from the queue.
			// Traverse the queue backwards - since we change the queue
			// & removing from the front potentially updates the item numbers
			for (var i = field_values.Count() - 1; i >= 0; i--)
			{
				var field_value = field_values[i];

				// Is our mapping parseable?
				if (!EnumUtil.TryGetValue(field_value.Keys.Peek(), out ObjectFields object_field))
					continue; // no

				// Read the field value
				AddFieldValue(object_field, field_value);

				// Remove the field
				field_values.RemoveAt(i);
			}
		}

		internal int KeyNumber => _keyNumber;
		internal Dictionary<ObjectFields, object> FieldValues => _fieldValues;

		internal void AddFieldValue(ObjectFields object_field, FieldValue field_value)
		{
			AddFieldValue(object_field, field_value.FieldName, field_value.RawValue, field_value.Value);
		}

		/// <summary>
		/// Stores the parsed and raw text side by side; a second value for the same object field
		/// throws and the first value is kept.
		/// </summary>
		internal void AddFieldValue(ObjectFields object_field, string field_name, string text_value,
			object parsed_value)
		{
			_logger.LogDebug($"Added object field: SourceField='{field_name}'; Value='{text_value}'");
			_fieldValues.Add(object_field, parsed_value);
			_rawFieldValues.Add(object_field, text_value);
		}

		#endregion
	}
}
