/*
 * Defines two ServiceStack request types, one posted to /ExternalWorkflowTask and one to
 * /ExternalWorkflowType. Each subclasses TrimMainObject, reports its object type through
 * getTrimType and declares its typed response through IReturn. Every property has the same shape:
 * a private backing field, a DataMember name built from the class name plus the property name (for
 * example ExternalWorkflowTaskAssignee), and an ApiMember entry for the generated API metadata.
 * Each getter passes its field and a PropertyIds key to the inherited setPropertyValue, stores the
 * result back in the field and returns it. Each setter assigns the field directly.
 * ExternalWorkflowType also declares ITrimCustomIcon.
 */
using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Request for Updating existing ExternalWorkflowTask objects.
    /// </summary>
    [Route("/ExternalWorkflowTask", "POST")]
    [Api("Update a ExternalWorkflowTask object.",
        BodyParameter = 0
        )]
    [DataContract]
    public class ExternalWorkflowTask : TrimMainObject, IReturn<ExternalWorkflowTasksResponse>
    {
        /// <summary>
        /// Gets the base type dynamically, allows it to be derived.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Returns the fixed BaseObjectTypes value for tasks. Because this is a protected
            // override, a subclass can override it again to report another type while reusing
            // every property below.
            return BaseObjectTypes.ExternalWorkflowTask;
        }

        #region Fields

        /// <summary>
        /// This backing field is shared by the Assignee getter and setter. It starts null and holds
        /// whatever the last get or set left in it.
        /// </summary>
        private LocationRef _assignee;
        /// <summary>
        /// Defines the Assignee property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskAssignee")]
        [ApiMember(Name = "ExternalWorkflowTaskAssignee", DataType = "object", IsRequired = true)]
        public LocationRef Assignee
        {
            // The getter is not a plain read. It hands the current field and
            // PropertyIds.ExternalWorkflowTaskAssignee to setPropertyValue, writes the returned
            // object back into the field and then returns it, so reading the property can replace
            // the stored reference. Every getter in both classes repeats this step with its own
            // PropertyIds member.
            get { _assignee = setPropertyValue(_assignee, PropertyIds.ExternalWorkflowTaskAssignee); return _assignee; }
            // Setting stores the value exactly as given, without calling setPropertyValue. The
            // setter does no null check, so null is stored as well.
            set { _assignee = value; }
        }


        /// <summary>
        /// Case is documented with Verb = "GET" and IsRequired = false, so the metadata lists it
        /// for reads only. Assignee above, by contrast, is required and has no verb restriction.
        /// </summary>
        private RecordRef _case;
        /// <summary>
        /// Defines the Case property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskCase")]
        [ApiMember(Name = "ExternalWorkflowTaskCase", DataType = "object", IsRequired = false, Verb = "GET")]
        public RecordRef Case
        {
            get { _case = setPropertyValue(_case, PropertyIds.ExternalWorkflowTaskCase); return _case; }
            set { _case = value; }
        }


        /// <summary>
        /// DateDue is held in the TrimDateTime wrapper rather than a DateTime. Its ApiMember
        /// DataType is "object", like the other wrapped reference members, while TrimStringProperty
        /// members are documented as "string".
        /// </summary>
        private TrimDateTime _dateDue;
        /// <summary>
        /// Defines the DateDue property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskDateDue")]
        [ApiMember(Name = "ExternalWorkflowTaskDateDue", DataType = "object", IsRequired = true)]
        public TrimDateTime DateDue
        {
            get { _dateDue = setPropertyValue(_dateDue, PropertyIds.ExternalWorkflowTaskDateDue); return _dateDue; }
            set { _dateDue = value; }
        }


        private TrimStringProperty _description;
        /// <summary>
        /// Defines the Description property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskDescription")]
        [ApiMember(Name = "ExternalWorkflowTaskDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description
        {
            get { _description = setPropertyValue(_description, PropertyIds.ExternalWorkflowTaskDescription); return _description; }
            set { _description = value; }
        }


        /// <summary>
        /// Like Case and Description, IsOverdue is marked GET-only and not required, so a POST body
        /// can leave it out.
        /// </summary>
        private TrimProperty<bool> _isOverdue;
        /// <summary>
        /// Defines the IsOverdue property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskIsOverdue")]
        [ApiMember(Name = "ExternalWorkflowTaskIsOverdue", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsOverdue
        {
            get { _isOverdue = setPropertyValue(_isOverdue, PropertyIds.ExternalWorkflowTaskIsOverdue); return _isOverdue; }
            set { _isOverdue = value; }
        }


        /// <summary>
        /// Per the IsRequired flags, TaskId is one of five required task members, along with
        /// Assignee, DateDue, TaskName and Workflow. The class itself does no check on any of them.
        /// </summary>
        private TrimStringProperty _taskId;
        /// <summary>
        /// Defines the TaskId property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskTaskId")]
        [ApiMember(Name = "ExternalWorkflowTaskTaskId", DataType = "string", IsRequired = true)]
        public TrimStringProperty TaskId
        {
            get { _taskId = setPropertyValue(_taskId, PropertyIds.ExternalWorkflowTaskTaskId); return _taskId; }
            set { _taskId = value; }
        }


        private TrimStringProperty _taskName;
        /// <summary>
        /// Defines the TaskName property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskTaskName")]
        [ApiMember(Name = "ExternalWorkflowTaskTaskName", DataType = "string", IsRequired = true)]
        public TrimStringProperty TaskName
        {
            get { _taskName = setPropertyValue(_taskName, PropertyIds.ExternalWorkflowTaskTaskName); return _taskName; }
            set { _taskName = value; }
        }


        /// <summary>
        /// Workflow links the task to its workflow through an ExternalWorkflowRef, serialized under
        /// the key ExternalWorkflowTaskWorkflow. It is marked required.
        /// </summary>
        private ExternalWorkflowRef _workflow;
        /// <summary>
        /// Defines the Workflow property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTaskWorkflow")]
        [ApiMember(Name = "ExternalWorkflowTaskWorkflow", DataType = "object", IsRequired = true)]
        public ExternalWorkflowRef Workflow
        {
            get { _workflow = setPropertyValue(_workflow, PropertyIds.ExternalWorkflowTaskWorkflow); return _workflow; }
            set { _workflow = value; }
        }


        #endregion
    }

    /// <summary>
    /// Request for Updating existing ExternalWorkflowType objects.
    /// </summary>
    [Route("/ExternalWorkflowType", "POST")]
    [Api("Update a ExternalWorkflowType object.",
        BodyParameter = 0
        )]
    [DataContract]
    public class ExternalWorkflowType : TrimMainObject, IReturn<ExternalWorkflowTypesResponse>, ITrimCustomIcon
    {
        /// <summary>
        /// Gets the base type dynamically, allows it to be derived.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Uses the same override pattern as the task class, here returning the value for
            // workflow types.
            return BaseObjectTypes.ExternalWorkflowType;
        }

        #region Fields

        /// <summary>
        /// The ApiMember declares DataType "boolean" even though the property type is the
        /// TrimProperty&lt;bool&gt; wrapper. The same holds for NeedsInitiatingRecord.
        /// </summary>
        private TrimProperty<bool> _autoInitiate;
        /// <summary>
        /// Defines the AutoInitiate property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeAutoInitiate")]
        [ApiMember(Name = "ExternalWorkflowTypeAutoInitiate", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoInitiate
        {
            get { _autoInitiate = setPropertyValue(_autoInitiate, PropertyIds.ExternalWorkflowTypeAutoInitiate); return _autoInitiate; }
            set { _autoInitiate = value; }
        }


        /// <summary>
        /// CaseRecordType is marked required. The other two RecordTypeRef members,
        /// DocumentRecordType and InitiatingRecordType, are optional.
        /// </summary>
        private RecordTypeRef _caseRecordType;
        /// <summary>
        /// Defines the CaseRecordType property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeCaseRecordType")]
        [ApiMember(Name = "ExternalWorkflowTypeCaseRecordType", DataType = "object", IsRequired = true)]
        public RecordTypeRef CaseRecordType
        {
            get { _caseRecordType = setPropertyValue(_caseRecordType, PropertyIds.ExternalWorkflowTypeCaseRecordType); return _caseRecordType; }
            set { _caseRecordType = value; }
        }


        private RecordRef _container;
        /// <summary>
        /// Defines the Container property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeContainer")]
        [ApiMember(Name = "ExternalWorkflowTypeContainer", DataType = "object", IsRequired = false)]
        public RecordRef Container
        {
            get { _container = setPropertyValue(_container, PropertyIds.ExternalWorkflowTypeContainer); return _container; }
            set { _container = value; }
        }


        private RecordTypeRef _documentRecordType;
        /// <summary>
        /// Defines the DocumentRecordType property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeDocumentRecordType")]
        [ApiMember(Name = "ExternalWorkflowTypeDocumentRecordType", DataType = "object", IsRequired = false)]
        public RecordTypeRef DocumentRecordType
        {
            get { _documentRecordType = setPropertyValue(_documentRecordType, PropertyIds.ExternalWorkflowTypeDocumentRecordType); return _documentRecordType; }
            set { _documentRecordType = value; }
        }


        private TrimStringProperty _hostId;
        /// <summary>
        /// Defines the HostId property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeHostId")]
        [ApiMember(Name = "ExternalWorkflowTypeHostId", DataType = "string", IsRequired = false)]
        public TrimStringProperty HostId
        {
            get { _hostId = setPropertyValue(_hostId, PropertyIds.ExternalWorkflowTypeHostId); return _hostId; }
            set { _hostId = value; }
        }


        /// <summary>
        /// IconId holds a value of the Icons enum. ApiAllowableValues takes its list from that enum
        /// type, and ApiMember documents the member as a string.
        /// </summary>
        private TrimProperty<Icons> _iconId;
        /// <summary>
        /// Defines the IconId property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeIconId")]
        [ApiAllowableValues("ExternalWorkflowTypeIconId", typeof(Icons))]
        [ApiMember(Name = "ExternalWorkflowTypeIconId", DataType = "string", IsRequired = false)]
        public TrimProperty<Icons> IconId
        {
            get { _iconId = setPropertyValue(_iconId, PropertyIds.ExternalWorkflowTypeIconId); return _iconId; }
            set { _iconId = value; }
        }


        /// <summary>
        /// Id, CaseRecordType and Name are the only members of this class marked IsRequired = true.
        /// The remaining members, including AutoInitiate, are optional in the metadata.
        /// </summary>
        private TrimStringProperty _id;
        /// <summary>
        /// Defines the Id property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeId")]
        [ApiMember(Name = "ExternalWorkflowTypeId", DataType = "string", IsRequired = true)]
        public TrimStringProperty Id
        {
            get { _id = setPropertyValue(_id, PropertyIds.ExternalWorkflowTypeId); return _id; }
            set { _id = value; }
        }


        private RecordTypeRef _initiatingRecordType;
        /// <summary>
        /// Defines the InitiatingRecordType property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeInitiatingRecordType")]
        [ApiMember(Name = "ExternalWorkflowTypeInitiatingRecordType", DataType = "object", IsRequired = false)]
        public RecordTypeRef InitiatingRecordType
        {
            get { _initiatingRecordType = setPropertyValue(_initiatingRecordType, PropertyIds.ExternalWorkflowTypeInitiatingRecordType); return _initiatingRecordType; }
            set { _initiatingRecordType = value; }
        }


        /// <summary>
        /// This is the first of four launch URL strings; the others are LaunchURLForDetails,
        /// LaunchURLForTaskDetails and LaunchURLWithRecord. Each is an independent optional
        /// TrimStringProperty with its own PropertyIds key, and the class neither links nor
        /// validates them.
        /// </summary>
        private TrimStringProperty _launchURL;
        /// <summary>
        /// Defines the LaunchURL property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeLaunchURL")]
        [ApiMember(Name = "ExternalWorkflowTypeLaunchURL", DataType = "string", IsRequired = false)]
        public TrimStringProperty LaunchURL
        {
            get { _launchURL = setPropertyValue(_launchURL, PropertyIds.ExternalWorkflowTypeLaunchURL); return _launchURL; }
            set { _launchURL = value; }
        }


        private TrimStringProperty _launchURLForDetails;
        /// <summary>
        /// Defines the LaunchURLForDetails property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeLaunchURLForDetails")]
        [ApiMember(Name = "ExternalWorkflowTypeLaunchURLForDetails", DataType = "string", IsRequired = false)]
        public TrimStringProperty LaunchURLForDetails
        {
            get { _launchURLForDetails = setPropertyValue(_launchURLForDetails, PropertyIds.ExternalWorkflowTypeLaunchURLForDetails); return _launchURLForDetails; }
            set { _launchURLForDetails = value; }
        }


        private TrimStringProperty _launchURLForTaskDetails;
        /// <summary>
        /// Defines the LaunchURLForTaskDetails property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeLaunchURLForTaskDetails")]
        [ApiMember(Name = "ExternalWorkflowTypeLaunchURLForTaskDetails", DataType = "string", IsRequired = false)]
        public TrimStringProperty LaunchURLForTaskDetails
        {
            get { _launchURLForTaskDetails = setPropertyValue(_launchURLForTaskDetails, PropertyIds.ExternalWorkflowTypeLaunchURLForTaskDetails); return _launchURLForTaskDetails; }
            set { _launchURLForTaskDetails = value; }
        }


        private TrimStringProperty _launchURLWithRecord;
        /// <summary>
        /// Defines the LaunchURLWithRecord property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeLaunchURLWithRecord")]
        [ApiMember(Name = "ExternalWorkflowTypeLaunchURLWithRecord", DataType = "string", IsRequired = false)]
        public TrimStringProperty LaunchURLWithRecord
        {
            get { _launchURLWithRecord = setPropertyValue(_launchURLWithRecord, PropertyIds.ExternalWorkflowTypeLaunchURLWithRecord); return _launchURLWithRecord; }
            set { _launchURLWithRecord = value; }
        }


        private TrimStringProperty _name;
        /// <summary>
        /// Defines the Name property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeName")]
        [ApiMember(Name = "ExternalWorkflowTypeName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get { _name = setPropertyValue(_name, PropertyIds.ExternalWorkflowTypeName); return _name; }
            set { _name = value; }
        }


        /// <summary>
        /// NeedsInitiatingRecord sits beside InitiatingRecordType, but this class enforces no
        /// relation between the flag and the record type. Either can be set or left unset on its
        /// own.
        /// </summary>
        private TrimProperty<bool> _needsInitiatingRecord;
        /// <summary>
        /// Defines the NeedsInitiatingRecord property.
        /// </summary>
        [DataMember(Name = "ExternalWorkflowTypeNeedsInitiatingRecord")]
        [ApiMember(Name = "ExternalWorkflowTypeNeedsInitiatingRecord", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NeedsInitiatingRecord
        {
            // As with every getter here, the object returned is whatever setPropertyValue handed
            // back for this field and key. That object also stays in the field for the next read.
            get { _needsInitiatingRecord = setPropertyValue(_needsInitiatingRecord, PropertyIds.ExternalWorkflowTypeNeedsInitiatingRecord); return _needsInitiatingRecord; }
            set { _needsInitiatingRecord = value; }
        }


        #endregion
    }
}
