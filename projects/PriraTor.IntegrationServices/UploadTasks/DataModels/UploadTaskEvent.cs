/*
 * Records one event in an upload task's history: its type, when it happened, and free-text
 * information.
 */
#nullable enable

using System;
using PriraTor.IntegrationServices.Utils;

namespace PriraTor.IntegrationServices.UploadTasks.DataModels
{
    internal sealed class UploadTaskEvent
    {
        public required UploadTaskEventTypes EventType { get; init; }

        public required DateTime EventDate { get; init; }

        public required string EventInfo { get; init; }
    }
}
