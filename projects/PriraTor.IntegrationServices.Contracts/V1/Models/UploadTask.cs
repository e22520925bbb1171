/*
 * Describes one upload task: the integration and action it runs, the client authorisation, the
 * connection and upload settings, the builtin and custom fields, the files and the document
 * references. It also carries its status, modification and deletion dates, and a history of
 * UploadTaskEvent entries.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>An asynchronous upload: integration, settings, fields, files, and its state and history.</summary>
    public class UploadTask
    {
        /// <summary>
        /// Id, the dates, StatusCode and IsDeleted are nullable, so each of them can be absent.
        /// UploadTaskEvent's enum and DateTime members cannot.
        /// </summary>
        public long? Id { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string IntegrationId { get; set; }

        public string ActionId { get; set; }

        public UploadTaskStatus? StatusCode { get; set; }

        public string StatusMessage { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public bool? IsDeleted { get; set; }

        public DateTime? DeletedOn { get; set; }

        public ClientAuthorisation ClientAuthorisation { get; set; }

        public IEnumerable<Setting> ConnectionSettings { get; set; }

        public IEnumerable<Setting> UploadSettings { get; set; }

        public IEnumerable<UploadField> BuiltinFields { get; set; }

        public IEnumerable<UploadField> CustomFields { get; set; }

        public IEnumerable<UploadFile> Files { get; set; }

        public IEnumerable<DocumentReference> DocumentReferences { get; set; }

        public IEnumerable<UploadTaskEvent> TaskEvents { get; set; }
    }
}
