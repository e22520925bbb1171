/*
 * Describes a WorkflowTemplateDocument child object as a ServiceStack request posted to
 * /WorkflowTemplateDocument. It has the same four properties as WorkflowDocument, but its wire
 * names and PropertyIds entries carry the WorkflowTemplateDocument prefix. Each getter passes its
 * field and id through setPropertyValue and caches the result; each setter only assigns. Title is
 * the only required property.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/WorkflowTemplateDocument", "POST")]
    [Api(Description="Update a WorkflowTemplateDocument object.", BodyParameter=0)]
    [DataContract]
    public class WorkflowTemplateDocument : TrimChildObject
    {
        /// <summary>
        /// The fields are null until set or read; each one is tied to a single
        /// WorkflowTemplateDocument property id in its getter.
        /// </summary>
        TrimStringProperty _documentId;
        TrimProperty<WorkflowDocumentPlaceholderType> _placeholderType;
        RecordRef _record;
        TrimStringProperty _title;
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.WorkflowTemplateDocument;
        }
        /// <summary>Gets\Sets the document id.</summary>
        /// <value>The document id.</value>
        [DataMember(Name="WorkflowTemplateDocumentDocumentId")]
        [ApiMember(Name="WorkflowTemplateDocumentDocumentId", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty DocumentId
        {
            get
            {
                // The setPropertyValue result replaces the field, so the next read starts from
                // this value.
                _documentId = this.setPropertyValue<TrimStringProperty>(_documentId, PropertyIds.WorkflowTemplateDocumentDocumentId);
                return _documentId;
            }
            set
            {
                _documentId = value;
            }
        }
        /// <summary>Gets\Sets the type of the placeholder.</summary>
        /// <value>The type of the placeholder.</value>
        [DataMember(Name="WorkflowTemplateDocumentPlaceholderType")]
        [ApiMember(Name="WorkflowTemplateDocumentPlaceholderType", DataType="string", IsRequired=false, Verb="GET")]
        [ApiAllowableValues("WorkflowTemplateDocumentPlaceholderType", typeof(WorkflowDocumentPlaceholderType))]
        public TrimProperty<WorkflowDocumentPlaceholderType> PlaceholderType
        {
            get
            {
                _placeholderType = this.setPropertyValue<TrimProperty<WorkflowDocumentPlaceholderType>>(_placeholderType, PropertyIds.WorkflowTemplateDocumentPlaceholderType);
                return _placeholderType;
            }
            set
            {
                _placeholderType = value;
            }
        }
        /// <summary>Gets\Sets the record for which the workflow is assigned..</summary>
        /// <value>The record.</value>
        [DataMember(Name="WorkflowTemplateDocumentRecord")]
        [ApiMember(Name="WorkflowTemplateDocumentRecord", DataType="object", IsRequired=false, Verb="GET")]
        public RecordRef Record
        {
            get
            {
                // Record is a RecordRef, documented as an object and marked with Verb="GET".
                _record = this.setPropertyValue<RecordRef>(_record, PropertyIds.WorkflowTemplateDocumentRecord);
                return _record;
            }
            set
            {
                _record = value;
            }
        }
        /// <summary>Gets\Sets the title.</summary>
        /// <value>The title.</value>
        [DataMember(Name="WorkflowTemplateDocumentTitle")]
        [ApiMember(Name="WorkflowTemplateDocumentTitle", DataType="string", IsRequired=true)]
        public TrimStringProperty Title
        {
            get
            {
                // Title is required and has no verb restriction, so it is the field a caller
                // supplies when posting this object.
                _title = this.setPropertyValue<TrimStringProperty>(_title, PropertyIds.WorkflowTemplateDocumentTitle);
                return _title;
            }
            set
            {
                _title = value;
            }
        }
    }
}
