/*
 * Maps upload task events between the stored data model and the V1 API contract. Date and info are
 * copied as they are, and the event type is translated member by member. Both directions pair the
 * same ten event types by name. A value with no case, such as an integer cast to the enum, throws
 * UnreachableException rather than being mapped silently. Adding a member to either enum therefore
 * needs a case in both switches.
 */
using PriraTor.IntegrationServices.Contracts.V1.Models;
using Data = PriraTor.IntegrationServices.UploadTasks.DataModels;
using System.Diagnostics;

namespace PriraTor.IntegrationServices.Converters
{
    /// <summary>
    /// Converts between Contract and Data Model instances.
    /// </summary>
    static class UploadTaskEventConverter
    {
        /// <summary>
        /// The type is matched by name, not by numeric value, so the two enums may use different
        /// underlying numbers. For example, Data.UploadStarted becomes the contract's UploadStarted
        /// whatever its integer is. A null input throws NullReferenceException on the first member
        /// access.
        /// </summary>
        public static Contracts.V1.Models.UploadTaskEvent ToApiModel(Data.UploadTaskEvent input) =>
            new Contracts.V1.Models.UploadTaskEvent()
            {
                EventType = input.EventType switch
                {
                    Data.UploadTaskEventTypes.None => Contracts.V1.Models.UploadTaskEventTypes.None,
                    Data.UploadTaskEventTypes.TaskCreated => Contracts.V1.Models.UploadTaskEventTypes.TaskCreated,
                    Data.UploadTaskEventTypes.UpdatedProperties => Contracts.V1.Models.UploadTaskEventTypes.UpdatedProperties,
                    Data.UploadTaskEventTypes.PostedFileContent => Contracts.V1.Models.UploadTaskEventTypes.PostedFileContent,
                    Data.UploadTaskEventTypes.AddedToQueue => Contracts.V1.Models.UploadTaskEventTypes.AddedToQueue,
                    Data.UploadTaskEventTypes.UploadStarted => Contracts.V1.Models.UploadTaskEventTypes.UploadStarted,
                    Data.UploadTaskEventTypes.UploadCompleted => Contracts.V1.Models.UploadTaskEventTypes.UploadCompleted,
                    Data.UploadTaskEventTypes.UploadCancelled => Contracts.V1.Models.UploadTaskEventTypes.UploadCancelled,
                    Data.UploadTaskEventTypes.UploadFailed => Contracts.V1.Models.UploadTaskEventTypes.UploadFailed,
                    Data.UploadTaskEventTypes.TaskDeleted => Contracts.V1.Models.UploadTaskEventTypes.TaskDeleted,
                    _ => throw new UnreachableException(),
                },
                EventDate = input.EventDate,
                EventInfo = input.EventInfo
            };

        /// <summary>
        /// This is the inverse of ToApiModel. Because both switches pair identical names,
        /// converting an event to the API model and back yields the same event type, date and info.
        /// </summary>
        public static Data.UploadTaskEvent ToDataModel(Contracts.V1.Models.UploadTaskEvent input) =>
            new Data.UploadTaskEvent()
            {
                EventDate = input.EventDate,
                EventInfo = input.EventInfo,
                EventType = input.EventType switch
                {
                    Contracts.V1.Models.UploadTaskEventTypes.None => Data.UploadTaskEventTypes.None,
                    Contracts.V1.Models.UploadTaskEventTypes.TaskCreated => Data.UploadTaskEventTypes.TaskCreated,
                    Contracts.V1.Models.UploadTaskEventTypes.UpdatedProperties => Data.UploadTaskEventTypes.UpdatedProperties,
                    Contracts.V1.Models.UploadTaskEventTypes.PostedFileContent => Data.UploadTaskEventTypes.PostedFileContent,
                    Contracts.V1.Models.UploadTaskEventTypes.AddedToQueue => Data.UploadTaskEventTypes.AddedToQueue,
                    Contracts.V1.Models.UploadTaskEventTypes.UploadStarted => Data.UploadTaskEventTypes.UploadStarted,
                    Contracts.V1.Models.UploadTaskEventTypes.UploadCompleted => Data.UploadTaskEventTypes.UploadCompleted,
                    Contracts.V1.Models.UploadTaskEventTypes.UploadCancelled => Data.UploadTaskEventTypes.UploadCancelled,
                    Contracts.V1.Models.UploadTaskEventTypes.UploadFailed => Data.UploadTaskEventTypes.UploadFailed,
                    Contracts.V1.Models.UploadTaskEventTypes.TaskDeleted => Data.UploadTaskEventTypes.TaskDeleted,
                    _ => throw new UnreachableException(),
                },
            };
    }
}
