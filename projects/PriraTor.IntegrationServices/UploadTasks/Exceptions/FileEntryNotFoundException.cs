/*
 * Signals a missing file in an upload task, for example "Could not find file 'a.pdf' for upload
 * task 7".
 */
#nullable disable

using System;

namespace PriraTor.IntegrationServices.UploadTasks.Exceptions
{
    internal class FileEntryNotFoundException : Exception
    {
        public FileEntryNotFoundException(long task_id, string name)
            : base($"Could not find file '{name}' for upload task {task_id}")
        {
        }
    }
}
