/*
 * Collects a named set of field mappings, keyed by field name with case-insensitive lookup. Each
 * mapping pairs a TDataField with its defaults, type choices, length limits and required setting.
 * Callers add entries one by one through AddField and read them back through Fields, where each
 * entry is an immutable ObjectFieldMapping built from the same arguments.
 */
using System.Collections;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client
{
    [System.Diagnostics.DebuggerDisplay("{Name}")]
    class ObjectFieldsBuilder<TDataField>
    {
        /// <summary>
        /// Keyed by mapping name; the comparer set in the constructor makes "Email" and "EMAIL" the
        /// same key.
        /// </summary>
        private readonly Dictionary<string, ObjectFieldMapping> _fields;

        public ObjectFieldsBuilder(string name)
        {
            Name = name;

            // Culture-aware, case-insensitive comparison: lookups through Fields ignore case, and
            // a name that differs from an existing one only by case counts as a duplicate.
            _fields = new Dictionary<string, ObjectFieldMapping>(System.StringComparer.CurrentCultureIgnoreCase);
        }

        public string Name { get; }

        /// <summary>
        /// Returns the live dictionary through a read-only interface, so entries added later are
        /// visible to anyone holding this reference, but nobody can add or remove through it.
        /// </summary>
        public IReadOnlyDictionary<string, ObjectFieldMapping> Fields => _fields;

        public void AddField(
            string name,
            TDataField data_field,
            string default_value,
            bool default_to_static_value,
            IEnumerable<string> field_types,
            string selected_type,
            int system_max_length,
            int user_max_length_default,
            ValueRequiredTypes value_required_default,
            bool is_custom_lookup)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, for example adding
            // "title" after "Title", and ArgumentNullException for a null name, so each name can
            // be registered only once.
            _fields.Add(name, new ObjectFieldMapping(name, 
                                                     data_field, 
                                                     default_value, 
                                                     default_to_static_value,
                                                     field_types, 
                                                     selected_type, 
                                                     system_max_length, 
                                                     user_max_length_default,
                                                     value_required_default,
                                                     is_custom_lookup));
        }

        [System.Diagnostics.DebuggerDisplay("{Name} [{Field}]")]
        public class ObjectFieldMapping
        {
            /// <summary>
            /// Stores every argument unchanged in a get-only property, so a mapping cannot change
            /// after construction; FieldTypes keeps the sequence reference that was passed in.
            /// </summary>
            public ObjectFieldMapping(
                string name, 
                TDataField field, 
                string default_value, 
                bool default_to_static_value,
                IEnumerable<string> field_types, 
                string selected_type, 
                int system_max_length, 
                int user_max_length_default,
                ValueRequiredTypes value_required_default,
                bool is_custom_lookup)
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

            public IEnumerable<string> FieldTypes { get; }

            public int SystemMaxLength { get; }

            public int UserMaxLengthDefault { get; }

            public ValueRequiredTypes ValueRequiredDefault { get; }

            public bool IsCustomLookup { get; }
        }
    }
}
