/*
 * Mutable bag of public fields passed to IXConnection.UploadDocument. The nullable id and dates
 * can be left unset, and Workflow serializes as id::players::groups through its ToString.
 */
using System;

namespace DorsaRix.Interfaces
{
    public class UploadDocumentProperties_Class
    {
        public string VersionComments;
        public int? DocumentTypeID;
        public int RetentionStatus;
        public string DocumentName, Author, Description, UpdateInstructions;
        public string Source, Language;
        public short Importance;
        public int PercentComplete;
        public DateTime? CompletionDate, RetentionDate;
        public string Owner, Keywords, Comments;
        public PropertySet[] PropertySets;
        public FlowStartProperties_Class Workflow;
        public PublishingMode Publish;
        public string ParentDocument;
        public string DocumentAssociations;
    }
}
