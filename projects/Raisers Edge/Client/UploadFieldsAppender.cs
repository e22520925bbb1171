/*
 * Gives upload field-building code one TryAddField call that works against either an ICustomFields
 * or an IFieldSetDefinition target. Callers pick the target through the matching Create overload,
 * and the private subclass forwards every argument unchanged to the target's AddField. Both
 * subclasses refuse names the target already contains, so repeated calls with the same name leave
 * the first definition in place.
 */
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdge.Client
{
    internal abstract class UploadFieldsAppender
    {
        /// <summary>
        /// Returns true when the field was added. Returns false when a field with that name already
        /// exists, and in that case nothing on the target changes.
        /// </summary>
        public abstract bool TryAddField(string name
            , string default_value
            , bool default_to_static_value
            , IEnumerable<string> field_types
            , string selected_type
            , int system_max_length
            , int user_max_length_default
            , ValueRequiredTypes value_required_default
            , bool is_custom_lookup
                         );

        /// <summary>
        /// Each call wraps the given object in a new appender, and additions made through the
        /// appender are applied to the object passed here.
        /// </summary>
        public static UploadFieldsAppender Create(ICustomFields custom_fields) { return new CustomFieldsAppender(custom_fields); }

        public static UploadFieldsAppender Create(IFieldSetDefinition definition) { return new FieldSetDefinitionAppender(definition); }

        private class CustomFieldsAppender : UploadFieldsAppender
        {
            readonly ICustomFields _fields;

            public CustomFieldsAppender(ICustomFields fields)
            {
                _fields = fields;
            }
            public override bool TryAddField(string name, string default_value, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int system_max_length, int user_max_length_default, ValueRequiredTypes value_required_default, bool is_custom_lookup)
            {
                // Contains is checked before AddField, so a duplicate name reports false instead
                // of reaching AddField.
                if (_fields.Contains(name))
                {
                    return false;
                }
                    
                _fields.AddField(name, default_value, default_to_static_value, field_types, selected_type, system_max_length, user_max_length_default, value_required_default, is_custom_lookup);

                return true;
            }
        }

        private class FieldSetDefinitionAppender : UploadFieldsAppender
        {
            readonly IFieldSetDefinition _fields;

            public FieldSetDefinitionAppender(IFieldSetDefinition fields)
            {
                _fields = fields;
            }
            public override bool TryAddField(string name, string default_value, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int system_max_length, int user_max_length_default, ValueRequiredTypes value_required_default, bool is_custom_lookup)
            {
                if (_fields.Contains(name))
                {
                    return false;
                }

                _fields.AddField(name, default_value, default_to_static_value, field_types, selected_type, system_max_length, user_max_length_default, value_required_default, is_custom_lookup);

                return true;
            }
        }
    }
}
