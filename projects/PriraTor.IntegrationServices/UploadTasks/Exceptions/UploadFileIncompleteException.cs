/*
 * Signals incomplete file content, for example "Upload file 'a.pdf' content is incomplete.
 * TaskID=7".
 */
#nullable disable

using System;

namespace PriraTor.IntegrationServices.UploadTasks.Exceptions
{
    internal class UploadFileIncompleteException : Exception
    {
        public UploadFileIncompleteException(long task_id, string filename)
            : base($"Upload file '{filename}' content is incomplete. TaskID={task_id}")
        {
        }
    }
}
