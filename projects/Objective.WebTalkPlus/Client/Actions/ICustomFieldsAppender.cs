
/*
 * Lets a caller check whether a custom field name exists, and add a field with its default, types,
 * length and flags.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal interface ICustomFieldsAppender
    {
        bool Contains(string name);
        void AddField(string name, string static_value_default, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int max_length,
            bool mandatory, bool is_custom_lookup);
    }
}
