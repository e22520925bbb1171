/*
 * A name-value pair for an uploaded item, each with a separate display form.
 */
#nullable enable

namespace PriraTor.IntegrationServices.UploadTasks.DataModels
{
    internal sealed class UploadedItemReference
    {
        public required string Name { get; init; }

        public required string Value { get; init; }

        public required string DisplayName { get; init; }

        public required string DisplayValue { get; init; }
    }
}
