/*
 * Collects the field mappings for one object type, keyed by field name. AddField builds an
 * ObjectFieldMapping that bundles the TDataField with its default value, allowed types, selected
 * type, length limits, required setting and custom lookup flag. The mapping is then stored in a
 * dictionary that Fields exposes read-only. All mapping values are fixed at construction.
 */
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client
{
    [DebuggerDisplay("{Name}")]
    internal class ObjectFieldsBuilder<TDataField>
    {
        private readonly Dictionary<string, ObjectFieldMapping> _fields;

        /// <summary>
        /// Initialises a new instance of the <see cref="ObjectFieldsBuilder{TDataField}"/> class.
        /// </summary>
        /// <param name="name">The name of the object type (e.g. Contact,  Case, Lead)</param>
        public ObjectFieldsBuilder(string name)
        {
            Name = name;
            // Keys compare case-insensitively under the current culture, so "Amount" and "AMOUNT"
            // are the same field.
            _fields = new Dictionary<string, ObjectFieldMapping>(StringComparer.CurrentCultureIgnoreCase);
        }

        public string Name { get; }

        /// <summary>
        /// This is a view of the live dictionary, not a copy, so fields added later appear through
        /// it.
        /// </summary>
        public IReadOnlyDictionary<string, ObjectFieldMapping> Fields => _fields;

        public void AddField(string name, TDataField data_field, string default_value, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int system_max_length, int user_max_length_default, ValueRequiredTypes value_required_default, bool is_custom_lookup)
        {
            // Dictionary.Add throws ArgumentException for a name already present in any casing,
            // and ArgumentNullException for a null name.
            _fields.Add(name, new ObjectFieldMapping(name, data_field, default_value, default_to_static_value, field_types, selected_type, system_max_length, user_max_length_default, value_required_default, is_custom_lookup));
        }

        [DebuggerDisplay("{Name} [{Field}]")]
        public class ObjectFieldMapping
        {
            /// <summary>
            /// Parameters follow the same order as AddField, so values pass straight through by
            /// position.
            /// </summary>
            public ObjectFieldMapping(string name, TDataField field, string default_value, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int system_max_length, int user_max_length_default, ValueRequiredTypes value_required_default, bool is_custom_lookup)
            {
                Name = name;
                Field = field;
                DefaultValue = default_value;
                DefaultToStaticValue = default_to_static_value;
                SelectedType = selected_type;
                FieldTypes = field_types;
                SystemMaxLength = system_max_length;
                UserMaxLengthDefault = user_max_length_default;
                ValueRequiredDefault = value_required_default;
                IsCustomLookup = is_custom_lookup;
            }

            public string Name { get; }

            public TDataField Field { get; }

            public string DefaultValue { get; }

            public bool DefaultToStaticValue { get; }

            public string SelectedType { get; }

            /// <summary>
            /// The sequence is kept as passed, so changes to the caller's underlying collection
            /// show here too.
            /// </summary>
            public IEnumerable<string> FieldTypes { get; }

            public int SystemMaxLength { get; }

            public int UserMaxLengthDefault { get; }

            public ValueRequiredTypes ValueRequiredDefault { get; }

            public bool IsCustomLookup { get; }
        }
    }
}
