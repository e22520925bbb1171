/*
 * Describes a scheduled task as a ServiceStack request body posted to /ScheduledTask. Through
 * IReturn it declares ScheduledTaskListResponse as its reply type, so typed clients can
 * deserialize the answer without naming that type. It reports BaseObjectTypes.ScheduledTask to the
 * TrimMainObject base, and most members use the same pattern: each read passes the backing field
 * and a key to setPropertyValue and stores the result, while the setter only assigns. Two members
 * break the pattern: ChildHistorys is keyed by a string rather than a PropertyIds value, and
 * NotesUpdateType is a plain auto-property.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel {
    [Route("/ScheduledTask", Verbs="POST")]
    [Api("Update a ScheduledTask object.", BodyParameter=0)]
    [DataContract]
    public class ScheduledTask : TrimMainObject, IReturn<ScheduledTaskListResponse>, ITrimNotes {
        protected override BaseObjectTypes getTrimType() {
            return BaseObjectTypes.ScheduledTask;
        }

        #region DataMembers
        /// <summary>
        /// ChildHistorys has a DataMember but no ApiMember. It serializes under its own name but is
        /// absent from the generated parameter list.
        /// </summary>
        private List<ScheduledTaskHistory> _childHistorys;
        [DataMember(Name="ChildHistorys")]
        public List<ScheduledTaskHistory> ChildHistorys 
        { 
            get
            {
                // The key here is the literal "ChildHistorys", which matches the DataMember name,
                // instead of a PropertyIds value; overload resolution picks the setPropertyValue
                // that takes a string.
                _childHistorys = setPropertyValue(_childHistorys, "ChildHistorys");
                return _childHistorys;
            }
            set { _childHistorys = value;} 
        }

        /// <summary>
        /// Assignee, AttachedToObjectType and AttachedToObjectUri are the three members marked
        /// IsRequired = true in the API description. No code in this class checks that they are
        /// set.
        /// </summary>
        private LocationRef _assignee;
        [DataMember(Name = "ScheduledTaskAssignee")]
        [ApiMember(Name = "ScheduledTaskAssignee", DataType = "object", IsRequired = true)]
        public LocationRef Assignee 
        { 
            get
            {
                _assignee = setPropertyValue(_assignee, PropertyIds.ScheduledTaskAssignee);
                return _assignee;
            }
            set { _assignee = value;} 
        }

        private TrimDateTime _attachDate;
        [DataMember(Name = "ScheduledTaskAttachDate")]
        [ApiMember(Name = "ScheduledTaskAttachDate", DataType = "object", IsRequired = false)]
        public TrimDateTime AttachDate 
        { 
            get
            {
                _attachDate = setPropertyValue(_attachDate, PropertyIds.ScheduledTaskAttachDate);
                return _attachDate;
            }
            set { _attachDate = value;} 
        }

        private TrimStringProperty _attachedToObject;
        [DataMember(Name = "ScheduledTaskAttachedToObject")]
        [ApiMember(Name = "ScheduledTaskAttachedToObject", DataType = "string", IsRequired = false, Verb="GET")]	
        public TrimStringProperty AttachedToObject 
        { 
            get
            {
                // Unlike the other string members, this call has no type argument, but inference
                // from the TrimStringProperty field produces the same call.
                _attachedToObject = setPropertyValue(_attachedToObject, PropertyIds.ScheduledTaskAttachedToObject);
                return _attachedToObject;
            }
            set { _attachedToObject = value;} 
        }

        /// <summary>
        /// The attached object's type is documented as a string, with allowable values taken from
        /// BaseObjectTypes, the same enum that getTrimType returns a member of.
        /// </summary>
        private TrimProperty<BaseObjectTypes> _attachedToObjectType;
        [DataMember(Name = "ScheduledTaskAttachedToObjectType")]
        [ApiAllowableValues("ScheduledTaskAttachedToObjectType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "ScheduledTaskAttachedToObjectType", DataType = "string", IsRequired = true)]
        public TrimProperty<BaseObjectTypes> AttachedToObjectType 
        { 
            get
            {
                _attachedToObjectType = setPropertyValue<TrimProperty<BaseObjectTypes>>(_attachedToObjectType, PropertyIds.ScheduledTaskAttachedToObjectType);
                return _attachedToObjectType;
            }
            set { _attachedToObjectType = value;} 
        }

        /// <summary>
        /// The URI is a TrimProperty&lt;long&gt; documented as "integer". Values beyond the 32-bit
        /// range still fit the field.
        /// </summary>
        private TrimProperty<long> _attachedToObjectUri;
        [DataMember(Name = "ScheduledTaskAttachedToObjectUri")]
        [ApiMember(Name = "ScheduledTaskAttachedToObjectUri", DataType = "integer", IsRequired = true)]
        public TrimProperty<long> AttachedToObjectUri 
        { 
            get
            {
                _attachedToObjectUri = setPropertyValue<TrimProperty<long>>(_attachedToObjectUri, PropertyIds.ScheduledTaskAttachedToObjectUri);
                return _attachedToObjectUri;
            }
            set { _attachedToObjectUri = value;} 
        }

        private TrimDateTime _completionDate;
        [DataMember(Name = "ScheduledTaskCompletionDate")]
        [ApiMember(Name = "ScheduledTaskCompletionDate", DataType = "object", IsRequired = false)]
        public TrimDateTime CompletionDate 
        { 
            get
            {
                _completionDate = setPropertyValue(_completionDate, PropertyIds.ScheduledTaskCompletionDate);
                return _completionDate;
            }
            set { _completionDate = value;} 
        }

        private TrimStringProperty _description;
        [DataMember(Name = "ScheduledTaskDescription")]
        [ApiMember(Name = "ScheduledTaskDescription", DataType = "string", IsRequired = false, Verb="GET")]	
        public TrimStringProperty Description 
        { 
            get
            {
                _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.ScheduledTaskDescription);
                return _description;
            }
            set { _description = value;} 
        }

        /// <summary>
        /// IntervalSize is an int and IntervalType a DateInterval enum. They are stored as separate
        /// members, and nothing in this class combines them into a date.
        /// </summary>
        private TrimProperty<int> _intervalSize;
        [DataMember(Name = "ScheduledTaskIntervalSize")]
        [ApiMember(Name = "ScheduledTaskIntervalSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> IntervalSize 
        { 
            get
            {
                _intervalSize = setPropertyValue<TrimProperty<int>>(_intervalSize, PropertyIds.ScheduledTaskIntervalSize);
                return _intervalSize;
            }
            set { _intervalSize = value;} 
        }

        private TrimProperty<DateInterval> _intervalType;
        [DataMember(Name = "ScheduledTaskIntervalType")]
        [ApiAllowableValues("ScheduledTaskIntervalType", typeof(DateInterval))]
        [ApiMember(Name = "ScheduledTaskIntervalType", DataType = "string", IsRequired = false)]
        public TrimProperty<DateInterval> IntervalType 
        { 
            get
            {
                _intervalType = setPropertyValue<TrimProperty<DateInterval>>(_intervalType, PropertyIds.ScheduledTaskIntervalType);
                return _intervalType;
            }
            set { _intervalType = value;} 
        }

        /// <summary>
        /// IsComplete, LastActionedOn, NextDueDate and RepetitionsDone are listed only for GET, but
        /// their setters accept values from a POSTed body like any other member.
        /// </summary>
        private TrimProperty<bool> _isComplete;
        [DataMember(Name = "ScheduledTaskIsComplete")]
        [ApiMember(Name = "ScheduledTaskIsComplete", DataType = "boolean", IsRequired = false, Verb="GET")]
        public TrimProperty<bool> IsComplete 
        { 
            get
            {
                _isComplete = setPropertyValue<TrimProperty<bool>>(_isComplete, PropertyIds.ScheduledTaskIsComplete);
                return _isComplete;
            }
            set { _isComplete = value;} 
        }

        private TrimDateTime _lastActionedOn;
        [DataMember(Name = "ScheduledTaskLastActionedOn")]
        [ApiMember(Name = "ScheduledTaskLastActionedOn", DataType = "object", IsRequired = false, Verb="GET")]	
        public TrimDateTime LastActionedOn 
        { 
            get
            {
                _lastActionedOn = setPropertyValue(_lastActionedOn, PropertyIds.ScheduledTaskLastActionedOn);
                return _lastActionedOn;
            }
            set { _lastActionedOn = value;} 
        }

        private TrimDateTime _nextDueDate;
        [DataMember(Name = "ScheduledTaskNextDueDate")]
        [ApiMember(Name = "ScheduledTaskNextDueDate", DataType = "object", IsRequired = false, Verb="GET")]	
        public TrimDateTime NextDueDate 
        { 
            get
            {
                _nextDueDate = setPropertyValue(_nextDueDate, PropertyIds.ScheduledTaskNextDueDate);
                return _nextDueDate;
            }
            set { _nextDueDate = value;} 
        }

        private TrimStringProperty _notes;
        [DataMember(Name = "ScheduledTaskNotes")]
        [ApiMember(Name = "ScheduledTaskNotes", DataType = "string", IsRequired = false, Verb="GET")]	
        public TrimStringProperty Notes 
        { 
            get
            {
                _notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.ScheduledTaskNotes);
                return _notes;
            }
            set { _notes = value;} 
        }
        
        /// <summary>
        /// NotesUpdateType has no backing field and no setPropertyValue call. Unlike Notes above,
        /// reading it returns exactly what was last assigned, or the default when nothing was.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }
    
    
        /// <summary>
        /// Repetitions is documented for every verb, while RepetitionsDone below is GET-only; no
        /// code here compares the two.
        /// </summary>
        private TrimProperty<int> _repetitions;
        [DataMember(Name = "ScheduledTaskRepetitions")]
        [ApiMember(Name = "ScheduledTaskRepetitions", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Repetitions 
        { 
            get
            {
                _repetitions = setPropertyValue<TrimProperty<int>>(_repetitions, PropertyIds.ScheduledTaskRepetitions);
                return _repetitions;
            }
            set { _repetitions = value;} 
        }

        private TrimProperty<int> _repetitionsDone;
        [DataMember(Name = "ScheduledTaskRepetitionsDone")]
        [ApiMember(Name = "ScheduledTaskRepetitionsDone", DataType = "integer", IsRequired = false, Verb="GET")]	
        public TrimProperty<int> RepetitionsDone 
        { 
            get
            {
                _repetitionsDone = setPropertyValue<TrimProperty<int>>(_repetitionsDone, PropertyIds.ScheduledTaskRepetitionsDone);
                return _repetitionsDone;
            }
            set { _repetitionsDone = value;} 
        }

        private TrimStringProperty _scheduleDescription;
        [DataMember(Name = "ScheduledTaskScheduleDescription")]
        [ApiMember(Name = "ScheduledTaskScheduleDescription", DataType = "string", IsRequired = false, Verb="GET")]	
        public TrimStringProperty ScheduleDescription 
        { 
            get
            {
                _scheduleDescription = setPropertyValue<TrimStringProperty>(_scheduleDescription, PropertyIds.ScheduledTaskScheduleDescription);
                return _scheduleDescription;
            }
            set { _scheduleDescription = value;} 
        }

        private TrimDateTime _startDate;
        [DataMember(Name = "ScheduledTaskStartDate")]
        [ApiMember(Name = "ScheduledTaskStartDate", DataType = "object", IsRequired = false)]
        public TrimDateTime StartDate 
        { 
            get
            {
                _startDate = setPropertyValue(_startDate, PropertyIds.ScheduledTaskStartDate);
                return _startDate;
            }
            set { _startDate = value;} 
        }

        /// <summary>
        /// Status takes its allowable values from TaskStatus and is listed only for GET.
        /// </summary>
        private TrimProperty<TaskStatus> _status;
        [DataMember(Name = "ScheduledTaskStatus")]
        [ApiAllowableValues("ScheduledTaskStatus", typeof(TaskStatus))]
        [ApiMember(Name = "ScheduledTaskStatus", DataType = "string", IsRequired = false, Verb="GET")]	
        public TrimProperty<TaskStatus> Status 
        { 
            get
            {
                _status = setPropertyValue<TrimProperty<TaskStatus>>(_status, PropertyIds.ScheduledTaskStatus);
                return _status;
            }
            set { _status = value;} 
        }

        #endregion
    }
}
