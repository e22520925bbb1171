using ServiceStack;
using System;
using System.Runtime.Serialization;

#if !NET45
using ServiceStack.ServiceHost;
#endif

namespace IXVEVO.GARROLOR.ServiceModel
{
#if NET45

    /// <summary>
    /// Record Actions define the steps in a business process. 
    /// </summary>
    [ApiAttribute("Update a RecordAction object.", BodyParameter = GenerateBodyParameter.Always)]
    [Route("/RecordAction", "POST")]
    [DataContract]
    public class RecordAction : TrimMainObject, IReturn<RecordActionsResponse>, ITrimNotes
    {
        #region Actions

        /// <summary>
        /// Complete a Record Action.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "CompleteRecordAction", DataType = "object", IsRequired = false, Verb = "POST", Description = "Complete the record Action")]
        [MainActionRoute]
        public CompleteRecordAction CompleteRecordAction { get; set; }

        /// <summary>
        /// Uncomplete a Record Action.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "UncompleteRecordAction", DataType = "object", IsRequired = false, Verb = "POST", Description = "Uncomplete the record Action")]
        [MainActionRoute]
        public UncompleteRecordAction UncompleteRecordAction { get; set; }

        /// <summary>
        /// Reassign a Record Action.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "ReassignRecordAction", DataType = "object", IsRequired = false, Verb = "POST", Description = "Reassign the record Action")]
        [MainActionRoute]
        public ReassignRecordAction ReassignRecordAction { get; set; }

        /// <summary>
        /// Set Cost of a Record Action
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "SetRecordActionCost", DataType = "object", IsRequired = false, Verb = "POST", Description = "Set the cost of a record Action")]
        [MainActionRoute]
        public SetRecordActionCost SetRecordActionCost { get; set; }

        #endregion

        #region Internals
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordAction;
        }

        #endregion

        #region Properties
        private TrimStringProperty _actionName;
        /// <summary>
        /// The Name of the Record Action
        /// </summary>
        [DataMember(Name = "RecordActionActionName")]
        [ApiMember(Name = "RecordActionActionName", DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty ActionName
        {
            get
            {
                _actionName = setPropertyValue(_actionName, PropertyIds.RecordActionActionName);
                return _actionName;
            }
            set
            {
                _actionName = value;
            }
        }

        private TrimProperty<int> _actualDays;
        [DataMember(Name = "RecordActionActualDays")]
        [ApiMember(Name = "RecordActionActualDays", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> ActualDays
        {
            get
            {
                _actualDays = setPropertyValue(_actualDays, PropertyIds.RecordActionActualDays);
                return _actualDays;
            }
            set
            {
                _actualDays = value;
            }
        }

        private TrimStringProperty _actualDuration;
        [DataMember(Name = "RecordActionActualDuration")]
        [ApiMember(Name = "RecordActionActualDuration", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ActualDuration
        {
            get
            {
                _actualDuration = setPropertyValue(_actualDuration, PropertyIds.RecordActionActualDuration);
                return _actualDuration;
            }
            set
            {
                _actualDuration = value;
            }
        }

        private TrimProperty<int> _actualHours;
        [DataMember(Name = "RecordActionActualHours")]
        [ApiMember(Name = "RecordActionActualHours", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> ActualHours
        {
            get
            {
                _actualHours = setPropertyValue(_actualHours, PropertyIds.RecordActionActualHours);
                return _actualHours;
            }
            set
            {
                _actualHours = value;
            }
        }

        private TrimProperty<int> _actualMinutes;
        [DataMember(Name = "RecordActionActualMinutes")]
        [ApiMember(Name = "RecordActionActualMinutes", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> ActualMinutes
        {
            get
            {
                _actualMinutes = setPropertyValue(_actualMinutes, PropertyIds.RecordActionActualMinutes);
                return _actualMinutes;
            }
            set
            {
                _actualMinutes = value;
            }
        }

        private LocationRef _assignedBy;
        [DataMember(Name = "RecordActionAssignedBy")]
        [ApiMember(Name = "RecordActionAssignedBy", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef AssignedBy
        {
            get
            {
                _assignedBy = setPropertyValue(_assignedBy, PropertyIds.RecordActionAssignedBy);
                return _assignedBy;
            }
            set
            {
                _assignedBy = value;
            }
        }

        private TrimDateTime _attachDate;
        [DataMember(Name = "RecordActionAttachDate")]
        [ApiMember(Name = "RecordActionAttachDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime AttachDate
        {
            get
            {
                _attachDate = setPropertyValue(_attachDate, PropertyIds.RecordActionAttachDate);
                return _attachDate;
            }
            set
            {
                _attachDate = value;
            }
        }

        private TrimStringProperty _barcode;
        [DataMember(Name = "RecordActionBarcode")]
        [ApiMember(Name = "RecordActionBarcode", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Barcode
        {
            get
            {
                _barcode = setPropertyValue(_barcode, PropertyIds.RecordActionBarcode);
                return _barcode;
            }
            set
            {
                _barcode = value;
            }
        }

        private LocationRef _completedBy;
        [DataMember(Name = "RecordActionCompletedBy")]
        [ApiMember(Name = "RecordActionCompletedBy", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef CompletedBy
        {
            get
            {
                _completedBy = setPropertyValue(_completedBy, PropertyIds.RecordActionCompletedBy);
                return _completedBy;
            }
            set
            {
                _completedBy = value;
            }
        }

        private TrimProperty<bool> _completedOnTime;
        [DataMember(Name = "RecordActionCompletedOnTime")]
        [ApiMember(Name = "RecordActionCompletedOnTime", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> CompletedOnTime
        {
            get
            {
                _completedOnTime = setPropertyValue(_completedOnTime, PropertyIds.RecordActionCompletedOnTime);
                return _completedOnTime;
            }
            set
            {
                _completedOnTime = value;
            }
        }

        private TrimProperty<decimal> _cost;
        [DataMember(Name = "RecordActionCost")]
        [ApiMember(Name = "RecordActionCost", DataType = "number", IsRequired = false, Verb = "GET")]
        public TrimProperty<decimal> Cost
        {
            get
            {
                _cost = setPropertyValue(_cost, PropertyIds.RecordActionCost);
                return _cost;
            }
            set
            {
                _cost = value;
            }
        }

        private TrimProperty<int> _days;
        [DataMember(Name = "RecordActionDays")]
        [ApiMember(Name = "RecordActionDays", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> Days
        {
            get
            {
                _days = setPropertyValue(_days, PropertyIds.RecordActionDays);
                return _days;
            }
            set
            {
                _days = value;
            }
        }

        private TrimProperty<bool> _done;
        [DataMember(Name = "RecordActionDone")]
        [ApiMember(Name = "RecordActionDone", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> Done
        {
            get
            {
                _done = setPropertyValue(_done, PropertyIds.RecordActionDone);
                return _done;
            }
            set
            {
                _done = value;
            }
        }

        private TrimDateTime _dueDate;
        [DataMember(Name = "RecordActionDueDate")]
        [ApiMember(Name = "RecordActionDueDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DueDate
        {
            get
            {
                _dueDate = setPropertyValue(_dueDate, PropertyIds.RecordActionDueDate);
                return _dueDate;
            }
            set
            {
                _dueDate = value;
            }
        }

        private TrimStringProperty _duration;
        [DataMember(Name = "RecordActionDuration")]
        [ApiMember(Name = "RecordActionDuration", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Duration
        {
            get
            {
                _duration = setPropertyValue(_duration, PropertyIds.RecordActionDuration);
                return _duration;
            }
            set
            {
                _duration = value;
            }
        }

        private TrimDateTime _endDate;
        [DataMember(Name = "RecordActionEndDate")]
        [ApiMember(Name = "RecordActionEndDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime EndDate
        {
            get
            {
                _endDate = setPropertyValue(_endDate, PropertyIds.RecordActionEndDate);
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }

        private TrimProperty<int> _hours;
        [DataMember(Name = "RecordActionHours")]
        [ApiMember(Name = "RecordActionHours", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> Hours
        {
            get
            {
                _hours = setPropertyValue(_hours, PropertyIds.RecordActionHours);
                return _hours;
            }
            set
            {
                _hours = value;
            }
        }

        private TrimStringProperty _instructions;
        [DataMember(Name = "RecordActionInstructions")]
        [ApiMember(Name = "RecordActionInstructions", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Instructions
        {
            get
            {
                _instructions = setPropertyValue(_instructions, PropertyIds.RecordActionInstructions);
                return _instructions;
            }
            set
            {
                _instructions = value;
            }
        }

        private TrimProperty<bool> _isReadyToStart;
        [DataMember(Name = "RecordActionIsReadyToStart")]
        [ApiMember(Name = "RecordActionIsReadyToStart", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsReadyToStart
        {
            get
            {
                _isReadyToStart = setPropertyValue(_isReadyToStart, PropertyIds.RecordActionIsReadyToStart);
                return _isReadyToStart;
            }
            set
            {
                _isReadyToStart = value;
            }
        }

        private TrimProperty<bool> _lockDates;
        [DataMember(Name = "RecordActionLockDates")]
        [ApiMember(Name = "RecordActionLockDates", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> LockDates
        {
            get
            {
                _lockDates = setPropertyValue(_lockDates, PropertyIds.RecordActionLockDates);
                return _lockDates;
            }
            set
            {
                _lockDates = value;
            }
        }

        private TrimProperty<int> _minutes;
        [DataMember(Name = "RecordActionMinutes")]
        [ApiMember(Name = "RecordActionMinutes", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> Minutes
        {
            get
            {
                _minutes = setPropertyValue(_minutes, PropertyIds.RecordActionMinutes);
                return _minutes;
            }
            set
            {
                _minutes = value;
            }
        }

        /// <summary>
        /// Actions that can be performed when updating Notes. Defaults to Overwrite if not set.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }


        private TrimStringProperty _notes;
        [DataMember(Name = "RecordActionNotes")]
        [ApiMember(Name = "RecordActionNotes", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.RecordActionNotes);
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        private TrimProperty<bool> _overdue;
        [DataMember(Name = "RecordActionOverdue")]
        [ApiMember(Name = "RecordActionOverdue", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> Overdue
        {
            get
            {
                _overdue = setPropertyValue(_overdue, PropertyIds.RecordActionOverdue);
                return _overdue;
            }
            set
            {
                _overdue = value;
            }
        }

        private RecordActionRef _parentRecordAction;
        [DataMember(Name = "RecordActionParentRecordAction")]
        [ApiMember(Name = "RecordActionParentRecordAction", DataType = "object", IsRequired = false, Verb = "GET")]
        public RecordActionRef ParentRecordAction
        {
            get
            {
                _parentRecordAction = setPropertyValue(_parentRecordAction, PropertyIds.RecordActionParentRecordAction);
                return _parentRecordAction;
            }
            set
            {
                _parentRecordAction = value;
            }
        }

        private TrimProperty<int> _percentComplete;
        [DataMember(Name = "RecordActionPercentComplete")]
        [ApiMember(Name = "RecordActionPercentComplete", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> PercentComplete
        {
            get
            {
                _percentComplete = setPropertyValue(_percentComplete, PropertyIds.RecordActionPercentComplete);
                return _percentComplete;
            }
            set
            {
                _percentComplete = value;
            }
        }

        private TrimProperty<bool> _procedure;
        [DataMember(Name = "RecordActionProcedure")]
        [ApiMember(Name = "RecordActionProcedure", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> Procedure
        {
            get
            {
                _procedure = setPropertyValue(_procedure, PropertyIds.RecordActionProcedure);
                return _procedure;
            }
            set
            {
                _procedure = value;
            }
        }

        private RecordRef _record;
        [DataMember(Name = "RecordActionRecord")]
        [ApiMember(Name = "RecordActionRecord", DataType = "object", IsRequired = false, Verb = "GET")]
        public RecordRef Record
        {
            get
            {
                _record = setPropertyValue(_record, PropertyIds.RecordActionRecord);
                return _record;
            }
            set
            {
                _record = value;
            }
        }

        private LocationRef _responsibility;
        [DataMember(Name = "RecordActionResponsibility")]
        [ApiMember(Name = "RecordActionResponsibility", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef Responsibility
        {
            get
            {
                _responsibility = setPropertyValue(_responsibility, PropertyIds.RecordActionResponsibility);
                return _responsibility;
            }
            set
            {
                _responsibility = value;
            }
        }

        private TrimDateTime _startDate;
        [DataMember(Name = "RecordActionStartDate")]
        [ApiMember(Name = "RecordActionStartDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime StartDate
        {
            get
            {
                _startDate = setPropertyValue(_startDate, PropertyIds.RecordActionStartDate);
                return _startDate;
            }
            set
            {
                _startDate = value;
            }
        }

        private TrimStringProperty _status;
        [DataMember(Name = "RecordActionStatus")]
        [ApiMember(Name = "RecordActionStatus", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Status
        {
            get
            {
                _status = setPropertyValue(_status, PropertyIds.RecordActionStatus);
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        private TrimDateTime _suspendUntil;
        [DataMember(Name = "RecordActionSuspendUntil")]
        [ApiMember(Name = "RecordActionSuspendUntil", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime SuspendUntil
        {
            get
            {
                _suspendUntil = setPropertyValue(_suspendUntil, PropertyIds.RecordActionSuspendUntil);
                return _suspendUntil;
            }
            set
            {
                _suspendUntil = value;
            }
        }

        private TrimProperty<bool> _viewable;
        [DataMember(Name = "RecordActionViewable")]
        [ApiMember(Name = "RecordActionViewable", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> Viewable
        {
            get
            {
                _viewable = setPropertyValue(_viewable, PropertyIds.RecordActionViewable);
                return _viewable;
            }
            set
            {
                _viewable = value;
            }
        }

        #endregion
    }
#else
	[Route("/RecordAction","POST"), DataContract]
	public class RecordAction : TrimMainObject, IReturn<RecordActionsResponse>, ITrimNotes
	{
        #region Actions
        [DataMember, MainObjectActionProperty, MainActionRoute]
        public CompleteRecordAction CompleteRecordAction { get; set; }

        [DataMember, MainObjectActionProperty, MainActionRoute]
        public UncompleteRecordAction UncompleteRecordAction { get; set; }

        [DataMember, MainObjectActionProperty, MainActionRoute]
        public ReassignRecordAction ReassignRecordAction { get; set; }

        [DataMember, MainObjectActionProperty, MainActionRoute]
        public SetRecordActionCost SetRecordActionCost { get; set; }

        #endregion
        #region Properties

        [DataMember(Name = "RecordActionActionName")]
        public TrimStringProperty ActionName { get; set; }

        [DataMember(Name = "RecordActionActualDays")]
        public TrimProperty<int> ActualDays { get; set; }

        [DataMember(Name = "RecordActionActualDuration")]
        public TrimStringProperty ActualDuration { get; set; }

        [DataMember(Name = "RecordActionActualHours")]
        public TrimProperty<int> ActualHours { get; set; }

        [DataMember(Name = "RecordActionActualMinutes")]
        public TrimProperty<int> ActualMinutes { get; set; }

        [DataMember(Name = "RecordActionAssignedBy")]
        public LocationRef AssignedBy { get; set; }

        [DataMember(Name = "RecordActionAttachDate")]
        public TrimDateTime AttachDate { get; set; }

        [DataMember(Name = "RecordActionBarcode")]
        public TrimStringProperty Barcode { get; set; }

        [DataMember(Name = "RecordActionCompletedBy")]
        public LocationRef CompletedBy { get; set; }

        [DataMember(Name = "RecordActionCompletedOnTime")]
        public TrimProperty<bool> CompletedOnTime { get; set; }

        [DataMember(Name = "RecordActionCost")]
        public TrimProperty<decimal> Cost { get; set; }

        [DataMember(Name = "RecordActionDays")]
        public TrimProperty<int> Days { get; set; }

        [DataMember(Name = "RecordActionDone")]
        public TrimProperty<bool> Done { get; set; }

        [DataMember(Name = "RecordActionDueDate")]
        public TrimDateTime DueDate { get; set; }

        [DataMember(Name = "RecordActionDuration")]
        public TrimStringProperty Duration { get; set; }

        [DataMember(Name = "RecordActionEndDate")]
        public TrimDateTime EndDate { get; set; }

        [DataMember(Name = "RecordActionHours")]
        public TrimProperty<int> Hours { get; set; }

        [DataMember(Name = "RecordActionInstructions")]
        public TrimStringProperty Instructions { get; set; }

        [DataMember(Name = "RecordActionIsReadyToStart")]
        public TrimProperty<bool> IsReadyToStart { get; set; }

        [DataMember(Name = "RecordActionLockDates")]
        public TrimProperty<bool> LockDates { get; set; }

        [DataMember(Name = "RecordActionMinutes")]
        public TrimProperty<int> Minutes { get; set; }

        /// <summary>
        /// Actions that can be performed when updating Notes. Defaults to Overwrite if not set.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        [DataMember(Name = "RecordActionNotes")]
        public TrimStringProperty Notes { get; set; }

        [DataMember(Name = "RecordActionOverdue")]
        public TrimProperty<bool> Overdue { get; set; }

        [DataMember(Name = "RecordActionParentRecordAction")]
        public RecordActionRef ParentRecordAction { get; set; }

        [DataMember(Name = "RecordActionPercentComplete")]
        public TrimProperty<int> PercentComplete { get; set; }

        [DataMember(Name = "RecordActionProcedure")]
        public TrimProperty<bool> Procedure { get; set; }

        [DataMember(Name = "RecordActionRecord")]
        public RecordRef Record { get; set; }

        [DataMember(Name = "RecordActionResponsibility")]
        public LocationRef Responsibility { get; set; }

        [DataMember(Name = "RecordActionStartDate")]
        public TrimDateTime StartDate { get; set; }

        [DataMember(Name = "RecordActionStatus")]
        public TrimStringProperty Status { get; set; }

        [DataMember(Name = "RecordActionSuspendUntil")]
        public TrimDateTime SuspendUntil { get; set; }

        [DataMember(Name = "RecordActionViewable")]
        public TrimProperty<bool> Viewable { get; set; }

        #endregion
        #region Internals

        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordAction;
        }

        #endregion
    }
#endif
}
