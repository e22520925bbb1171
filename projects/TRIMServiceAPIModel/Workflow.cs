using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Details of a workflow.
	/// Updates an existing workflow.
	/// The following properties can be set: Name, EmailSupervisor, AutoStartActivities, ScheduledStartDate. Notes, DateDue, NormalRect, OutlineRect, OverheadCost, DestroyDueDate, RecalcWhenFinishEarly, RecalcWhenFinishLate, RecalcWhenSuspended, WorkflowPriority, DefaultContainer, NotesUpdateType.
	/// </summary>
	[Route("/Workflow", Verbs="POST")]
	[Api("Update a Workflow object.", BodyParameter = 0)]
[DataContract]
	public class Workflow : TrimMainObject, IReturn<WorkflowsResponse>, ITrimNotes, ITrimAccessControl
	{
        /// <summary>
        /// Child documents of a workflow.
        /// Property Id: WorkflowChildDocs
        /// </summary>
		[DataMember(Name = "ChildDocuments")]
        public List<WorkflowDocument> ChildDocuments
		{
			get
			{
				// This getter writes the result of setPropertyValue back to the backing field
				// before returning it, so whatever that call yields becomes the stored value for
				// every later read and for serialisation. The key passed here is the literal
				// "ChildDocuments", not a PropertyIds member, so renaming the property without
				// also changing this string breaks the link between the two.
				_childDocuments = setPropertyValue(_childDocuments, "ChildDocuments");
				return  _childDocuments;
			}
			// The setter stores the reference unchanged and does not validate it, so null or an
			// empty list is accepted. What the next get returns then depends on setPropertyValue.
			set { _childDocuments = value; }
		}
		/// <summary>
		/// Backing field that stays null until it is set or until the getter fills it through
		/// setPropertyValue.
		/// </summary>
		List<WorkflowDocument> _childDocuments;

        /// <summary>
        /// The access control for this record.
        /// Property Id: AccessControlList
        /// </summary>
        [DataMember(Name ="AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get {
                // Like ChildDocuments, this uses a string key ("AccessControlList") rather than a
                // PropertyIds constant. The string must keep matching whatever setPropertyValue
                // looks up, or the value it supplies is lost. The getter is not a pure read: each
                // call may replace the backing field.
                _accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
				return _accessControlList; }
            // Assigning null here clears the stored access control, but the next read goes through
            // setPropertyValue again, so it may not remain null.
            set { _accessControlList = value; }
        }
        TrimAccessControlList _accessControlList;

        /// <summary>
        /// List of access controls to which the user or location can change.
        /// Property Id: None.
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                // The key is the member name "AllowedAccessControls". The summary says this
                // property has no Property Id, which is why no PropertyIds constant is used. The
                // returned array is the field itself, so changes a caller makes to its elements
                // are visible to later reads.
                _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set { _allowedAccessControls = value; }
        }
        string[] _allowedAccessControls;

        /// <summary>
        /// The access control reference.
        /// Property Id: WorkflowAccessControl
        /// </summary>
        [DataMember(Name ="WorkflowAccessControl")]
        public TrimStringProperty AccessControl
        {
            get {
                // The key is "AccessControl", the C# property name. It is not the serialised name
                // "WorkflowAccessControl" and not a PropertyIds constant. Keep this string in step
                // with the property name if either is renamed.
                _accessControl = setPropertyValue(_accessControl, "AccessControl");
				return _accessControl; }
            set { _accessControl = value; }
        }
        TrimStringProperty _accessControl;

        /// <summary>
        /// Whether to Auto-Start Activities when finish early.
        /// Property Id: WorkflowAutoStartActivities
        /// </summary>
        [DataMember(Name ="WorkflowAutoStartActivities")]
        [ApiMember(Name="WorkflowAutoStartActivities", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> AutoStartActivities
        {
            get {
                // From here on, every getter passes a PropertyIds constant whose name matches the
                // property's DataMember name. When adding a property, copy this pattern so the
                // Property Id in the summary, the DataMember name and the key stay aligned.
                _autoStartActivities = setPropertyValue(_autoStartActivities, PropertyIds.WorkflowAutoStartActivities);
				return _autoStartActivities; }
            set { _autoStartActivities = value; }
        }
        TrimProperty<bool> _autoStartActivities;

        /// <summary>
        /// The location reference of current creator.
        /// Property Id: WorkflowCreator
        /// </summary>
        [DataMember(Name ="WorkflowCreator")]
        [ApiMember(Name="WorkflowCreator", DataType="object", IsRequired=false, Verb="GET")]
        public LocationRef Creator
        {
            get {
                // Creator is marked Verb="GET" in its ApiMember, so it is documented as read-only
                // in the API even though a public setter exists for deserialisation.
                _creator = setPropertyValue(_creator, PropertyIds.WorkflowCreator);
				return _creator; }
            set { _creator = value; }
        }
        LocationRef _creator;

        /// <summary>
        /// The customer (person) associated with the workflow.
        /// Property Id: WorkflowCustomer
        /// </summary>
        [DataMember(Name ="WorkflowCustomer")]
        [ApiMember(Name="WorkflowCustomer", DataType="object", IsRequired=false)]
        public LocationRef Customer
        {
            get {
                _customer = setPropertyValue(_customer, PropertyIds.WorkflowCustomer);
				return _customer; }
            set { _customer = value; }
        }
        LocationRef _customer;

        /// <summary>
        /// The completed date of the workflow.
        /// Property Id: WorkflowDateCompleted
        /// </summary>
        [DataMember(Name ="WorkflowDateCompleted")]
        [ApiMember(Name="WorkflowDateCompleted", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateCompleted
        {
            get {
                // DateCompleted is documented for GET only. The setter exists so the serialiser
                // can fill the value when reading a response.
                _dateCompleted = setPropertyValue(_dateCompleted, PropertyIds.WorkflowDateCompleted);
				return _dateCompleted; }
            set { _dateCompleted = value; }
        }
        TrimDateTime _dateCompleted;

        /// <summary>
        /// The due date of the workflow.
        /// Property Id: WorkflowDateDue
        /// </summary>
        [DataMember(Name ="WorkflowDateDue")]
        [ApiMember(Name="WorkflowDateDue", DataType="object", IsRequired=false)]
        public TrimDateTime DateDue
        {
            get {
                // DateDue is one of the properties the class summary lists as settable on update.
                _dateDue = setPropertyValue(_dateDue, PropertyIds.WorkflowDateDue);
				return _dateDue; }
            set { _dateDue = value; }
        }
        TrimDateTime _dateDue;

        /// <summary>
        /// The date the workflow was actually registered.
        /// Property Id: WorkflowDateRegistered
        /// </summary>
        [DataMember(Name ="WorkflowDateRegistered")]
        [ApiMember(Name="WorkflowDateRegistered", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateRegistered
        {
            get {
                _dateRegistered = setPropertyValue(_dateRegistered, PropertyIds.WorkflowDateRegistered);
				return _dateRegistered; }
            set { _dateRegistered = value; }
        }
        TrimDateTime _dateRegistered;

        /// <summary>
        /// The started date of the workflow.
        /// Property Id: WorkflowDateStarted
        /// </summary>
        [DataMember(Name ="WorkflowDateStarted")]
        [ApiMember(Name="WorkflowDateStarted", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateStarted
        {
            get {
                _dateStarted = setPropertyValue(_dateStarted, PropertyIds.WorkflowDateStarted);
				return _dateStarted; }
            set { _dateStarted = value; }
        }
        TrimDateTime _dateStarted;

        /// <summary>
        /// The default container for activities.
        /// Property Id: WorkflowDefaultContainer
        /// </summary>
        [DataMember(Name ="WorkflowDefaultContainer")]
        [ApiMember(Name="WorkflowDefaultContainer", DataType="object", IsRequired=false)]
        public RecordRef DefaultContainer
        {
            get {
                // DefaultContainer is settable on update. It is a RecordRef, so it carries a
                // reference to a record rather than the record itself.
                _defaultContainer = setPropertyValue(_defaultContainer, PropertyIds.WorkflowDefaultContainer);
				return _defaultContainer; }
            set { _defaultContainer = value; }
        }
        RecordRef _defaultContainer;

        /// <summary>
        /// The date to destroy the workflow.
        /// Property Id: WorkflowDestroyDueDate
        /// </summary>
        [DataMember(Name ="WorkflowDestroyDueDate")]
        [ApiMember(Name="WorkflowDestroyDueDate", DataType="object", IsRequired=false)]
        public TrimDateTime DestroyDueDate
        {
            get {
                // DestroyDueDate is one of the update-settable fields, unlike the other
                // registration and completion dates in this class.
                _destroyDueDate = setPropertyValue(_destroyDueDate, PropertyIds.WorkflowDestroyDueDate);
				return _destroyDueDate; }
            set { _destroyDueDate = value; }
        }
        TrimDateTime _destroyDueDate;

        /// <summary>
        /// Whether to email the supervisor.
        /// Property Id: WorkflowEmailSupervisor
        /// </summary>
        [DataMember(Name ="WorkflowEmailSupervisor")]
        [ApiMember(Name="WorkflowEmailSupervisor", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> EmailSupervisor
        {
            get {
                _emailSupervisor = setPropertyValue(_emailSupervisor, PropertyIds.WorkflowEmailSupervisor);
				return _emailSupervisor; }
            set { _emailSupervisor = value; }
        }
        TrimProperty<bool> _emailSupervisor;

        /// <summary>
        /// Whether to finish early this workflow if required.
        /// Property Id: WorkflowIncomplete
        /// </summary>
        [DataMember(Name ="WorkflowIncomplete")]
        [ApiMember(Name="WorkflowIncomplete", DataType="boolean", IsRequired=false, Verb="GET")]
        public TrimProperty<bool> Incomplete
        {
            get {
                // Incomplete is marked GET-only, although the summary phrasing describes an
                // action.
                _incomplete = setPropertyValue(_incomplete, PropertyIds.WorkflowIncomplete);
				return _incomplete; }
            set { _incomplete = value; }
        }
        TrimProperty<bool> _incomplete;

        /// <summary>
        /// The location reference of the initial assignee.
        /// Property Id: WorkflowInitialAssignee
        /// </summary>
        [DataMember(Name ="WorkflowInitialAssignee")]
        [ApiMember(Name="WorkflowInitialAssignee", DataType="object", IsRequired=false, Verb="GET")]
        public LocationRef InitialAssignee
        {
            get {
                _initialAssignee = setPropertyValue(_initialAssignee, PropertyIds.WorkflowInitialAssignee);
				return _initialAssignee; }
            set { _initialAssignee = value; }
        }
        LocationRef _initialAssignee;

        /// <summary>
        /// The initiator (location or record).
        /// Property Id: WorkflowInitiator
        /// </summary>
        [DataMember(Name ="WorkflowInitiator")]
        [ApiMember(Name="WorkflowInitiator", DataType="object", IsRequired=false)]
        public RecordRef Initiator
        {
            get {
                // Initiator is typed as RecordRef, even though its summary says it can be a
                // location or a record.
                _initiator = setPropertyValue(_initiator, PropertyIds.WorkflowInitiator);
				return _initiator; }
            set { _initiator = value; }
        }
        RecordRef _initiator;

        /// <summary>
        /// Whether the workflow is complete (Task completed).
        /// Property Id: WorkflowIsComplete
        /// </summary>
        [DataMember(Name ="WorkflowIsComplete")]
        [ApiMember(Name="WorkflowIsComplete", DataType="boolean", IsRequired=false, Verb="GET")]
        public TrimProperty<bool> IsComplete
        {
            get {
                _isComplete = setPropertyValue(_isComplete, PropertyIds.WorkflowIsComplete);
				return _isComplete; }
            set { _isComplete = value; }
        }
        TrimProperty<bool> _isComplete;

        /// <summary>
        /// Whether the workflow is overdue.
        /// Property Id: WorkflowIsOverdue
        /// </summary>
        [DataMember(Name ="WorkflowIsOverdue")]
        [ApiMember(Name="WorkflowIsOverdue", DataType="boolean", IsRequired=false, Verb="GET")]
        public TrimProperty<bool> IsOverdue
        {
            get {
                _isOverdue = setPropertyValue(_isOverdue, PropertyIds.WorkflowIsOverdue);
				return _isOverdue; }
            set { _isOverdue = value; }
        }
        TrimProperty<bool> _isOverdue;

        /// <summary>
        /// The job number of the workflow.
        /// Property Id: WorkflowJobNumber
        /// </summary>
        [DataMember(Name ="WorkflowJobNumber")]
        [ApiMember(Name="WorkflowJobNumber", DataType="string", IsRequired=false)]
        public TrimStringProperty JobNumber
        {
            get {
                // JobNumber and JobNumberExpanded are separate stored values. This class never
                // derives one from the other.
                _jobNumber = setPropertyValue(_jobNumber, PropertyIds.WorkflowJobNumber);
				return _jobNumber; }
            set { _jobNumber = value; }
        }
        TrimStringProperty _jobNumber;

        /// <summary>
        /// The expanded job number of the workflow.
        /// Property Id: WorkflowJobNumberExpanded
        /// </summary>
        [DataMember(Name ="WorkflowJobNumberExpanded")]
        [ApiMember(Name="WorkflowJobNumberExpanded", DataType="string", IsRequired=false)]
        public TrimStringProperty JobNumberExpanded
        {
            get {
                _jobNumberExpanded = setPropertyValue(_jobNumberExpanded, PropertyIds.WorkflowJobNumberExpanded);
				return _jobNumberExpanded; }
            set { _jobNumberExpanded = value; }
        }
        TrimStringProperty _jobNumberExpanded;

        /// <summary>
        /// The ID number of the user/group that has currently locked the record.
        /// Property Id: WorkflowLockedBy
        /// </summary>
        [DataMember(Name ="WorkflowLockedBy")]
        [ApiMember(Name="WorkflowLockedBy", DataType="object", IsRequired=false, Verb="GET")]
        public LocationRef LockedBy
        {
            get {
                // LockedBy, LockedOn and LockStatus are GET-only. Changing the lock state is done
                // through the LockWorkflow and UnlockWorkflow action properties below, not by
                // assigning these fields.
                _lockedBy = setPropertyValue(_lockedBy, PropertyIds.WorkflowLockedBy);
				return _lockedBy; }
            set { _lockedBy = value; }
        }
        LocationRef _lockedBy;

        /// <summary>
        /// The date the record was locked.
        /// Property Id: WorkflowLockedOn
        /// </summary>
        [DataMember(Name ="WorkflowLockedOn")]
        [ApiMember(Name="WorkflowLockedOn", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime LockedOn
        {
            get {
                _lockedOn = setPropertyValue(_lockedOn, PropertyIds.WorkflowLockedOn);
				return _lockedOn; }
            set { _lockedOn = value; }
        }
        TrimDateTime _lockedOn;

        /// <summary>
        /// The LockStatus property of this Workflow.
        /// Property Id: WorkflowLockStatus
        /// </summary>
        [DataMember(Name ="WorkflowLockStatus")]
        [ApiMember(Name="WorkflowLockStatus", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty LockStatus
        {
            get {
                _lockStatus = setPropertyValue(_lockStatus, PropertyIds.WorkflowLockStatus);
				return _lockStatus; }
            set { _lockStatus = value; }
        }
        TrimStringProperty _lockStatus;

        /// <summary>
        /// The title property of this workflow.
        /// Property Id: WorkflowName
        /// </summary>
        [DataMember(Name ="WorkflowName")]
        [ApiMember(Name="WorkflowName", DataType="string", IsRequired=true)]
        public TrimStringProperty Name
        {
            get {
                // Name is the only member marked IsRequired=true in its ApiMember, so API
                // documentation shows it as mandatory on update.
                _name = setPropertyValue(_name, PropertyIds.WorkflowName);
				return _name; }
            set { _name = value; }
        }
        TrimStringProperty _name;

        /// <summary>
        /// The NormalRect property of this Workflow.
        /// Property Id: WorkflowNormalRect
        /// </summary>
        [DataMember(Name ="WorkflowNormalRect")]
        [ApiMember(Name="WorkflowNormalRect", DataType="string", IsRequired=false)]
        public TrimStringProperty NormalRect
        {
            get {
                _normalRect = setPropertyValue(_normalRect, PropertyIds.WorkflowNormalRect);
				return _normalRect; }
            set { _normalRect = value; }
        }
        TrimStringProperty _normalRect;

        /// <summary>
        /// Allowable values are Replace, Append, Prepend
        /// Property Id: NotesUpdateType
        /// </summary>
        [DataMember(Name ="NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name="NotesUpdateType", DataType="string", IsRequired=false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        /// <summary>
        /// The notes associated with the workflow.
        /// Property Id: WorkflowNotes
        /// </summary>
        [DataMember(Name ="WorkflowNotes")]
        [ApiMember(Name="WorkflowNotes", DataType="string", IsRequired=false)]
        public TrimStringProperty Notes
        {
            get {
                // How Notes are applied on update depends on NotesUpdateType, declared just above.
                // Its allowable values are Replace, Append and Prepend. NotesUpdateType is an
                // auto-property and does not pass through setPropertyValue.
                _notes = setPropertyValue(_notes, PropertyIds.WorkflowNotes);
				return _notes; }
            set { _notes = value; }
        }
        TrimStringProperty _notes;

        /// <summary>
        /// The OutlineRect property of this Workflow.
        /// Property Id: WorkflowOutlineRect
        /// </summary>
        [DataMember(Name ="WorkflowOutlineRect")]
        [ApiMember(Name="WorkflowOutlineRect", DataType="string", IsRequired=false)]
        public TrimStringProperty OutlineRect
        {
            get {
                _outlineRect = setPropertyValue(_outlineRect, PropertyIds.WorkflowOutlineRect);
				return _outlineRect; }
            set { _outlineRect = value; }
        }
        TrimStringProperty _outlineRect;

        /// <summary>
        /// The overhead component of the cost of this workflow.
        /// Property Id: WorkflowOverheadCost
        /// </summary>
        [DataMember(Name ="WorkflowOverheadCost")]
        [ApiMember(Name="WorkflowOverheadCost", DataType="number", IsRequired=false)]
        public TrimProperty<decimal> OverheadCost
        {
            get {
                // OverheadCost is a decimal, so the amount keeps its exact decimal value without
                // binary rounding. It is documented as a "number" in the API.
                _overheadCost = setPropertyValue(_overheadCost, PropertyIds.WorkflowOverheadCost);
				return _overheadCost; }
            set { _overheadCost = value; }
        }
        TrimProperty<decimal> _overheadCost;

        /// <summary>
        /// The percentage of the workflow which is already completed.
        /// Property Id: WorkflowPercentageCompleted
        /// </summary>
        [DataMember(Name ="WorkflowPercentageCompleted")]
        [ApiMember(Name="WorkflowPercentageCompleted", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<int> PercentageCompleted
        {
            get {
                // PercentageCompleted is an int and GET-only. Nothing in this class limits it to
                // the range 0 to 100.
                _percentageCompleted = setPropertyValue(_percentageCompleted, PropertyIds.WorkflowPercentageCompleted);
				return _percentageCompleted; }
            set { _percentageCompleted = value; }
        }
        TrimProperty<int> _percentageCompleted;

        /// <summary>
        /// Property Id: WorkflowRecalcWhenFinishEarly
        /// </summary>
        [DataMember(Name ="WorkflowRecalcWhenFinishEarly")]
        [ApiMember(Name="WorkflowRecalcWhenFinishEarly", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> RecalcWhenFinishEarly
        {
            get {
                // The three Recalc flags are update-settable booleans wrapped in
                // TrimProperty<bool>, so an unset flag can be told apart from an explicit false.
                _recalcWhenFinishEarly = setPropertyValue(_recalcWhenFinishEarly, PropertyIds.WorkflowRecalcWhenFinishEarly);
				return _recalcWhenFinishEarly; }
            set { _recalcWhenFinishEarly = value; }
        }
        TrimProperty<bool> _recalcWhenFinishEarly;

        /// <summary>
        /// Property Id: WorkflowRecalcWhenFinishLate
        /// </summary>
        [DataMember(Name ="WorkflowRecalcWhenFinishLate")]
        [ApiMember(Name="WorkflowRecalcWhenFinishLate", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> RecalcWhenFinishLate
        {
            get {
                _recalcWhenFinishLate = setPropertyValue(_recalcWhenFinishLate, PropertyIds.WorkflowRecalcWhenFinishLate);
				return _recalcWhenFinishLate; }
            set { _recalcWhenFinishLate = value; }
        }
        TrimProperty<bool> _recalcWhenFinishLate;

        /// <summary>
        /// Property Id: WorkflowRecalcWhenSuspended
        /// </summary>
        [DataMember(Name ="WorkflowRecalcWhenSuspended")]
        [ApiMember(Name="WorkflowRecalcWhenSuspended", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> RecalcWhenSuspended
        {
            get {
                _recalcWhenSuspended = setPropertyValue(_recalcWhenSuspended, PropertyIds.WorkflowRecalcWhenSuspended);
				return _recalcWhenSuspended; }
            set { _recalcWhenSuspended = value; }
        }
        TrimProperty<bool> _recalcWhenSuspended;

        /// <summary>
        /// The record type in which to register the workflow.
        /// Property Id: WorkflowRecordType
        /// </summary>
        [DataMember(Name ="WorkflowRecordType")]
        [ApiMember(Name="WorkflowRecordType", DataType="object", IsRequired=false)]
        public RecordTypeRef RecordType
        {
            get {
                _recordType = setPropertyValue(_recordType, PropertyIds.WorkflowRecordType);
				return _recordType; }
            set { _recordType = value; }
        }
        RecordTypeRef _recordType;

        /// <summary>
        /// The scheduled start date of the workflow (optional).
        /// Property Id: WorkflowScheduledStartDate
        /// </summary>
        [DataMember(Name ="WorkflowScheduledStartDate")]
        [ApiMember(Name="WorkflowScheduledStartDate", DataType="object", IsRequired=false)]
        public TrimDateTime ScheduledStartDate
        {
            get {
                _scheduledStartDate = setPropertyValue(_scheduledStartDate, PropertyIds.WorkflowScheduledStartDate);
				return _scheduledStartDate; }
            set { _scheduledStartDate = value; }
        }
        TrimDateTime _scheduledStartDate;

        /// <summary>
        /// The supervisor (user or group) of the workflow.
        /// Property Id: WorkflowSupervisor
        /// </summary>
        [DataMember(Name ="WorkflowSupervisor")]
        [ApiMember(Name="WorkflowSupervisor", DataType="object", IsRequired=false)]
        public LocationRef Supervisor
        {
            get {
                _supervisor = setPropertyValue(_supervisor, PropertyIds.WorkflowSupervisor);
				return _supervisor; }
            set { _supervisor = value; }
        }
        LocationRef _supervisor;

        /// <summary>
        /// The template from which this workflow has been derived.
        /// Property Id: WorkflowTemplate
        /// </summary>
        [DataMember(Name ="WorkflowTemplate")]
        [ApiMember(Name="WorkflowTemplate", DataType="object", IsRequired=false, Verb="GET")]
        public WorkflowTemplateRef Template
        {
            get {
                _template = setPropertyValue(_template, PropertyIds.WorkflowTemplate);
				return _template; }
            set { _template = value; }
        }
        WorkflowTemplateRef _template;

        /// <summary>
        /// The total actual cost for this workflow.
        /// Property Id: WorkflowTotalActualCost
        /// </summary>
        [DataMember(Name ="WorkflowTotalActualCost")]
        [ApiMember(Name="WorkflowTotalActualCost", DataType="number", IsRequired=false, Verb="GET")]
        public TrimProperty<decimal> TotalActualCost
        {
            get {
                // The total cost fields are decimal and GET-only, reported by the service rather
                // than accepted on update.
                _totalActualCost = setPropertyValue(_totalActualCost, PropertyIds.WorkflowTotalActualCost);
				return _totalActualCost; }
            set { _totalActualCost = value; }
        }
        TrimProperty<decimal> _totalActualCost;

        /// <summary>
        /// The total actual duration of this workflow.
        /// Property Id: WorkflowTotalActualDuration
        /// </summary>
        [DataMember(Name ="WorkflowTotalActualDuration")]
        [ApiMember(Name="WorkflowTotalActualDuration", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<long> TotalActualDuration
        {
            get {
                // The duration totals use long and are documented as "integer". This class does
                // not state the unit.
                _totalActualDuration = setPropertyValue(_totalActualDuration, PropertyIds.WorkflowTotalActualDuration);
				return _totalActualDuration; }
            set { _totalActualDuration = value; }
        }
        TrimProperty<long> _totalActualDuration;

        /// <summary>
        /// The total estimated cost of this workflow.
        /// Property Id: WorkflowTotalEstimatedCost
        /// </summary>
        [DataMember(Name ="WorkflowTotalEstimatedCost")]
        [ApiMember(Name="WorkflowTotalEstimatedCost", DataType="number", IsRequired=false, Verb="GET")]
        public TrimProperty<decimal> TotalEstimatedCost
        {
            get {
                _totalEstimatedCost = setPropertyValue(_totalEstimatedCost, PropertyIds.WorkflowTotalEstimatedCost);
				return _totalEstimatedCost; }
            set { _totalEstimatedCost = value; }
        }
        TrimProperty<decimal> _totalEstimatedCost;

        /// <summary>
        /// The total estimated duration of this workflow.
        /// Property Id: WorkflowTotalEstimatedDuration
        /// </summary>
        [DataMember(Name ="WorkflowTotalEstimatedDuration")]
        [ApiMember(Name="WorkflowTotalEstimatedDuration", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<long> TotalEstimatedDuration
        {
            get {
                _totalEstimatedDuration = setPropertyValue(_totalEstimatedDuration, PropertyIds.WorkflowTotalEstimatedDuration);
				return _totalEstimatedDuration; }
            set { _totalEstimatedDuration = value; }
        }
        TrimProperty<long> _totalEstimatedDuration;

        /// <summary>
        /// The total remaining duration of this workflow.
        /// Property Id: WorkflowTotalRemainingDuration
        /// </summary>
        [DataMember(Name ="WorkflowTotalRemainingDuration")]
        [ApiMember(Name="WorkflowTotalRemainingDuration", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<long> TotalRemainingDuration
        {
            get {
                _totalRemainingDuration = setPropertyValue(_totalRemainingDuration, PropertyIds.WorkflowTotalRemainingDuration);
				return _totalRemainingDuration; }
            set { _totalRemainingDuration = value; }
        }
        TrimProperty<long> _totalRemainingDuration;

        /// <summary>
        /// The priority of this workflow.
        /// Property Id: WorkflowWorkflowPriority
        /// </summary>
        [DataMember(Name ="WorkflowWorkflowPriority")]
        [ApiAllowableValues("WorkflowWorkflowPriority", typeof(Priority))]
        [ApiMember(Name="WorkflowWorkflowPriority", DataType="string", IsRequired=false)]
        public TrimProperty<Priority> WorkflowPriority
        {
            get {
                // WorkflowPriority is serialised as a string. Its allowable values come from the
                // Priority enum through ApiAllowableValues, so adding an enum member widens what
                // the API accepts.
                _workflowPriority = setPropertyValue(_workflowPriority, PropertyIds.WorkflowWorkflowPriority);
				return _workflowPriority; }
            set { _workflowPriority = value; }
        }
        TrimProperty<Priority> _workflowPriority;




        /// <summary>
        /// Allows for the setting of a user label.
        /// Property Id: None
        /// </summary>
		[MainObjectActionProperty]
		[DataMember]
		[MainActionRoute]
        [ApiMember(Name="SetUserLabel", Description="Allows for the setting of a user label.", DataType="object", IsRequired=false, Verb="POST")]
        public SetUserLabel SetUserLabel {get;set;}

        /// <summary>
        /// Allows for the removal of an object from a user label.
        /// Property Id: None
        /// </summary>
		[MainObjectActionProperty]
		[DataMember]
		[MainActionRoute]
        [ApiMember(Name="RemoveUserLabel", Description="Allows for the removal of an object from a user label.", DataType="object", IsRequired=false, Verb="POST")]
        public RemoveUserLabel RemoveUserLabel {get;set;}

        /// <summary>
        /// When search for favorites they wil be returned in this order unless another sort is used.
        /// Property Id: None
        /// </summary>
		[MainObjectActionProperty]
		[DataMember]
		[MainActionRoute]
        [ApiMember(Name="ChangePositionWithinFavorites", Description="When search for favorites they wil be returned in this order unless another sort is used.", DataType="object", IsRequired=false, Verb="POST")]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites {get;set;}

        /// <summary>
        /// When search by UserLabel they wil be returned in this order unless another sort is used.
        /// Property Id: None
        /// </summary>
		[MainObjectActionProperty]
		[DataMember]
		[MainActionRoute]
        [ApiMember(Name="ChangePositionWithinUserLabel", Description="When search by UserLabel they wil be returned in this order unless another sort is used.", DataType="object", IsRequired=false, Verb="POST")]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel {get;set;}

        /// <summary>
        /// Property Id: None
        /// </summary>
		[MainObjectActionProperty]
		[DataMember]
		[MainActionRoute]
        [ApiMember(Name="LockWorkflow", Description="", DataType="object", IsRequired=false, Verb="POST")]
        public LockWorkflow LockWorkflow {get;set;}

        /// <summary>
        /// Property Id: None
        /// </summary>
		[MainObjectActionProperty]
		[DataMember]
		[MainActionRoute]
        [ApiMember(Name="UnlockWorkflow", Description="", DataType="object", IsRequired=false, Verb="POST")]
        public UnlockWorkflow UnlockWorkflow {get;set;}

		/// <summary>
		/// The base class asks each subclass for its object type through this override. Workflow
		/// must stay the value returned here, because this one class serves as both the read model
		/// and the POST update request for workflows.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.Workflow; }
	}

}
