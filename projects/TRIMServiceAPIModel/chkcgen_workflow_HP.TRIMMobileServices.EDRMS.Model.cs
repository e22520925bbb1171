/*
 * Models a workflow as a main-object reference whose getTrimType reports the Workflow object type.
 * Each property keeps a private backing field that its getter refreshes by passing the field and a
 * key to the inherited setPropertyValue, storing the result and returning it. A leading region
 * holds three access-control properties that pass plain string keys and carry no ApiMember
 * attribute. The rest use Workflow-prefixed PropertyIds keys and serialized names and are
 * described in the ServiceStack metadata. Those marked Verb GET, such as completion dates, lock
 * details and totals, are documented for reads only.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel.Complex;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Represents a reference to a Workflow Template
    /// </summary>
    [DataContract]
    public class WorkflowRef : TrimMainObjectRef
    {
        /// <summary>
        /// Reports Workflow as the object type. Unlike the child references in this model, this
        /// class derives from TrimMainObjectRef rather than TrimChildObject.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Workflow;
        }

        #region Additional Workflow Properties

		/// <summary>
		/// Holds the access control list under the string key AccessControlList rather than a
		/// PropertyIds member; the getter overwrites it with setPropertyValue's result on each
		/// read.
		/// </summary>
		private TrimAccessControlList _accessControlList;

        /// <summary>
        /// Gets or Sets the Workflow Object Access Control Information.
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                _accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set
            {
                // Assigning replaces the whole list object, and the next read hands that object
                // back into setPropertyValue.
                _accessControlList = value;
            }
        }

        /// <summary>
        /// List the Allowed Access Controls.
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                // Here a bare string array, not a Trim wrapper, is passed to setPropertyValue
                // along with the string key AllowedAccessControls, and the array it returns
                // replaces the field.
                _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set
            {
                _allowedAccessControls = value;
            }
        }

        /// <summary>
        /// Declared after its property, which C# allows; as a reference field it is null until the
        /// setter or the getter's call assigns it.
        /// </summary>
        private string[] _allowedAccessControls;

        /// <summary>
        /// A single access-control value held as a TrimStringProperty, separate from the full list
        /// above; no code in this class keeps the two in step.
        /// </summary>
        private TrimStringProperty _accessControl;
        /// <summary>
        /// Gets or Sets the Workflow Access Control for Workflow.
        /// </summary>
        [DataMember(Name = @"WorkflowAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                // The lookup key AccessControl differs from the serialized name
                // WorkflowAccessControl, so renaming one does not rename the other.
                _accessControl = setPropertyValue(_accessControl, "AccessControl");
                return _accessControl;
            }
            set 
            {
                _accessControl = value;
            }
        }

        #endregion

        /// <summary>
        /// Settable flag with no Verb on its ApiMember, so its documentation is not narrowed to
        /// GET.
        /// </summary>
        private TrimProperty<bool> _autoStartActivities;
        /// <summary>
        /// Gets or sets the Workflow Auto Start Activities flag
        /// </summary>
        [DataMember(Name = "WorkflowAutoStartActivities")]
        [ApiMember(Name = "WorkflowAutoStartActivities", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> AutoStartActivities
        {
            get
            {
                _autoStartActivities = setPropertyValue(_autoStartActivities, PropertyIds.WorkflowAutoStartActivities);
                return _autoStartActivities;
            }
            set { _autoStartActivities = value; }
        }

        /// <summary>
        /// The completed, registered and started dates are TrimDateTime values documented as type
        /// object and marked GET-only. DateDue, DestroyDueDate and ScheduledStartDate carry no
        /// verb.
        /// </summary>
        private TrimDateTime _dateCompleted;
        /// <summary>
        /// Gets or sets the Workflow Date Completed
        /// </summary>
        [DataMember(Name = "WorkflowDateCompleted")]
        [ApiMember(Name = "WorkflowDateCompleted", Verb = "GET", IsRequired = false, DataType = "object")]
        public TrimDateTime DateCompleted
        {
            get
            {
                _dateCompleted = setPropertyValue(_dateCompleted, PropertyIds.WorkflowDateCompleted);
                return _dateCompleted;
            }
            set { _dateCompleted = value; }
        }

        /// <summary>
        /// Due date is settable; nothing in this class compares it with the start or completion
        /// dates.
        /// </summary>
        private TrimDateTime _dateDue;
        /// <summary>
        /// Gets or sets the Workflow Date Due
        /// </summary>
        [DataMember(Name = "WorkflowDateDue")]
        [ApiMember(Name = "WorkflowDateDue", IsRequired = false, DataType = "object")]
        public TrimDateTime DateDue
        {
            get
            {
                _dateDue = setPropertyValue(_dateDue, PropertyIds.WorkflowDateDue);
                return _dateDue;
            }
            set { _dateDue = value; }
        }

        private TrimDateTime _dateRegistered;
        /// <summary>
        /// Gets or sets the Workflow Date Registered
        /// </summary>
        [DataMember(Name = "WorkflowDateRegistered")]
        [ApiMember(Name = "WorkflowDateRegistered", Verb = "GET", IsRequired = false, DataType = "object")]
        public TrimDateTime DateRegistered
        {
            get
            {
                _dateRegistered = setPropertyValue(_dateRegistered, PropertyIds.WorkflowDateRegistered);
                return _dateRegistered;
            }
            set { _dateRegistered = value; }
        }

        private TrimDateTime _dateStarted;
        /// <summary>
        /// Gets or sets the Workflow Date Started
        /// </summary>
        [DataMember(Name = "WorkflowDateStarted")]
        [ApiMember(Name = "WorkflowDateStarted", Verb = "GET", IsRequired = false, DataType = "object")]
        public TrimDateTime DateStarted
        {
            get
            {
                _dateStarted = setPropertyValue(_dateStarted, PropertyIds.WorkflowDateStarted);
                return _dateStarted;
            }
            set { _dateStarted = value; }
        }

        /// <summary>
        /// The destroy due date has its own field and property id, and nothing here derives it from
        /// DateDue or any other date.
        /// </summary>
        private TrimDateTime _destroyDueDate;
        /// <summary>
        /// Gets or sets the Workflow Destroy Due Date
        /// </summary>
        [DataMember(Name = "WorkflowDestroyDueDate")]
        [ApiMember(Name = "WorkflowDestroyDueDate", IsRequired = false, DataType = "object")]
        public TrimDateTime DestroyDueDate
        {
            get
            {
                _destroyDueDate = setPropertyValue(_destroyDueDate, PropertyIds.WorkflowDestroyDueDate);
                return _destroyDueDate;
            }
            set { _destroyDueDate = value; }
        }

        /// <summary>
        /// Settable flag with no verb restriction, read and stored like the other flags.
        /// </summary>
        private TrimProperty<bool> _emailSupervisor;
        /// <summary>
        /// Gets or sets the Workflow Email Supervisor flag
        /// </summary>
        [DataMember(Name = "WorkflowEmailSupervisor")]
        [ApiMember(Name = "WorkflowEmailSupervisor", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> EmailSupervisor
        {
            get
            {
                _emailSupervisor = setPropertyValue(_emailSupervisor, PropertyIds.WorkflowEmailSupervisor);
                return _emailSupervisor;
            }
            set { _emailSupervisor = value; }
        }

        /// <summary>
        /// Incomplete and IsComplete come from separate property ids and live in separate fields,
        /// and this class never checks one against the other. Both are GET-only in the metadata.
        /// </summary>
        private TrimProperty<bool> _incomplete;
        /// <summary>
        /// Gets or sets the Workflow Incomplete flag
        /// </summary>
        [DataMember(Name = "WorkflowIncomplete")]
        [ApiMember(Name = "WorkflowIncomplete", Verb = "GET", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> Incomplete
        {
            get
            {
                _incomplete = setPropertyValue(_incomplete, PropertyIds.WorkflowIncomplete);
                return _incomplete;
            }
            set { _incomplete = value; }
        }

        private TrimProperty<bool> _isComplete;
        /// <summary>
        /// Gets or sets the Workflow Is Complete flag
        /// </summary>
        [DataMember(Name = "WorkflowIsComplete")]
        [ApiMember(Name = "WorkflowIsComplete", Verb = "GET", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> IsComplete
        {
            get
            {
                _isComplete = setPropertyValue(_isComplete, PropertyIds.WorkflowIsComplete);
                return _isComplete;
            }
            set { _isComplete = value; }
        }

        /// <summary>
        /// The overdue flag is GET-only and has its own property id; it is not computed here from
        /// DateDue.
        /// </summary>
        private TrimProperty<bool> _isOverdue;
        /// <summary>
        /// Gets or sets the Workflow Is Overdue flag
        /// </summary>
        [DataMember(Name = "WorkflowIsOverdue")]
        [ApiMember(Name = "WorkflowIsOverdue", Verb = "GET", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> IsOverdue
        {
            get
            {
                _isOverdue = setPropertyValue(_isOverdue, PropertyIds.WorkflowIsOverdue);
                return _isOverdue;
            }
            set { _isOverdue = value; }
        }

        /// <summary>
        /// JobNumber and JobNumberExpanded are both settable strings with their own property ids,
        /// and neither is derived from the other in this class.
        /// </summary>
        private TrimStringProperty _jobNumber;
        /// <summary>
        /// Gets or sets the Workflow Job Number
        /// </summary>
        [DataMember(Name = "WorkflowJobNumber")]
        [ApiMember(Name = "WorkflowJobNumber", IsRequired = false, DataType = "string")]
        public TrimStringProperty JobNumber
        {
            get
            {
                _jobNumber = setPropertyValue(_jobNumber, PropertyIds.WorkflowJobNumber);
                return _jobNumber;
            }
            set { _jobNumber = value; }
        }

        private TrimStringProperty _jobNumberExpanded;
        /// <summary>
        /// Gets or sets the Workflow Job Number Expanded
        /// </summary>
        [DataMember(Name = "WorkflowJobNumberExpanded")]
        [ApiMember(Name = "WorkflowJobNumberExpanded", IsRequired = false, DataType = "string")]
        public TrimStringProperty JobNumberExpanded
        {
            get
            {
                _jobNumberExpanded = setPropertyValue(_jobNumberExpanded, PropertyIds.WorkflowJobNumberExpanded);
                return _jobNumberExpanded;
            }
            set { _jobNumberExpanded = value; }
        }

        /// <summary>
        /// LockedOn and LockStatus are both documented for GET only; LockedOn is a TrimDateTime and
        /// LockStatus a plain string.
        /// </summary>
        private TrimDateTime _lockedOn;
        /// <summary>
        /// Gets or sets the Workflow Locked On
        /// </summary>
        [DataMember(Name = "WorkflowLockedOn")]
        [ApiMember(Name = "WorkflowLockedOn", Verb = "GET", IsRequired = false, DataType = "object")]
        public TrimDateTime LockedOn
        {
            get
            {
                _lockedOn = setPropertyValue(_lockedOn, PropertyIds.WorkflowLockedOn);
                return _lockedOn;
            }
            set { _lockedOn = value; }
        }

        private TrimStringProperty _lockStatus;
        /// <summary>
        /// Gets or sets the Workflow Lock Status
        /// </summary>
        [DataMember(Name = "WorkflowLockStatus")]
        [ApiMember(Name = "WorkflowLockStatus", Verb = "GET", IsRequired = false, DataType = "string")]
        public TrimStringProperty LockStatus
        {
            get
            {
                _lockStatus = setPropertyValue(_lockStatus, PropertyIds.WorkflowLockStatus);
                return _lockStatus;
            }
            set { _lockStatus = value; }
        }

        /// <summary>
        /// Name is the only property of this class marked IsRequired in the API metadata.
        /// </summary>
        private TrimStringProperty _name;
        /// <summary>
        /// Gets or sets the Workflow Name
        /// </summary>
        [DataMember(Name = "WorkflowName")]
        [ApiMember(Name = "WorkflowName", IsRequired = true, DataType = "string")]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue(_name, PropertyIds.WorkflowName);
                return _name;
            }
            set { _name = value; }
        }

        /// <summary>
        /// NormalRect and OutlineRect are carried as strings, and this code imposes no format on
        /// either.
        /// </summary>
        private TrimStringProperty _normalRect;
        /// <summary>
        /// Gets or sets the Workflow Normal Rect
        /// </summary>
        [DataMember(Name = "WorkflowNormalRect")]
        [ApiMember(Name = "WorkflowNormalRect", IsRequired = false, DataType = "string")]
        public TrimStringProperty NormalRect
        {
            get
            {
                _normalRect = setPropertyValue(_normalRect, PropertyIds.WorkflowNormalRect);
                return _normalRect;
            }
            set { _normalRect = value; }
        }

        /// <summary>
        /// Free-text notes, settable and with no length or format check in this class.
        /// </summary>
        private TrimStringProperty _notes;
        /// <summary>
        /// Gets or sets the Workflow Notes
        /// </summary>
        [DataMember(Name = "WorkflowNotes")]
        [ApiMember(Name = "WorkflowNotes", IsRequired = false, DataType = "string")]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.WorkflowNotes);
                return _notes;
            }
            set { _notes = value; }
        }

        private TrimStringProperty _outlineRect;
        /// <summary>
        /// Gets or sets the Workflow Outline Rect
        /// </summary>
        [DataMember(Name = "WorkflowOutlineRect")]
        [ApiMember(Name = "WorkflowOutlineRect", IsRequired = false, DataType = "string")]
        public TrimStringProperty OutlineRect
        {
            get
            {
                _outlineRect = setPropertyValue(_outlineRect, PropertyIds.WorkflowOutlineRect);
                return _outlineRect;
            }
            set { _outlineRect = value; }
        }

        /// <summary>
        /// Overhead cost is a decimal documented as number and, unlike the total costs below, is
        /// not limited to GET.
        /// </summary>
        private TrimProperty<decimal> _overheadCost;
        /// <summary>
        /// Gets or sets the Workflow Overhead Cost
        /// </summary>
        [DataMember(Name = "WorkflowOverheadCost")]
        [ApiMember(Name = "WorkflowOverheadCost", IsRequired = false, DataType = "number")]
        public TrimProperty<decimal> OverheadCost
        {
            get
            {
                _overheadCost = setPropertyValue(_overheadCost, PropertyIds.WorkflowOverheadCost);
                return _overheadCost;
            }
            set { _overheadCost = value; }
        }

        /// <summary>
        /// Percentage completed is an int documented for GET only, and this code enforces no 0 to
        /// 100 range on it.
        /// </summary>
        private TrimProperty<int> _percentageCompleted;
        /// <summary>
        /// Gets or sets the Workflow Percentage Completed
        /// </summary>
        [DataMember(Name = "WorkflowPercentageCompleted")]
        [ApiMember(Name = "WorkflowPercentageCompleted", Verb = "GET", IsRequired = false, DataType = "integer")]
        public TrimProperty<int> PercentageCompleted
        {
            get
            {
                _percentageCompleted = setPropertyValue(_percentageCompleted, PropertyIds.WorkflowPercentageCompleted);
                return _percentageCompleted;
            }
            set { _percentageCompleted = value; }
        }

        /// <summary>
        /// The three recalculation flags, for early finish, late finish and suspension, use
        /// separate ids and fields, so setting one leaves the others as they were.
        /// </summary>
        private TrimProperty<bool> _recalcWhenFinishEarly;
        /// <summary>
        /// Gets or sets the Workflow Recalc When Finish Early flag
        /// </summary>
        [DataMember(Name = "WorkflowRecalcWhenFinishEarly")]
        [ApiMember(Name = "WorkflowRecalcWhenFinishEarly", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> RecalcWhenFinishEarly
        {
            get
            {
                _recalcWhenFinishEarly = setPropertyValue(_recalcWhenFinishEarly, PropertyIds.WorkflowRecalcWhenFinishEarly);
                return _recalcWhenFinishEarly;
            }
            set { _recalcWhenFinishEarly = value; }
        }

        private TrimProperty<bool> _recalcWhenFinishLate;
        /// <summary>
        /// Gets or sets the Workflow Recalc When Finish Late flag
        /// </summary>
        [DataMember(Name = "WorkflowRecalcWhenFinishLate")]
        [ApiMember(Name = "WorkflowRecalcWhenFinishLate", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> RecalcWhenFinishLate
        {
            get
            {
                _recalcWhenFinishLate = setPropertyValue(_recalcWhenFinishLate, PropertyIds.WorkflowRecalcWhenFinishLate);
                return _recalcWhenFinishLate;
            }
            set { _recalcWhenFinishLate = value; }
        }

        private TrimProperty<bool> _recalcWhenSuspended;
        /// <summary>
        /// Gets or sets the Workflow Recalc When Suspended flag
        /// </summary>
        [DataMember(Name = "WorkflowRecalcWhenSuspended")]
        [ApiMember(Name = "WorkflowRecalcWhenSuspended", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> RecalcWhenSuspended
        {
            get
            {
                _recalcWhenSuspended = setPropertyValue(_recalcWhenSuspended, PropertyIds.WorkflowRecalcWhenSuspended);
                return _recalcWhenSuspended;
            }
            set { _recalcWhenSuspended = value; }
        }

        /// <summary>
        /// Scheduled start is settable, unlike DateStarted, which is GET-only.
        /// </summary>
        private TrimDateTime _scheduledStartDate;
        /// <summary>
        /// Gets or sets the Workflow Scheduled Start Date
        /// </summary>
        [DataMember(Name = "WorkflowScheduledStartDate")]
        [ApiMember(Name = "WorkflowScheduledStartDate", IsRequired = false, DataType = "object")]
        public TrimDateTime ScheduledStartDate
        {
            get
            {
                _scheduledStartDate = setPropertyValue(_scheduledStartDate, PropertyIds.WorkflowScheduledStartDate);
                return _scheduledStartDate;
            }
            set { _scheduledStartDate = value; }
        }

        /// <summary>
        /// All five totals are GET-only. Costs are decimals documented as number, and durations are
        /// longs documented as integer.
        /// </summary>
        private TrimProperty<decimal> _totalActualCost;
        /// <summary>
        /// Gets or sets the Workflow Total Actual Cost
        /// </summary>
        [DataMember(Name = "WorkflowTotalActualCost")]
        [ApiMember(Name = "WorkflowTotalActualCost", Verb = "GET", IsRequired = false, DataType = "number")]
        public TrimProperty<decimal> TotalActualCost
        {
            get
            {
                _totalActualCost = setPropertyValue(_totalActualCost, PropertyIds.WorkflowTotalActualCost);
                return _totalActualCost;
            }
            set { _totalActualCost = value; }
        }

        /// <summary>
        /// Durations are held as long rather than int, so values beyond the int range fit without
        /// overflow.
        /// </summary>
        private TrimProperty<long> _totalActualDuration;
        /// <summary>
        /// Gets or sets the Workflow Total Actual Duration
        /// </summary>
        [DataMember(Name = "WorkflowTotalActualDuration")]
        [ApiMember(Name = "WorkflowTotalActualDuration", Verb = "GET", IsRequired = false, DataType = "integer")]
        public TrimProperty<long> TotalActualDuration
        {
            get
            {
                _totalActualDuration = setPropertyValue(_totalActualDuration, PropertyIds.WorkflowTotalActualDuration);
                return _totalActualDuration;
            }
            set { _totalActualDuration = value; }
        }

        private TrimProperty<decimal> _totalEstimatedCost;
        /// <summary>
        /// Gets or sets the Workflow Total Estimated Cost
        /// </summary>
        [DataMember(Name = "WorkflowTotalEstimatedCost")]
        [ApiMember(Name = "WorkflowTotalEstimatedCost", Verb = "GET", IsRequired = false, DataType = "number")]
        public TrimProperty<decimal> TotalEstimatedCost
        {
            get
            {
                _totalEstimatedCost = setPropertyValue(_totalEstimatedCost, PropertyIds.WorkflowTotalEstimatedCost);
                return _totalEstimatedCost;
            }
            set { _totalEstimatedCost = value; }
        }

        private TrimProperty<long> _totalEstimatedDuration;
        /// <summary>
        /// Gets or sets the Workflow Total Estimated Duration
        /// </summary>
        [DataMember(Name = "WorkflowTotalEstimatedDuration")]
        [ApiMember(Name = "WorkflowTotalEstimatedDuration", Verb = "GET", IsRequired = false, DataType = "integer")]
        public TrimProperty<long> TotalEstimatedDuration
        {
            get
            {
                _totalEstimatedDuration = setPropertyValue(_totalEstimatedDuration, PropertyIds.WorkflowTotalEstimatedDuration);
                return _totalEstimatedDuration;
            }
            set { _totalEstimatedDuration = value; }
        }

        /// <summary>
        /// Remaining duration has its own property id; this class does not compute it from the
        /// estimated and actual totals.
        /// </summary>
        private TrimProperty<long> _totalRemainingDuration;
        /// <summary>
        /// Gets or sets the Workflow Total Remaining Duration
        /// </summary>
        [DataMember(Name = "WorkflowTotalRemainingDuration")]
        [ApiMember(Name = "WorkflowTotalRemainingDuration", Verb = "GET", IsRequired = false, DataType = "integer")]
        public TrimProperty<long> TotalRemainingDuration
        {
            get
            {
                _totalRemainingDuration = setPropertyValue(_totalRemainingDuration, PropertyIds.WorkflowTotalRemainingDuration);
                return _totalRemainingDuration;
            }
            set { _totalRemainingDuration = value; }
        }

        /// <summary>
        /// Priority is an enum documented as a string, with allowed values taken from Priority. Its
        /// serialized name repeats the Workflow prefix, giving WorkflowWorkflowPriority.
        /// </summary>
        private TrimProperty<Priority> _workflowPriority;
        /// <summary>
        /// Gets or sets the Workflow Workflow Priority
        /// </summary>
        [DataMember(Name = "WorkflowWorkflowPriority")]
        [ApiAllowableValues("WorkflowWorkflowPriority", typeof(Priority))]
        [ApiMember(Name = "WorkflowWorkflowPriority", IsRequired = false, DataType = "string")]
        public TrimProperty<Priority> WorkflowPriority
        {
            get
            {
                _workflowPriority = setPropertyValue(_workflowPriority, PropertyIds.WorkflowWorkflowPriority);
                return _workflowPriority;
            }
            set { _workflowPriority = value; }
        }


    }
}
