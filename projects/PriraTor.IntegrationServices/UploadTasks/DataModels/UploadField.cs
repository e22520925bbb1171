/*
 * Describes one field of an upload task. It holds the field's name and value, its available and
 * chosen types, and system, user-default and effective values for mandatory and maximum length. It
 * also carries custom and ignored flags.
 */
#nullable enable

using System.Collections.Generic;

namespace PriraTor.IntegrationServices.UploadTasks.DataModels
{
    internal sealed class UploadField
    {
        public required string FieldName { get; init; }

        public required string StaticValueDefault { get; init; }

        public required bool DefaultToStaticValue { get; init; }

        /// <summary>
        /// Value is the only property that can change after construction; all others are init-only.
        /// </summary>
        public required string Value { get; set; }

        public required IEnumerable<string> FieldTypes { get; init; }

        public required string SelectedType { get; init; }

        public required bool SystemMandatory { get; init; }

        public required bool UserMandatoryDefault { get; init; }

        public required bool Mandatory { get; init; }

        public required int SystemMaximumLength { get; init; }

        public required int UserMaximumLengthDefault { get; init; }

        public required int MaximumLength { get; init; }

        public required bool IsUserCustom { get; init; }

        public required bool IsIgnored { get; init; }
    }
}
