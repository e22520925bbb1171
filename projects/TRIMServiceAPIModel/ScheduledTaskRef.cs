/*
 * Models a scheduled task reference for the service API as a main object reference. Each property
 * wraps one task attribute and is serialized under a "ScheduledTask"-prefixed DataMember name.
 * Every getter routes its backing field and a PropertyIds key through the inherited
 * setPropertyValue and keeps the result before returning it, while setters just assign the field.
 * Members marked Verb = "GET" are documented only for reads. The two attachment members are the
 * only ones ApiMember marks as required.
 */
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class ScheduledTaskRef : TrimMainObjectRef
    {
        /// <summary>
        /// Reports BaseObjectTypes.ScheduledTask. Unlike ScheduleTriggerRef, this class derives
        /// from TrimMainObjectRef rather than TrimChildObject.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ScheduledTask;
        }

        #region Properties

        private TrimDateTime _attachDate;        
        [DataMember(Name = "ScheduledTaskAttachDate")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskAttachDate", IsRequired = false, DataType = "object")]
        public TrimDateTime AttachDate 
        {
            get {  
                // The field is overwritten with whatever setPropertyValue returns for
                // ScheduledTaskAttachDate, so reads and serialization both see that result.
                _attachDate = setPropertyValue(_attachDate, PropertyIds.ScheduledTaskAttachDate);
                return _attachDate; 
            }
            set { _attachDate = value; }
        }

        private TrimStringProperty _attachedToObject;        
        [DataMember(Name = "ScheduledTaskAttachedToObject")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskAttachedToObject", IsRequired = false, DataType = "string", Verb = "GET")]
        public TrimStringProperty AttachedToObject 
        {
            get {  
                _attachedToObject = setPropertyValue(_attachedToObject, PropertyIds.ScheduledTaskAttachedToObject);
                return _attachedToObject; 
            }
            set { _attachedToObject = value; }
        }

        private TrimProperty<BaseObjectTypes> _attachedToObjectType;        
        [DataMember(Name = "ScheduledTaskAttachedToObjectType")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskAttachedToObjectType", IsRequired = true, DataType = "string")]
        [ServiceStack.ApiAllowableValues("ScheduledTaskAttachedToObjectType", typeof(BaseObjectTypes))]
        public TrimProperty<BaseObjectTypes> AttachedToObjectType 
        {
            get {  
                _attachedToObjectType = setPropertyValue(_attachedToObjectType, PropertyIds.ScheduledTaskAttachedToObjectType);
                return _attachedToObjectType; 
            }
            set { _attachedToObjectType = value; }
        }

        /// <summary>
        /// A long wrapper, documented as "integer". Nothing here checks that it is paired with a
        /// matching AttachedToObjectType.
        /// </summary>
        private TrimProperty<long> _attachedToObjectUri;        
        [DataMember(Name = "ScheduledTaskAttachedToObjectUri")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskAttachedToObjectUri", IsRequired = true, DataType = "integer")]
        public TrimProperty<long> AttachedToObjectUri 
        {
            get {  
                _attachedToObjectUri = setPropertyValue(_attachedToObjectUri, PropertyIds.ScheduledTaskAttachedToObjectUri);
                return _attachedToObjectUri; 
            }
            set { _attachedToObjectUri = value; }
        }

        private TrimDateTime _completionDate;        
        [DataMember(Name = "ScheduledTaskCompletionDate")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskCompletionDate", IsRequired = false, DataType = "object")]
        public TrimDateTime CompletionDate 
        {
            get {  
                // Completion date read through setPropertyValue with ScheduledTaskCompletionDate.
                // It is not derived from IsComplete in this class.
                _completionDate = setPropertyValue(_completionDate, PropertyIds.ScheduledTaskCompletionDate);
                return _completionDate; 
            }
            set { _completionDate = value; }
        }

        private TrimStringProperty _description;        
        [DataMember(Name = "ScheduledTaskDescription")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskDescription", IsRequired = false, DataType = "string", Verb = "GET")]
        public TrimStringProperty Description 
        {
            get {  
                // Documented for GET only; the public setter still lets C# code assign a
                // description.
                _description = setPropertyValue(_description, PropertyIds.ScheduledTaskDescription);
                return _description; 
            }
            set { _description = value; }
        }


        /// <summary>
        /// IntervalSize and IntervalType are stored and read independently. No code here combines
        /// the size with the DateInterval unit or rejects zero or negative sizes.
        /// </summary>
        private TrimProperty<int> _intervalSize;        
        [DataMember(Name = "ScheduledTaskIntervalSize")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskIntervalSize", IsRequired = false, DataType = "integer")]
        public TrimProperty<int> IntervalSize 
        {
            get {  
                _intervalSize = setPropertyValue(_intervalSize, PropertyIds.ScheduledTaskIntervalSize);
                return _intervalSize; 
            }
            set { _intervalSize = value; }
        }

        private TrimProperty<DateInterval> _intervalType;        
        [DataMember(Name = "ScheduledTaskIntervalType")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskIntervalType", IsRequired = false, DataType = "string")]
        [ServiceStack.ApiAllowableValues("ScheduledTaskIntervalType", typeof(DateInterval))]
        public TrimProperty<DateInterval> IntervalType 
        {
            get {  
                _intervalType = setPropertyValue(_intervalType, PropertyIds.ScheduledTaskIntervalType);
                return _intervalType; 
            }
            set { _intervalType = value; }
        }

        private TrimProperty<bool> _isComplete;        
        [DataMember(Name = "ScheduledTaskIsComplete")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskIsComplete", IsRequired = false, DataType = "boolean", Verb = "GET")]
        public TrimProperty<bool> IsComplete 
        {
            get {  
                _isComplete = setPropertyValue(_isComplete, PropertyIds.ScheduledTaskIsComplete);
                return _isComplete; 
            }
            set { _isComplete = value; }
        }

        private TrimDateTime _lastActionedOn;        
        [DataMember(Name = "ScheduledTaskLastActionedOn")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskLastActionedOn", IsRequired = false, DataType = "object", Verb = "GET")]
        public TrimDateTime LastActionedOn 
        {
            get {  
                _lastActionedOn = setPropertyValue(_lastActionedOn, PropertyIds.ScheduledTaskLastActionedOn);
                return _lastActionedOn; 
            }
            set { _lastActionedOn = value; }
        }

        private TrimDateTime _nextDueDate;        
        [DataMember(Name = "ScheduledTaskNextDueDate")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskNextDueDate", IsRequired = false, DataType = "object", Verb = "GET")]
        public TrimDateTime NextDueDate 
        {
            get {  
                _nextDueDate = setPropertyValue(_nextDueDate, PropertyIds.ScheduledTaskNextDueDate);
                return _nextDueDate; 
            }
            set { _nextDueDate = value; }
        }

        private TrimStringProperty _notes;        
        [DataMember(Name = "ScheduledTaskNotes")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskNotes", IsRequired = false, DataType = "string", Verb = "GET")]
        public TrimStringProperty Notes 
        {
            get {  
                // Notes uses the same read-through pattern and is documented for GET only.
                _notes = setPropertyValue(_notes, PropertyIds.ScheduledTaskNotes);
                return _notes; 
            }
            set { _notes = value; }
        }

        /// <summary>
        /// Repetitions and RepetitionsDone are independent int wrappers. This class does not keep
        /// RepetitionsDone at or below Repetitions.
        /// </summary>
        private TrimProperty<int> _repetitions;        
        [DataMember(Name = "ScheduledTaskRepetitions")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskRepetitions", IsRequired = false, DataType = "integer")]
        public TrimProperty<int> Repetitions 
        {
            get {  
                _repetitions = setPropertyValue(_repetitions, PropertyIds.ScheduledTaskRepetitions);
                return _repetitions; 
            }
            set { _repetitions = value; }
        }

        private TrimProperty<int> _repetitionsDone;        
        [DataMember(Name = "ScheduledTaskRepetitionsDone")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskRepetitionsDone", IsRequired = false, DataType = "integer", Verb = "GET")]
        public TrimProperty<int> RepetitionsDone 
        {
            get {  
                _repetitionsDone = setPropertyValue(_repetitionsDone, PropertyIds.ScheduledTaskRepetitionsDone);
                return _repetitionsDone; 
            }
            set { _repetitionsDone = value; }
        }

        private TrimStringProperty _scheduleDescription;        
        [DataMember(Name = "ScheduledTaskScheduleDescription")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskScheduleDescription", IsRequired = false, DataType = "string", Verb = "GET")]
        public TrimStringProperty ScheduleDescription 
        {
            get {  
                _scheduleDescription = setPropertyValue(_scheduleDescription, PropertyIds.ScheduledTaskScheduleDescription);
                return _scheduleDescription; 
            }
            set { _scheduleDescription = value; }
        }

        private TrimDateTime _startDate;        
        [DataMember(Name = "ScheduledTaskStartDate")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskStartDate", IsRequired = false, DataType = "object")]
        public TrimDateTime StartDate 
        {
            get {  
                _startDate = setPropertyValue(_startDate, PropertyIds.ScheduledTaskStartDate);
                return _startDate; 
            }
            set { _startDate = value; }
        }

        private TrimProperty<TaskStatus> _status;        
        [DataMember(Name = "ScheduledTaskStatus")]
        [ServiceStack.ApiMember(Name = "ScheduledTaskStatus", IsRequired = false, DataType = "string", Verb = "GET")]
        [ServiceStack.ApiAllowableValues("ScheduledTaskStatus", typeof(TaskStatus))]
        public TrimProperty<TaskStatus> Status 
        {
            get {  
                _status = setPropertyValue(_status, PropertyIds.ScheduledTaskStatus);
                return _status; 
            }
            set { _status = value; }
        }
        #endregion
    }
}
