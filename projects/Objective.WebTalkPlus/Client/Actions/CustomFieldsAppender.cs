/*
 * Adapts the SDK's custom-field appender interface onto an ICustomFields instance. Membership
 * checks pass straight through, and new fields are forwarded after the mandatory flag is
 * converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Upload;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class CustomFieldsAppender : ICustomFieldsAppender
    {
        private readonly ICustomFields _customFields;

        public CustomFieldsAppender(ICustomFields custom_fields)
        {
            _customFields = custom_fields;
        }

        public bool Contains(string name)
        {
            return _customFields.Contains(name);
        }

        public void AddField(string name, string static_value_default, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int max_length,
            bool mandatory, bool is_custom_lookup)
        {
            // The boolean maps to the two-state required type: mandatory=true gives YesMandatory,
            // and false gives NoOptional.
            var ro = mandatory ? ValueRequiredTypes.YesMandatory : ValueRequiredTypes.NoOptional;
            // Arguments are forwarded in order, with a fixed 0 inserted before max_length, so
            // callers cannot set that value.
            _customFields.AddField(name, static_value_default, default_to_static_value, field_types, selected_type, 0, max_length, ro, is_custom_lookup);
        }
    }
}
