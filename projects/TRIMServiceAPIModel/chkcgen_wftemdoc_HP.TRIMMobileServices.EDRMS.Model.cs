/*
 * Describes a workflow template document as a child object that reports WorkflowTemplateDocument
 * as its type. It has the same three members as the workflow document reference. Each getter
 * passes its backing field with a WorkflowTemplateDocument-prefixed PropertyIds key to
 * setPropertyValue, keeps the result and returns it. DataMember and ApiMember names carry the same
 * prefix, which keeps them distinct from the workflow document's names.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel.Complex;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Represents a reference to a Workflow Template Document
    /// </summary>
    [DataContract]
    public class WorkflowTemplateDocumentRef : TrimChildObject
    {
        /// <summary>
        /// Object type the inherited code uses; changing it would no longer match the
        /// WorkflowTemplateDocument property ids below.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.WorkflowTemplateDocument;
        }

        /// <summary>
        /// Template document id, kept as a string and documented for GET only.
        /// </summary>
        private TrimStringProperty _documentId;
        /// <summary>
        /// Gets or sets the Workflow Template Document Document Id
        /// </summary>
        [DataMember(Name = "WorkflowTemplateDocumentDocumentId")]
        [ApiMember(Name = "WorkflowTemplateDocumentDocumentId", Verb = "GET", IsRequired = false, DataType = "string")]
        public TrimStringProperty DocumentId
        {
            get
            {
                _documentId = setPropertyValue(_documentId, PropertyIds.WorkflowTemplateDocumentDocumentId);
                return _documentId;
            }
            set { _documentId = value; }
        }

        /// <summary>
        /// Uses the same WorkflowDocumentPlaceholderType enum as the workflow document reference,
        /// documented as a string with its allowed values listed from that enum.
        /// </summary>
        private TrimProperty<WorkflowDocumentPlaceholderType> _placeholderType;
        /// <summary>
        /// Gets or sets the Workflow Template Document Placeholder Type
        /// </summary>
        [DataMember(Name = "WorkflowTemplateDocumentPlaceholderType")]
        [ApiAllowableValues("WorkflowTemplateDocumentPlaceholderType", typeof(WorkflowDocumentPlaceholderType))]
        [ApiMember(Name = "WorkflowTemplateDocumentPlaceholderType", Verb = "GET", IsRequired = false, DataType = "string")]
        public TrimProperty<WorkflowDocumentPlaceholderType> PlaceholderType
        {
            get
            {
                _placeholderType = setPropertyValue(_placeholderType, PropertyIds.WorkflowTemplateDocumentPlaceholderType);
                return _placeholderType;
            }
            set { _placeholderType = value; }
        }

        /// <summary>
        /// Title is the one member here marked IsRequired; with no Verb set, its documentation
        /// covers every verb.
        /// </summary>
        private TrimStringProperty _title;
        /// <summary>
        /// Gets or sets the Workflow Template Document Title
        /// </summary>
        [DataMember(Name = "WorkflowTemplateDocumentTitle")]
        [ApiMember(Name = "WorkflowTemplateDocumentTitle", IsRequired = true, DataType = "string")]
        public TrimStringProperty Title
        {
            get
            {
                _title = setPropertyValue(_title, PropertyIds.WorkflowTemplateDocumentTitle);
                return _title;
            }
            set { _title = value; }
        }


    }
}
