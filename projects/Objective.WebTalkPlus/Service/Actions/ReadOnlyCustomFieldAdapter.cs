using PriraTor.Connectors.ObjectiveWebTalkPlus.Upload;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Service.Actions
{
    /// <summary>
    /// An adapter that allows code in the _common folder to read a custom field instance without being aware of the SDK.
    /// </summary>
    internal class ReadOnlyCustomFieldAdapter : IReadOnlyCustomField
    {
        /// <summary>
        /// Holds the SDK field; every property reads through to it on each access, so values are
        /// never copied or cached here.
        /// </summary>
        private readonly ITargetField _targetField;

        /// <summary>
        /// No null check is made, so a null argument only fails later when a property is first
        /// read.
        /// </summary>
        public ReadOnlyCustomFieldAdapter(ITargetField target_field)
        {
            _targetField = target_field;
        }

        public string Name => _targetField.Name;

        public string Value => _targetField.Value;

        public string SelectedType => _targetField.SelectedType;
    }
}
