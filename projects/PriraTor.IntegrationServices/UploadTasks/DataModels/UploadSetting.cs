/*
 * Describes one upload setting as stored with a task. It holds the setting's id, category, display
 * name, tooltip and editor type. It also carries the checked, unchecked and list values, and the
 * default and current value.
 */
#nullable enable

using System.Collections.Generic;
using PriraTor.IntegrationServices.Utils;

namespace PriraTor.IntegrationServices.UploadTasks.DataModels
{
    internal sealed class UploadSetting
    {
        public required string SettingId { get; init; }

        public required SettingCategories Category { get; init; }

        public required string DisplayName { get; init; }

        public required string Tooltip { get; init; }

        public required SettingEditorTypes EditorType { get; init; }

        public required string CheckedValue { get; init; }

        public required string UncheckedValue { get; init; }

        public required IEnumerable<string> ListValues { get; init; }

        public required string DefaultValue { get; init; }

        public required string Value { get; init; }
    }
}
