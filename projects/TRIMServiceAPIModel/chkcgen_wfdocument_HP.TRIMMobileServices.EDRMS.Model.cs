/*
 * Describes a workflow document as a child object that reports WorkflowDocument as its type. Each
 * of its three properties keeps a backing field that the getter refreshes by passing it, with a
 * WorkflowDocument-prefixed PropertyIds key, to setPropertyValue before returning it. DataMember
 * names fix the serialized field names, and the ApiMember attributes describe the fields in the
 * API metadata.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel.Complex;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Represents a reference to a Workflow Document
    /// </summary>
    [DataContract]
    public class WorkflowDocumentRef : TrimChildObject
    {
        /// <summary>
        /// Object type the inherited code uses for this class; it matches the WorkflowDocument
        /// prefix of the property ids below.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.WorkflowDocument;
        }

        /// <summary>
        /// Document id is carried as a string and documented for GET only.
        /// </summary>
        private TrimStringProperty _documentId;
        /// <summary>
        /// Gets or sets the Workflow Document Document Id
        /// </summary>
        [DataMember(Name = "WorkflowDocumentDocumentId")]
        [ApiMember(Name = "WorkflowDocumentDocumentId", Verb = "GET", IsRequired = false, DataType = "string")]
        public TrimStringProperty DocumentId
        {
            get
            {
                _documentId = setPropertyValue(_documentId, PropertyIds.WorkflowDocumentDocumentId);
                return _documentId;
            }
            set { _documentId = value; }
        }

        /// <summary>
        /// The placeholder type is an enum, documented as a string whose allowed values
        /// ApiAllowableValues lists from WorkflowDocumentPlaceholderType.
        /// </summary>
        private TrimProperty<WorkflowDocumentPlaceholderType> _placeholderType;
        /// <summary>
        /// Gets or sets the Workflow Document Placeholder Type
        /// </summary>
        [DataMember(Name = "WorkflowDocumentPlaceholderType")]
        [ApiAllowableValues("WorkflowDocumentPlaceholderType", typeof(WorkflowDocumentPlaceholderType))]
        [ApiMember(Name = "WorkflowDocumentPlaceholderType", Verb = "GET", IsRequired = false, DataType = "string")]
        public TrimProperty<WorkflowDocumentPlaceholderType> PlaceholderType
        {
            get
            {
                _placeholderType = setPropertyValue(_placeholderType, PropertyIds.WorkflowDocumentPlaceholderType);
                return _placeholderType;
            }
            set { _placeholderType = value; }
        }

        /// <summary>
        /// Title is the only member of this class marked IsRequired, and it has no Verb, so its
        /// documentation is not limited to GET.
        /// </summary>
        private TrimStringProperty _title;
        /// <summary>
        /// Gets or sets the Workflow Document Title
        /// </summary>
        [DataMember(Name = "WorkflowDocumentTitle")]
        [ApiMember(Name = "WorkflowDocumentTitle", IsRequired = true, DataType = "string")]
        public TrimStringProperty Title
        {
            get
            {
                _title = setPropertyValue(_title, PropertyIds.WorkflowDocumentTitle);
                return _title;
            }
            set { _title = value; }
        }


    }
}
