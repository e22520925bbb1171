using System;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>One entry of an upload task's history.</summary>
    public class UploadTaskEvent
    {
        public UploadTaskEventTypes EventType { get; set; }

        public DateTime EventDate { get; set; }

        public string EventInfo { get; set; }
    }
}
