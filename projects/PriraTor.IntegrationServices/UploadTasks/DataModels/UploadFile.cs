/*
 * Describes one file attached to an upload task; StorePath is the only member that can change
 * later, and it may be null.
 */
#nullable enable

using System;
using PriraTor.IntegrationServices.Utils;

namespace PriraTor.IntegrationServices.UploadTasks.DataModels
{
    internal sealed class UploadFile
    {
        public required string Name { get; init; }

        public required long Size { get; init; }

        public required UploadFileTypes Type { get; init; }

        public string? StorePath { get; set; }
    }
}
