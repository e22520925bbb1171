/*
 * Collects the options for a new document: the database, documents to copy profile and security
 * from, system attributes, security, custom attributes and additional properties. It also holds
 * where to file the document: a parent mode and value, an optional subfolder, extra folders, and
 * whether missing folders are created.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.WorkSite.Library
{
    internal class UploadDocumentSettings
    {
        public string Database { get; set; }
        /// <summary>
        /// Both copy-from numbers are nullable, so leaving them null means there is no document to
        /// copy from.
        /// </summary>
        public int? CopyProfileFromDocument { get; set; }
        public int? CopySecurityFromDocument { get; set; }
        public DocumentSystemAttributes SystemAttributes { get; set; }
        public DocumentSecuritySettings SecuritySettings { get; set; }
        public string PopulateClientUsingMatter { get; set; }
        public ParentSelectionMode ParentMode { get; set; }
        public string ParentValue { get; set; }
        public string Subfolder { get; set; }
        public List<CustomAttributeValue> CustomAttributes { get; set; }
        public List<AdditionalPropertyValue> AdditionalProperties { get; set; }
        public int ClientAttributeNumber { get; set; }
        public int MatterAttributeNumber { get; set; }
        public bool CreateMissingFolders { get; set; }
        public IEnumerable<string> AdditionalFolders { get; set; }
    }
}
