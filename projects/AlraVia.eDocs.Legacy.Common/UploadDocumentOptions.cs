/*
 * Gathers the settings for uploading one document, such as its name, profile form, parent folder,
 * ids, trustees and column values, as plain properties with no checks.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.AlraVia.eDocs
{
    public class UploadDocumentOptions
    {
        public string DocumentName { get; set; }
        public string ProfileForm { get; set; }
        public string ParentFolder { get; set; }
        public string ApplicationId { get; set; }
        public string AuthorId { get; set; }
        /// <summary>
        /// Get-only and created empty, so callers add trustees to this list instead of replacing
        /// it; the same holds for ColumnValues.
        /// </summary>
        public List<string> DocumentTrustees { get; } = new List<string>();
        public bool InheritDefaultTrustees { get; set; }
        public string TypeId { get; set; }
        public string TypistId { get; set; }
        public string StorageId { get; set; }

        public List<ProfileColumnValue> ColumnValues { get; } = new List<ProfileColumnValue>();
    }
}
