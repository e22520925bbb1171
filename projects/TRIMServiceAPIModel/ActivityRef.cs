/*
 * Defines the activity reference as a serializable data contract for a ServiceStack API. Each
 * value is a public property backed by a private field and tagged with a DataMember wire name, and
 * most also carry ApiMember metadata for the generated API description. Each getter passes its
 * current field value and a lookup key to the inherited setPropertyValue, then stores the returned
 * value back in the field before returning it, so reading a property can change the field. Setters
 * only store the given value and make no call. The object type is reported through an override of
 * the protected getTrimType.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;
using IXVEVO.GARROLOR.Service; 

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Under the data-contract model only members marked DataMember are serialized, and the Name
    /// given there is the key on the wire, not the C# property name.
    /// </summary>
    [DataContract]
    public class ActivityRef : TrimMainObjectRef
    {
        /// <summary>
        /// Returns the same Activity value from BaseObjectTypes for every instance. It is the only
        /// member here that marks this reference as an activity; none of the properties do.
        /// </summary>
        protected override BaseObjectTypes getTrimType() {return BaseObjectTypes.Activity;}

        /// <summary>
        /// Holds the value last stored by the setter or returned by setPropertyValue. It starts as
        /// null, the default for a reference-typed field, until one of those writes it.
        /// </summary>
        TrimAccessControlList _accessControlList;   
        /// <summary>
        /// Unlike most members below, this one and the next two have no ApiMember attribute, so
        /// they carry no per-parameter API metadata from this class.
        /// </summary>
        [DataMember(Name="AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            // The lookup key here is the string literal "AccessControlList" rather than a
            // PropertyIds member. A renamed key must be changed in this literal by hand.
            get { _accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList"); return _accessControlList; }
            set { _accessControlList = value; }
        }

        /// <summary>
        /// Holds the list of allowed access controls as a plain string array, with no wrapper type
        /// around it.
        /// </summary>
        string[] _allowedAccessControls;   
        [DataMember(Name="AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            // The key is again a string literal, and the result is assigned back before returning,
            // so two reads in a row return whatever the second call produced.
            get { _allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; }
            set { _allowedAccessControls = value; }
        }

        /// <summary>
        /// The string-property wrapper for the activity's own access control setting, distinct from
        /// the list above.
        /// </summary>
        TrimStringProperty _accessControl;   
        /// <summary>
        /// The wire name ActivityAccessControl differs from both the property name AccessControl
        /// and the key passed to setPropertyValue below. Renaming one of them leaves the other two
        /// unchanged.
        /// </summary>
        [DataMember(Name="ActivityAccessControl")]
        public TrimStringProperty AccessControl
        {
            // Uses the key "AccessControl", not the wire name ActivityAccessControl.
            get { _accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl"); return _accessControl; }
            set { _accessControl = value; }
        }

        
        /// <summary>
        /// From here on, each DataMember name, ApiMember name and PropertyIds member is the same
        /// identifier. For example, ActivityId uses ActivityActivityId in all three places, so a
        /// rename has to touch all three together.
        /// </summary>
        TrimProperty<int> _activityId;
        [DataMember(Name="ActivityActivityId")]
        [ApiMember(Name="ActivityActivityId", Verb = "GET", IsRequired = false,  DataType="integer")] 
        public TrimProperty<int> ActivityId
        {
            // Typical getter trace: if _activityId is null and the wire data set nothing,
            // setPropertyValue receives null and the ActivityActivityId key, and whatever it
            // returns, null or a wrapper, becomes the new field value and the result.
            get { _activityId = setPropertyValue<TrimProperty<int>>(_activityId,PropertyIds.ActivityActivityId); return _activityId; }
            set { _activityId = value; }
        }

        /// <summary>
        /// Wraps the Priority enum rather than a primitive.
        /// </summary>
        TrimProperty<Priority> _activityPriority;
        [DataMember(Name="ActivityActivityPriority")]
        [ApiMember(Name="ActivityActivityPriority", IsRequired = false,  DataType="string")] 
        [ApiAllowableValues("ActivityActivityPriority", typeof(Priority))] 
        public TrimProperty<Priority> ActivityPriority
        {
            get { _activityPriority = setPropertyValue<TrimProperty<Priority>>(_activityPriority,PropertyIds.ActivityActivityPriority); return _activityPriority; }
            set { _activityPriority = value; }
        }

        /// <summary>
        /// A decimal wrapper, described to API clients as DataType "number", the only mapping used
        /// for decimals here.
        /// </summary>
        TrimProperty<decimal> _actualCost;
        [DataMember(Name="ActivityActualCost")]
        [ApiMember(Name="ActivityActualCost", IsRequired = false,  DataType="number")] 
        public TrimProperty<decimal> ActualCost
        {
            get { _actualCost = setPropertyValue<TrimProperty<decimal>>(_actualCost,PropertyIds.ActivityActualCost); return _actualCost; }
            set { _actualCost = value; }
        }

        /// <summary>
        /// A long wrapper. The unit of the duration is not fixed by anything in this class.
        /// </summary>
        TrimProperty<long> _actualDuration;
        [DataMember(Name="ActivityActualDuration")]
        [ApiMember(Name="ActivityActualDuration", IsRequired = false,  DataType="integer")] 
        public TrimProperty<long> ActualDuration
        {
            get { _actualDuration = setPropertyValue<TrimProperty<long>>(_actualDuration,PropertyIds.ActivityActualDuration); return _actualDuration; }
            set { _actualDuration = value; }
        }

        /// <summary>
        /// No Verb is given, so this flag appears in the metadata for all verbs, like the other
        /// settable flags below.
        /// </summary>
        TrimProperty<bool> _autoComplete;
        [DataMember(Name="ActivityAutoComplete")]
        [ApiMember(Name="ActivityAutoComplete", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> AutoComplete
        {
            get { _autoComplete = setPropertyValue<TrimProperty<bool>>(_autoComplete,PropertyIds.ActivityAutoComplete); return _autoComplete; }
            set { _autoComplete = value; }
        }

        /// <summary>
        /// Documented for GET only, in the same way as the other status flags such as IsComplete
        /// and IsOverdue.
        /// </summary>
        TrimProperty<bool> _completedOnTime;
        [DataMember(Name="ActivityCompletedOnTime")]
        [ApiMember(Name="ActivityCompletedOnTime", Verb = "GET", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> CompletedOnTime
        {
            get { _completedOnTime = setPropertyValue<TrimProperty<bool>>(_completedOnTime,PropertyIds.ActivityCompletedOnTime); return _completedOnTime; }
            set { _completedOnTime = value; }
        }

        /// <summary>
        /// TrimDateTime values are described with DataType "object", because the metadata treats
        /// the wrapper as a structured value rather than a plain date string.
        /// </summary>
        TrimDateTime _dateAssigned;
        [DataMember(Name="ActivityDateAssigned")]
        [ApiMember(Name="ActivityDateAssigned", Verb = "GET", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateAssigned
        {
            get { _dateAssigned = setPropertyValue<TrimDateTime>(_dateAssigned,PropertyIds.ActivityDateAssigned); return _dateAssigned; }
            set { _dateAssigned = value; }
        }

        /// <summary>
        /// Another GET-only date, stored in its own field, so it is resolved independently of the
        /// other dates.
        /// </summary>
        TrimDateTime _dateAuthorized;
        [DataMember(Name="ActivityDateAuthorized")]
        [ApiMember(Name="ActivityDateAuthorized", Verb = "GET", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateAuthorized
        {
            get { _dateAuthorized = setPropertyValue<TrimDateTime>(_dateAuthorized,PropertyIds.ActivityDateAuthorized); return _dateAuthorized; }
            set { _dateAuthorized = value; }
        }

        /// <summary>
        /// No Verb here, so unlike DateAssigned and DateDue this date appears in the metadata for
        /// all verbs.
        /// </summary>
        TrimDateTime _dateCompleted;
        [DataMember(Name="ActivityDateCompleted")]
        [ApiMember(Name="ActivityDateCompleted", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateCompleted
        {
            get { _dateCompleted = setPropertyValue<TrimDateTime>(_dateCompleted,PropertyIds.ActivityDateCompleted); return _dateCompleted; }
            set { _dateCompleted = value; }
        }

        /// <summary>
        /// Follows the same getter pattern keyed by PropertyIds.ActivityDateDue. A null assigned
        /// through the setter is passed back into setPropertyValue on the next read.
        /// </summary>
        TrimDateTime _dateDue;
        [DataMember(Name="ActivityDateDue")]
        [ApiMember(Name="ActivityDateDue", Verb = "GET", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateDue
        {
            get { _dateDue = setPropertyValue<TrimDateTime>(_dateDue,PropertyIds.ActivityDateDue); return _dateDue; }
            set { _dateDue = value; }
        }

        /// <summary>
        /// Earliest and latest start are two separate fields and keys. Nothing in this class checks
        /// that one comes before the other.
        /// </summary>
        TrimDateTime _dateEarliestStart;
        [DataMember(Name="ActivityDateEarliestStart")]
        [ApiMember(Name="ActivityDateEarliestStart", Verb = "GET", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateEarliestStart
        {
            get { _dateEarliestStart = setPropertyValue<TrimDateTime>(_dateEarliestStart,PropertyIds.ActivityDateEarliestStart); return _dateEarliestStart; }
            set { _dateEarliestStart = value; }
        }

        TrimDateTime _dateLatestStart;
        [DataMember(Name="ActivityDateLatestStart")]
        [ApiMember(Name="ActivityDateLatestStart", Verb = "GET", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateLatestStart
        {
            get { _dateLatestStart = setPropertyValue<TrimDateTime>(_dateLatestStart,PropertyIds.ActivityDateLatestStart); return _dateLatestStart; }
            set { _dateLatestStart = value; }
        }

        /// <summary>
        /// Like the other dates, the date the activity was skipped is read through setPropertyValue
        /// and documented for GET only.
        /// </summary>
        TrimDateTime _dateSkipped;
        [DataMember(Name="ActivityDateSkipped")]
        [ApiMember(Name="ActivityDateSkipped", Verb = "GET", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateSkipped
        {
            get { _dateSkipped = setPropertyValue<TrimDateTime>(_dateSkipped,PropertyIds.ActivityDateSkipped); return _dateSkipped; }
            set { _dateSkipped = value; }
        }

        /// <summary>
        /// This date and DateCompleted are the two date properties without a Verb restriction.
        /// </summary>
        TrimDateTime _dateStarted;
        [DataMember(Name="ActivityDateStarted")]
        [ApiMember(Name="ActivityDateStarted", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateStarted
        {
            get { _dateStarted = setPropertyValue<TrimDateTime>(_dateStarted,PropertyIds.ActivityDateStarted); return _dateStarted; }
            set { _dateStarted = value; }
        }

        /// <summary>
        /// Suspension data is spread over DateSuspended, DateSuspendedUntil, ReasonForSuspension
        /// and TotalSuspensionDuration. Each has its own field and key, and no code here keeps them
        /// consistent.
        /// </summary>
        TrimDateTime _dateSuspended;
        [DataMember(Name="ActivityDateSuspended")]
        [ApiMember(Name="ActivityDateSuspended", Verb = "GET", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateSuspended
        {
            get { _dateSuspended = setPropertyValue<TrimDateTime>(_dateSuspended,PropertyIds.ActivityDateSuspended); return _dateSuspended; }
            set { _dateSuspended = value; }
        }

        /// <summary>
        /// The date the suspension runs until. It is separate from DateSuspended and is also
        /// GET-only.
        /// </summary>
        TrimDateTime _dateSuspendedUntil;
        [DataMember(Name="ActivityDateSuspendedUntil")]
        [ApiMember(Name="ActivityDateSuspendedUntil", Verb = "GET", IsRequired = false,  DataType="object")] 
        public TrimDateTime DateSuspendedUntil
        {
            get { _dateSuspendedUntil = setPropertyValue<TrimDateTime>(_dateSuspendedUntil,PropertyIds.ActivityDateSuspendedUntil); return _dateSuspendedUntil; }
            set { _dateSuspendedUntil = value; }
        }

        /// <summary>
        /// First of nine boolean Email* properties, EmailAssigned through EmailUndone. All carry
        /// DataType "boolean" and no Verb.
        /// </summary>
        TrimProperty<bool> _emailAssigned;
        [DataMember(Name="ActivityEmailAssigned")]
        [ApiMember(Name="ActivityEmailAssigned", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> EmailAssigned
        {
            get { _emailAssigned = setPropertyValue<TrimProperty<bool>>(_emailAssigned,PropertyIds.ActivityEmailAssigned); return _emailAssigned; }
            set { _emailAssigned = value; }
        }

        /// <summary>
        /// Keyed by PropertyIds.ActivityEmailAuthorizable. It is independent of
        /// RequiresAuthorization further down.
        /// </summary>
        TrimProperty<bool> _emailAuthorizable;
        [DataMember(Name="ActivityEmailAuthorizable")]
        [ApiMember(Name="ActivityEmailAuthorizable", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> EmailAuthorizable
        {
            get { _emailAuthorizable = setPropertyValue<TrimProperty<bool>>(_emailAuthorizable,PropertyIds.ActivityEmailAuthorizable); return _emailAuthorizable; }
            set { _emailAuthorizable = value; }
        }

        /// <summary>
        /// Another Email* flag. Its wire name, ApiMember name and key all read
        /// ActivityEmailCompleted.
        /// </summary>
        TrimProperty<bool> _emailCompleted;
        [DataMember(Name="ActivityEmailCompleted")]
        [ApiMember(Name="ActivityEmailCompleted", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> EmailCompleted
        {
            get { _emailCompleted = setPropertyValue<TrimProperty<bool>>(_emailCompleted,PropertyIds.ActivityEmailCompleted); return _emailCompleted; }
            set { _emailCompleted = value; }
        }

        /// <summary>
        /// Uses the same pattern: a bool wrapper field, refreshed through setPropertyValue whenever
        /// it is read.
        /// </summary>
        TrimProperty<bool> _emailCurrent;
        [DataMember(Name="ActivityEmailCurrent")]
        [ApiMember(Name="ActivityEmailCurrent", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> EmailCurrent
        {
            get { _emailCurrent = setPropertyValue<TrimProperty<bool>>(_emailCurrent,PropertyIds.ActivityEmailCurrent); return _emailCurrent; }
            set { _emailCurrent = value; }
        }

        /// <summary>
        /// Like the other flags, a null field is passed to setPropertyValue as is; this class
        /// supplies no default of false.
        /// </summary>
        TrimProperty<bool> _emailEscalated;
        [DataMember(Name="ActivityEmailEscalated")]
        [ApiMember(Name="ActivityEmailEscalated", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> EmailEscalated
        {
            get { _emailEscalated = setPropertyValue<TrimProperty<bool>>(_emailEscalated,PropertyIds.ActivityEmailEscalated); return _emailEscalated; }
            set { _emailEscalated = value; }
        }

        /// <summary>
        /// An Email* flag keyed by ActivityEmailOverdue. It is separate from the GET-only IsOverdue
        /// status flag.
        /// </summary>
        TrimProperty<bool> _emailOverdue;
        [DataMember(Name="ActivityEmailOverdue")]
        [ApiMember(Name="ActivityEmailOverdue", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> EmailOverdue
        {
            get { _emailOverdue = setPropertyValue<TrimProperty<bool>>(_emailOverdue,PropertyIds.ActivityEmailOverdue); return _emailOverdue; }
            set { _emailOverdue = value; }
        }

        /// <summary>
        /// Another Email* flag with the same getter and setter shape as the ones above.
        /// </summary>
        TrimProperty<bool> _emailReassigned;
        [DataMember(Name="ActivityEmailReassigned")]
        [ApiMember(Name="ActivityEmailReassigned", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> EmailReassigned
        {
            get { _emailReassigned = setPropertyValue<TrimProperty<bool>>(_emailReassigned,PropertyIds.ActivityEmailReassigned); return _emailReassigned; }
            set { _emailReassigned = value; }
        }

        /// <summary>
        /// Keyed by ActivityEmailSkipped. It does not depend on WasSkipped or DateSkipped.
        /// </summary>
        TrimProperty<bool> _emailSkipped;
        [DataMember(Name="ActivityEmailSkipped")]
        [ApiMember(Name="ActivityEmailSkipped", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> EmailSkipped
        {
            get { _emailSkipped = setPropertyValue<TrimProperty<bool>>(_emailSkipped,PropertyIds.ActivityEmailSkipped); return _emailSkipped; }
            set { _emailSkipped = value; }
        }

        /// <summary>
        /// Last of the nine Email* flags.
        /// </summary>
        TrimProperty<bool> _emailUndone;
        [DataMember(Name="ActivityEmailUndone")]
        [ApiMember(Name="ActivityEmailUndone", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> EmailUndone
        {
            get { _emailUndone = setPropertyValue<TrimProperty<bool>>(_emailUndone,PropertyIds.ActivityEmailUndone); return _emailUndone; }
            set { _emailUndone = value; }
        }

        /// <summary>
        /// Paired with ActualCost. Both are decimal wrappers described as "number", and neither is
        /// compared with the other here.
        /// </summary>
        TrimProperty<decimal> _estimatedCost;
        [DataMember(Name="ActivityEstimatedCost")]
        [ApiMember(Name="ActivityEstimatedCost", IsRequired = false,  DataType="number")] 
        public TrimProperty<decimal> EstimatedCost
        {
            get { _estimatedCost = setPropertyValue<TrimProperty<decimal>>(_estimatedCost,PropertyIds.ActivityEstimatedCost); return _estimatedCost; }
            set { _estimatedCost = value; }
        }

        /// <summary>
        /// Estimated, actual and scheduled durations are three separate long wrappers with their
        /// own keys.
        /// </summary>
        TrimProperty<long> _estimatedDuration;
        [DataMember(Name="ActivityEstimatedDuration")]
        [ApiMember(Name="ActivityEstimatedDuration", IsRequired = false,  DataType="integer")] 
        public TrimProperty<long> EstimatedDuration
        {
            get { _estimatedDuration = setPropertyValue<TrimProperty<long>>(_estimatedDuration,PropertyIds.ActivityEstimatedDuration); return _estimatedDuration; }
            set { _estimatedDuration = value; }
        }

        /// <summary>
        /// A GET-only flag about sub-activities. Nothing in this class holds the sub-activities
        /// themselves.
        /// </summary>
        TrimProperty<bool> _hasSubActivities;
        [DataMember(Name="ActivityHasSubActivities")]
        [ApiMember(Name="ActivityHasSubActivities", Verb = "GET", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> HasSubActivities
        {
            get { _hasSubActivities = setPropertyValue<TrimProperty<bool>>(_hasSubActivities,PropertyIds.ActivityHasSubActivities); return _hasSubActivities; }
            set { _hasSubActivities = value; }
        }

        /// <summary>
        /// Like the other Is* flags that follow, documented for GET only.
        /// </summary>
        TrimProperty<bool> _isComplete;
        [DataMember(Name="ActivityIsComplete")]
        [ApiMember(Name="ActivityIsComplete", Verb = "GET", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> IsComplete
        {
            get { _isComplete = setPropertyValue<TrimProperty<bool>>(_isComplete,PropertyIds.ActivityIsComplete); return _isComplete; }
            set { _isComplete = value; }
        }

        /// <summary>
        /// A GET-only flag keyed by ActivityIsLastActivity, paired with IsStartActivity below.
        /// </summary>
        TrimProperty<bool> _isLastActivity;
        [DataMember(Name="ActivityIsLastActivity")]
        [ApiMember(Name="ActivityIsLastActivity", Verb = "GET", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> IsLastActivity
        {
            get { _isLastActivity = setPropertyValue<TrimProperty<bool>>(_isLastActivity,PropertyIds.ActivityIsLastActivity); return _isLastActivity; }
            set { _isLastActivity = value; }
        }

        /// <summary>
        /// Status flag, separate from the OverdueReminderInterval and EmailOverdue settings.
        /// </summary>
        TrimProperty<bool> _isOverdue;
        [DataMember(Name="ActivityIsOverdue")]
        [ApiMember(Name="ActivityIsOverdue", Verb = "GET", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> IsOverdue
        {
            get { _isOverdue = setPropertyValue<TrimProperty<bool>>(_isOverdue,PropertyIds.ActivityIsOverdue); return _isOverdue; }
            set { _isOverdue = value; }
        }

        /// <summary>
        /// A GET-only flag keyed by ActivityIsReadyToStart.
        /// </summary>
        TrimProperty<bool> _isReadyToStart;
        [DataMember(Name="ActivityIsReadyToStart")]
        [ApiMember(Name="ActivityIsReadyToStart", Verb = "GET", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> IsReadyToStart
        {
            get { _isReadyToStart = setPropertyValue<TrimProperty<bool>>(_isReadyToStart,PropertyIds.ActivityIsReadyToStart); return _isReadyToStart; }
            set { _isReadyToStart = value; }
        }

        /// <summary>
        /// The last of the GET-only Is* flags.
        /// </summary>
        TrimProperty<bool> _isStartActivity;
        [DataMember(Name="ActivityIsStartActivity")]
        [ApiMember(Name="ActivityIsStartActivity", Verb = "GET", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> IsStartActivity
        {
            get { _isStartActivity = setPropertyValue<TrimProperty<bool>>(_isStartActivity,PropertyIds.ActivityIsStartActivity); return _isStartActivity; }
            set { _isStartActivity = value; }
        }

        /// <summary>
        /// The activity's name, held in a string-property wrapper.
        /// </summary>
        TrimStringProperty _name;
        [DataMember(Name="ActivityName")]
        [ApiMember(Name="ActivityName", IsRequired = true,  DataType="string")] 
        public TrimStringProperty Name
        {
            get { _name = setPropertyValue<TrimStringProperty>(_name,PropertyIds.ActivityName); return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// A rectangle held as a string and described as DataType "string". This class does not
        /// parse it.
        /// </summary>
        TrimStringProperty _normalRect;
        [DataMember(Name="ActivityNormalRect")]
        [ApiMember(Name="ActivityNormalRect", IsRequired = false,  DataType="string")] 
        public TrimStringProperty NormalRect
        {
            get { _normalRect = setPropertyValue<TrimStringProperty>(_normalRect,PropertyIds.ActivityNormalRect); return _normalRect; }
            set { _normalRect = value; }
        }

        /// <summary>
        /// A free-text string wrapper with no Verb restriction.
        /// </summary>
        TrimStringProperty _notes;
        [DataMember(Name="ActivityNotes")]
        [ApiMember(Name="ActivityNotes", IsRequired = false,  DataType="string")] 
        public TrimStringProperty Notes
        {
            get { _notes = setPropertyValue<TrimStringProperty>(_notes,PropertyIds.ActivityNotes); return _notes; }
            set { _notes = value; }
        }

        /// <summary>
        /// Like NormalRect, kept as an opaque string.
        /// </summary>
        TrimStringProperty _outlineRect;
        [DataMember(Name="ActivityOutlineRect")]
        [ApiMember(Name="ActivityOutlineRect", IsRequired = false,  DataType="string")] 
        public TrimStringProperty OutlineRect
        {
            get { _outlineRect = setPropertyValue<TrimStringProperty>(_outlineRect,PropertyIds.ActivityOutlineRect); return _outlineRect; }
            set { _outlineRect = value; }
        }

        /// <summary>
        /// An int wrapper. No unit or range is set or checked here.
        /// </summary>
        TrimProperty<int> _overdueReminderInterval;
        [DataMember(Name="ActivityOverdueReminderInterval")]
        [ApiMember(Name="ActivityOverdueReminderInterval", IsRequired = false,  DataType="integer")] 
        public TrimProperty<int> OverdueReminderInterval
        {
            get { _overdueReminderInterval = setPropertyValue<TrimProperty<int>>(_overdueReminderInterval,PropertyIds.ActivityOverdueReminderInterval); return _overdueReminderInterval; }
            set { _overdueReminderInterval = value; }
        }

        /// <summary>
        /// GET-only. It holds only the parent's id as an int wrapper, not a reference object.
        /// </summary>
        TrimProperty<int> _parentActivityId;
        [DataMember(Name="ActivityParentActivityId")]
        [ApiMember(Name="ActivityParentActivityId", Verb = "GET", IsRequired = false,  DataType="integer")] 
        public TrimProperty<int> ParentActivityId
        {
            get { _parentActivityId = setPropertyValue<TrimProperty<int>>(_parentActivityId,PropertyIds.ActivityParentActivityId); return _parentActivityId; }
            set { _parentActivityId = value; }
        }

        /// <summary>
        /// An int wrapper with no bounds checking in this class, so values outside 0 to 100 are not
        /// rejected here.
        /// </summary>
        TrimProperty<int> _percentComplete;
        [DataMember(Name="ActivityPercentComplete")]
        [ApiMember(Name="ActivityPercentComplete", IsRequired = false,  DataType="integer")] 
        public TrimProperty<int> PercentComplete
        {
            get { _percentComplete = setPropertyValue<TrimProperty<int>>(_percentComplete,PropertyIds.ActivityPercentComplete); return _percentComplete; }
            set { _percentComplete = value; }
        }

        /// <summary>
        /// GET-only text that goes with the suspension dates above.
        /// </summary>
        TrimStringProperty _reasonForSuspension;
        [DataMember(Name="ActivityReasonForSuspension")]
        [ApiMember(Name="ActivityReasonForSuspension", Verb = "GET", IsRequired = false,  DataType="string")] 
        public TrimStringProperty ReasonForSuspension
        {
            get { _reasonForSuspension = setPropertyValue<TrimStringProperty>(_reasonForSuspension,PropertyIds.ActivityReasonForSuspension); return _reasonForSuspension; }
            set { _reasonForSuspension = value; }
        }

        /// <summary>
        /// A settable bool with no Verb, unlike the GET-only Is* status flags.
        /// </summary>
        TrimProperty<bool> _requiresAuthorization;
        [DataMember(Name="ActivityRequiresAuthorization")]
        [ApiMember(Name="ActivityRequiresAuthorization", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> RequiresAuthorization
        {
            get { _requiresAuthorization = setPropertyValue<TrimProperty<bool>>(_requiresAuthorization,PropertyIds.ActivityRequiresAuthorization); return _requiresAuthorization; }
            set { _requiresAuthorization = value; }
        }

        /// <summary>
        /// A GET-only string wrapper keyed by ActivityResult.
        /// </summary>
        TrimStringProperty _result;
        [DataMember(Name="ActivityResult")]
        [ApiMember(Name="ActivityResult", Verb = "GET", IsRequired = false,  DataType="string")] 
        public TrimStringProperty Result
        {
            get { _result = setPropertyValue<TrimStringProperty>(_result,PropertyIds.ActivityResult); return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// The third long duration, alongside EstimatedDuration and ActualDuration.
        /// </summary>
        TrimProperty<long> _scheduledDuration;
        [DataMember(Name="ActivityScheduledDuration")]
        [ApiMember(Name="ActivityScheduledDuration", IsRequired = false,  DataType="integer")] 
        public TrimProperty<long> ScheduledDuration
        {
            get { _scheduledDuration = setPropertyValue<TrimProperty<long>>(_scheduledDuration,PropertyIds.ActivityScheduledDuration); return _scheduledDuration; }
            set { _scheduledDuration = value; }
        }

        /// <summary>
        /// A settable bool flag keyed by ActivitySingleResultOnly.
        /// </summary>
        TrimProperty<bool> _singleResultOnly;
        [DataMember(Name="ActivitySingleResultOnly")]
        [ApiMember(Name="ActivitySingleResultOnly", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> SingleResultOnly
        {
            get { _singleResultOnly = setPropertyValue<TrimProperty<bool>>(_singleResultOnly,PropertyIds.ActivitySingleResultOnly); return _singleResultOnly; }
            set { _singleResultOnly = value; }
        }

        /// <summary>
        /// Wraps the ActivityStates enum.
        /// </summary>
        TrimProperty<ActivityStates> _state;
        [DataMember(Name="ActivityState")]
        [ApiMember(Name="ActivityState", Verb = "GET", IsRequired = false,  DataType="string")] 
        [ApiAllowableValues("ActivityState", typeof(ActivityStates))] 
        public TrimProperty<ActivityStates> State
        {
            get { _state = setPropertyValue<TrimProperty<ActivityStates>>(_state,PropertyIds.ActivityState); return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// A GET-only long, the last of the suspension-related members.
        /// </summary>
        TrimProperty<long> _totalSuspensionDuration;
        [DataMember(Name="ActivityTotalSuspensionDuration")]
        [ApiMember(Name="ActivityTotalSuspensionDuration", Verb = "GET", IsRequired = false,  DataType="integer")] 
        public TrimProperty<long> TotalSuspensionDuration
        {
            get { _totalSuspensionDuration = setPropertyValue<TrimProperty<long>>(_totalSuspensionDuration,PropertyIds.ActivityTotalSuspensionDuration); return _totalSuspensionDuration; }
            set { _totalSuspensionDuration = value; }
        }

        /// <summary>
        /// A settable bool with no Verb restriction, keyed by ActivityUseAdvancedCompletionWizard.
        /// </summary>
        TrimProperty<bool> _useAdvancedCompletionWizard;
        [DataMember(Name="ActivityUseAdvancedCompletionWizard")]
        [ApiMember(Name="ActivityUseAdvancedCompletionWizard", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> UseAdvancedCompletionWizard
        {
            get { _useAdvancedCompletionWizard = setPropertyValue<TrimProperty<bool>>(_useAdvancedCompletionWizard,PropertyIds.ActivityUseAdvancedCompletionWizard); return _useAdvancedCompletionWizard; }
            set { _useAdvancedCompletionWizard = value; }
        }

        /// <summary>
        /// GET-only flag, separate from DateSkipped and EmailSkipped.
        /// </summary>
        TrimProperty<bool> _wasSkipped;
        [DataMember(Name="ActivityWasSkipped")]
        [ApiMember(Name="ActivityWasSkipped", Verb = "GET", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> WasSkipped
        {
            get { _wasSkipped = setPropertyValue<TrimProperty<bool>>(_wasSkipped,PropertyIds.ActivityWasSkipped); return _wasSkipped; }
            set { _wasSkipped = value; }
        }

        /// <summary>
        /// The last property. It is GET-only and follows the same read-through getter pattern as
        /// every property above.
        /// </summary>
        TrimProperty<bool> _withinTemplate;
        [DataMember(Name="ActivityWithinTemplate")]
        [ApiMember(Name="ActivityWithinTemplate", Verb = "GET", IsRequired = false,  DataType="boolean")] 
        public TrimProperty<bool> WithinTemplate
        {
            get { _withinTemplate = setPropertyValue<TrimProperty<bool>>(_withinTemplate,PropertyIds.ActivityWithinTemplate); return _withinTemplate; }
            set { _withinTemplate = value; }
        }

    }
}
