/*
 * Holds one upload task: its ids, creation, modification and deletion timestamps, its status, and
 * optional lists of settings, fields, files, uploaded item references and events.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PriraTor.IntegrationServices.Utils;

namespace PriraTor.IntegrationServices.UploadTasks.DataModels
{
    internal sealed class UploadTask
    {
        /// <summary>
        /// TaskId, ActionId, IntegrationId, StatusCode and StatusMessage can change after
        /// construction; the timestamps and deletion flag are init-only.
        /// </summary>
        public required long TaskId { get; set; }

        public required string ActionId { get; set; }

        public required DateTime CreatedOn { get; init; }

        public required string IntegrationId { get; set; }

        public required StatusCodes StatusCode { get; set; }

        public required string StatusMessage { get; set; }

        public required DateTime ModifiedOn { get; init; }

        public required bool IsDeleted { get; init; }

        public required DateTime? DeletedOn { get; init; }

        /// <summary>
        /// The related object and all the lists may be null, so readers check before use.
        /// </summary>
        public ClientAuthorisation? ClientAuthorisation { get; set; }

        public IList<UploadSetting>? UploadSettings { get; set; }

        public IList<UploadField>? UploadFields { get; set; }

        public IList<UploadFile>? UploadFiles { get; set; }

        public IList<UploadedItemReference>? UploadedItemReferences { get; set; }

        public IList<UploadTaskEvent>? TaskEvents { get; set; }
   }
}
