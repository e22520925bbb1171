/*
 * Describes a WorkflowDocument child object as a ServiceStack request posted to /WorkflowDocument.
 * Its four properties each wrap a backing field that the getter passes, with its PropertyIds
 * entry, through setPropertyValue, then caches and returns. Setters only assign. Title is the only
 * required property and the only one without Verb="GET" in its API metadata.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/WorkflowDocument", "POST")]
    [Api(Description="Update a WorkflowDocument object.", BodyParameter=0)]
    [DataContract]
    public class WorkflowDocument : TrimChildObject
    {
        /// <summary>
        /// The fields stay null until assigned by a setter or by a getter's setPropertyValue
        /// result.
        /// </summary>
        TrimStringProperty _documentId;
        TrimProperty<WorkflowDocumentPlaceholderType> _placeholderType;
        RecordRef _record;
        TrimStringProperty _title;
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.WorkflowDocument;
        }
        /// <summary>Gets\Sets the document id.</summary>
        /// <value>The document id.</value>
        [DataMember(Name="WorkflowDocumentDocumentId")]
        [ApiMember(Name="WorkflowDocumentDocumentId", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty DocumentId
        {
            get
            {
                // The field is overwritten by what setPropertyValue returns, so repeated reads
                // keep feeding the stored value back in.
                _documentId = this.setPropertyValue<TrimStringProperty>(_documentId, PropertyIds.WorkflowDocumentDocumentId);
                return _documentId;
            }
            set
            {
                _documentId = value;
            }
        }
        /// <summary>Gets\Sets the type of the placeholder.</summary>
        /// <value>The type of the placeholder.</value>
        [DataMember(Name="WorkflowDocumentPlaceholderType")]
        [ApiMember(Name="WorkflowDocumentPlaceholderType", DataType="string", IsRequired=false, Verb="GET")]
        [ApiAllowableValues("WorkflowDocumentPlaceholderType", typeof(WorkflowDocumentPlaceholderType))]
        public TrimProperty<WorkflowDocumentPlaceholderType> PlaceholderType
        {
            get
            {
                _placeholderType = this.setPropertyValue<TrimProperty<WorkflowDocumentPlaceholderType>>(_placeholderType, PropertyIds.WorkflowDocumentPlaceholderType);
                return _placeholderType;
            }
            set
            {
                _placeholderType = value;
            }
        }
        /// <summary>Gets\Sets the record for which the workflow is assigned..</summary>
        /// <value>The record.</value>
        [DataMember(Name="WorkflowDocumentRecord")]
        [ApiMember(Name="WorkflowDocumentRecord", DataType="object", IsRequired=false, Verb="GET")]
        public RecordRef Record
        {
            get
            {
                // Record is a RecordRef object, documented with DataType "object" rather than a
                // scalar.
                _record = this.setPropertyValue<RecordRef>(_record, PropertyIds.WorkflowDocumentRecord);
                return _record;
            }
            set
            {
                _record = value;
            }
        }
        /// <summary>Gets\Sets the title.</summary>
        /// <value>The title.</value>
        [DataMember(Name="WorkflowDocumentTitle")]
        [ApiMember(Name="WorkflowDocumentTitle", DataType="string", IsRequired=true)]
        public TrimStringProperty Title
        {
            get
            {
                // Title is required and writable, unlike the three GET-only properties above.
                _title = this.setPropertyValue<TrimStringProperty>(_title, PropertyIds.WorkflowDocumentTitle);
                return _title;
            }
            set
            {
                _title = value;
            }
        }
    }
}
