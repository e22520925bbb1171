/*
 * Signals an unknown upload task id, for example "Could not find upload task 7".
 */
#nullable disable

using System;

namespace PriraTor.IntegrationServices.UploadTasks.Exceptions
{
    internal class UploadTaskNotFoundException : Exception
    {
        public UploadTaskNotFoundException(long task_id)
            : base($"Could not find upload task {task_id}")
        {
        }
    }
}
