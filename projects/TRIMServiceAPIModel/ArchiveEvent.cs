using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// ArchiveEvent is both a data model and the POST request body for /ArchiveEvent, and its
    /// response is always an ArchiveEventsResponse. Its properties are lazy wrappers that go
    /// through setPropertyValue, so reading one may replace the backing field.
    /// </summary>
    [Route("/ArchiveEvent","POST")]
    [Api("Update a ArchiveEvent object.", BodyParameter = 0)]
    [DataContract()]
    public class ArchiveEvent : TrimMainObject,IReturn<ArchiveEventsResponse>, ITrimNotes
    {

        #region built in actions

        /// <summary>
        /// The built-in actions are request properties marked with
        /// MainObjectActionPropertyAttribute and MainActionRoute. A caller sends one by filling its
        /// object in the POST body, and a null action is not sent.
        /// </summary>
        [DataMember]
        [MainObjectActionPropertyAttribute]
        [ApiMember(Name = "SetUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the setting of a user label.")]
        [MainActionRoute()]
        public SetUserLabel SetUserLabel {get;set;}


        [DataMember]
        [MainObjectActionPropertyAttribute]
        [ApiMember(Name = "RemoveUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the removal of an object from a user label.")]
        [MainActionRoute()]
        public RemoveUserLabel RemoveUserLabel {get;set;}

        /// <summary>
        /// This sets the order in which favorites come back, and it only holds while no other sort
        /// is requested.
        /// </summary>
        [DataMember]
        [MainObjectActionPropertyAttribute]
        [ApiMember(Name = "ChangePositionWithinFavorites", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search for favorites they wil be returned in this order unless another sort is used.")]
        [MainActionRoute()]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites {get;set;}

        /// <summary>
        /// This sets the order for searches by user label, and it also only holds while no other
        /// sort is requested.
        /// </summary>
        [DataMember]
        [MainObjectActionPropertyAttribute]
        [ApiMember(Name = "ChangePositionWithinUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.")]
        [MainActionRoute()]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel {get;set;}



        
        #endregion



        /// <summary>
        /// This returns the type tag that the base class uses for this object. If it were changed,
        /// property lookups and routing would treat the object as a different type.
        /// </summary>
        protected override BaseObjectTypes getTrimType() {
                        return BaseObjectTypes.ArchiveEvent;

        }

        private List<ArchiveEventOccurrence> _childOccurrences;

        /// <summary>
        /// Unlike the other properties, this one is keyed by the literal string "ChildOccurrences"
        /// and not by a PropertyIds member, so renaming that text would detach it from its stored
        /// value.
        /// </summary>
        [DataMember(Name = "ChildOccurrences")]
        public List<ArchiveEventOccurrence> ChildOccurrences
        {
            get {
                // setPropertyValue receives the current field and its result is written back, so
                // the getter can both fill and overwrite the field. A value set through the setter
                // goes through this call on every read.
                this._childOccurrences = this.setPropertyValue<List<ArchiveEventOccurrence>>(this._childOccurrences, "ChildOccurrences");
                return this._childOccurrences;
            }
            set {
                this._childOccurrences = value;
            }
        }

        private TrimStringProperty _description;

        /// <summary>
        /// // Id to typeof = String
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Question=Describe the archive event.
        //param_tip=User entered description. Use this for additional text provided by user.
        //Title=Archive Event description
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventDescription")]
        [ApiMember(Name = "ArchiveEventDescription", DataType = "string", IsRequired = false)]
        public TrimStringProperty Description
        {
            get {
                this._description = this.setPropertyValue<TrimStringProperty>(this._description, PropertyIds.ArchiveEventDescription);
                return this._description;
            }
            set {
                this._description = value;
            }
        }

        private TrimProperty<bool> _doReminders;

        /// <summary>
        /// // Id to typeof = Boolean
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //param_tip=Whether to notify the officer who added the Archive Event his/her reminder date is due.
        //Question=Send a reminder to the person who created this event before the next occurrence is due?
        //Title=Do reminders?
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventDoReminders")]
        [ApiMember(Name = "ArchiveEventDoReminders", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DoReminders
        {
            get {
                // When this is true, the creator is reminded ReminderDays working days before
                // NextOccurrenceDue.
                this._doReminders = this.setPropertyValue<TrimProperty<bool>>(this._doReminders, PropertyIds.ArchiveEventDoReminders);
                return this._doReminders;
            }
            set {
                this._doReminders = value;
            }
        }

        private TrimDateTime _lastReminderDate;

        /// <summary>
        /// // Id to typeof = DateTime
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Read
		//PropertyRefTypes.Content
        //Title=Reminder last sent on
        //param_tip=Do not change this date. The last date a reminder was sent for this Archive Event or empty if it has yet to run.
        //
        /// </summary>
        [DataMember(Name="ArchiveEventLastReminderDate")]
        [ApiMember(Name="ArchiveEventLastReminderDate", DataType="object",IsRequired=false, Verb = "GET")]
        public TrimDateTime LastReminderDate
        {
            // This is marked Read and GET only, because the system writes it when a reminder is
            // sent. It stays empty until the first reminder.
            get
            {
                this._lastReminderDate = this.setPropertyValue<TrimDateTime>(this._lastReminderDate,  PropertyIds.ArchiveEventLastReminderDate);
 
                return this._lastReminderDate;
            }
            set 
            {
                this._lastReminderDate = value;
            }
        }
        private TrimDateTime _latestOccurrence;

        /// <summary>
        /// // Id to typeof = DateTime
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Read
		//PropertyRefTypes.Content
        //Question=When was the last occurrence for this Archive Event?
        //param_tip=Do not change this date. The date of the last occurrence that was observed.
        //Title=Last occurrence observed on
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventLatestOccurrence")]
        [ApiMember(Name = "ArchiveEventLatestOccurrence", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime LatestOccurrence
        {
            get {
                this._latestOccurrence = this.setPropertyValue<TrimDateTime>(this._latestOccurrence, PropertyIds.ArchiveEventLatestOccurrence);
                return this._latestOccurrence;
            }
            set {
                this._latestOccurrence = value;
            }
        }

        /// <summary>
        /// The system derives this from OccurrencesStartOn, or from the generation date when that
        /// is blank, stepped by OccurrenceFrequency times OccurrenceInterval. For example,
        /// frequency 3 with a monthly interval gives one occurrence every three months.
        /// </summary>
        private TrimDateTime _nextOccurrenceDue;

        /// <summary>
        /// // Id to typeof = DateTime
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Read
		//PropertyRefTypes.Content
        //Title=Next occurrence due
        //param_tip=Do not change this date. The next date that the system will create an occurrence for this Archive Event owing the the occurrence frequency and interval or the empty if it has yet to run.
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventNextOccurrenceDue")]
        [ApiMember(Name = "ArchiveEventNextOccurrenceDue", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime NextOccurrenceDue
        {
            get {
                this._nextOccurrenceDue = this.setPropertyValue<TrimDateTime>(this._nextOccurrenceDue, PropertyIds.ArchiveEventNextOccurrenceDue);
                return this._nextOccurrenceDue;
            }
            set {
                this._nextOccurrenceDue = value;
            }
        }

        /// <summary>
        /// This has no setPropertyValue getter, so it holds only what the caller sets. It is listed
        /// with ApiAllowableValues so its string value has to name a NotesUpdateType member, and it
        /// controls how Notes is applied.
        /// </summary>
        [DataMember(Name="NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType",typeof(NotesUpdateType))]
        [ApiMember(Name="NotesUpdateType", DataType="string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }


       /// <summary>
       /// According to its tip, the notes text is limited to 63K characters.
       /// </summary>
       private TrimStringProperty _notes;

        /// <summary>
        /// // Id to typeof = String
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Title=Archive Event's notes
        //Question=Provide notes about the archive event (if required).
        //What_is_a_notes=Notes are used to store large amounts of text about this record.
        //param_tip=Entry limit is 63K characters.
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventNotes")]
        [ApiMember(Name = "ArchiveEventNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get {
                this._notes = this.setPropertyValue<TrimStringProperty>(this._notes, PropertyIds.ArchiveEventNotes);
                return this._notes;
            }
            set {
                this._notes = value;
            }
        }

        /// <summary>
        /// The access type is Modify, but the tip and the GET verb mark this as read-only; the
        /// count is kept by the system.
        /// </summary>
        private TrimProperty<int> _occurrenceCount;

        /// <summary>
        /// // Id to typeof = Int32
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //param_tip=Read-only. Total number of occurrences created so far.
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventOccurrenceCount")]
        [ApiMember(Name = "ArchiveEventOccurrenceCount", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> OccurrenceCount
        {
            get {
                this._occurrenceCount = this.setPropertyValue<TrimProperty<int>>(this._occurrenceCount, PropertyIds.ArchiveEventOccurrenceCount);
                return this._occurrenceCount;
            }
            set {
                this._occurrenceCount = value;
            }
        }

        /// <summary>
        /// This is multiplied by OccurrenceInterval to set the spacing between occurrences. A value
        /// of 2 with a weekly interval gives an occurrence every two weeks.
        /// </summary>
        private TrimProperty<int> _occurrenceFrequency;

        /// <summary>
        /// // Id to typeof = Int32
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Question=How often should an occurrence occur?
        //param_tip=The occurrence frequency value will be multiplied by the occurrence interval setting to determine how often an occurrence should be generated.
        //Title=Occurence frequency
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventOccurrenceFrequency")]
        [ApiMember(Name = "ArchiveEventOccurrenceFrequency", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> OccurrenceFrequency
        {
            get {
                this._occurrenceFrequency = this.setPropertyValue<TrimProperty<int>>(this._occurrenceFrequency, PropertyIds.ArchiveEventOccurrenceFrequency);
                return this._occurrenceFrequency;
            }
            set {
                this._occurrenceFrequency = value;
            }
        }

        /// <summary>
        /// The value comes from the DateInterval members, so the API only accepts one of those
        /// names as a string.
        /// </summary>
        private TrimProperty<DateInterval> _occurrenceInterval;

        /// <summary>
        /// // Id to typeof = AI.HP.GARROLOR.Interop.TrimMainObject.PossibleDateIntervalTypes
		//PossibleDateIntervalTypes to typeof = DateInterval
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Question=How often should the occurrences occur?
        //param_tip=You can change this to hourly, daily, weekly, monthly or yearly occurrences.
        //Title=Occurence interval
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventOccurrenceInterval")]
        [ApiAllowableValues("ArchiveEventOccurrenceInterval", typeof(DateInterval))]
        [ApiMember(Name = "ArchiveEventOccurrenceInterval", DataType = "string", IsRequired = false)]
        public TrimProperty<DateInterval> OccurrenceInterval
        {
            get {
                this._occurrenceInterval = this.setPropertyValue<TrimProperty<DateInterval>>(this._occurrenceInterval, PropertyIds.ArchiveEventOccurrenceInterval);
                return this._occurrenceInterval;
            }
            set {
                this._occurrenceInterval = value;
            }
        }

        /// <summary>
        /// This text is set by the system from the frequency and interval settings, and its
        /// PropertyRefTypes is Title, not Content.
        /// </summary>
        private TrimStringProperty _occurrenceSchedule;

        /// <summary>
        /// // Id to typeof = String
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Read
		//PropertyRefTypes.Title
        //param_tip=Value will be set automatically by system.
        //What_is_a_recurr=The occurence schedule that will be use to determine when an occurrence should be generated.
        //Title=Occurence schedule
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventOccurrenceSchedule")]
        [ApiMember(Name = "ArchiveEventOccurrenceSchedule", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty OccurrenceSchedule
        {
            get {
                this._occurrenceSchedule = this.setPropertyValue<TrimStringProperty>(this._occurrenceSchedule, PropertyIds.ArchiveEventOccurrenceSchedule);
                return this._occurrenceSchedule;
            }
            set {
                this._occurrenceSchedule = value;
            }
        }

        /// <summary>
        /// If this is set, each occurrence is offset from this date. If it is left blank, each
        /// occurrence is offset from the date the previous one was generated.
        /// </summary>
        private TrimDateTime _occurrencesStartOn;

        /// <summary>
        /// // Id to typeof = DateTime
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Question=From what date should the occurrences for this Archive Event be based from?
        //param_tip=Optional. The starting date for where the occurrences should be based from. Each subsequent occurrence will be offset from this date. Leaving this value blank means each occurrence will be offset from the date the occurrence was generated.
        //Title=Occurences start
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventOccurrencesStartOn")]
        [ApiMember(Name = "ArchiveEventOccurrencesStartOn", DataType = "object", IsRequired = false)]
        public TrimDateTime OccurrencesStartOn
        {
            get {
                this._occurrencesStartOn = this.setPropertyValue<TrimDateTime>(this._occurrencesStartOn, PropertyIds.ArchiveEventOccurrencesStartOn);
                return this._occurrencesStartOn;
            }
            set {
                this._occurrencesStartOn = value;
            }
        }

        /// <summary>
        /// This is exposed only for GET, although its access type is Modify. It decides whether
        /// OneOffOccurrenceDate or the recurring settings apply.
        /// </summary>
        private TrimProperty<OccurrenceTypes> _occurrenceType;

        /// <summary>
        /// // Id to typeof = AI.HP.GARROLOR.Interop.TrimMainObject.PossibleArchiveEventOccTypes
		//PossibleArchiveEventOccTypes to typeof = OccurrenceTypes
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Title=Occurence type
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventOccurrenceType")]
        [ApiAllowableValues("ArchiveEventOccurrenceType", typeof(OccurrenceTypes))]
        [ApiMember(Name = "ArchiveEventOccurrenceType", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimProperty<OccurrenceTypes> OccurrenceType
        {
            get {
                this._occurrenceType = this.setPropertyValue<TrimProperty<OccurrenceTypes>>(this._occurrenceType, PropertyIds.ArchiveEventOccurrenceType);
                return this._occurrenceType;
            }
            set {
                this._occurrenceType = value;
            }
        }

        /// <summary>
        /// This date is used only for a one-off occurrence type and is ignored when a multiple
        /// occurrence type is selected.
        /// </summary>
        private TrimDateTime _oneOffOccurrenceDate;

        /// <summary>
        /// // Id to typeof = DateTime
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Title=Occurence on
        //Question=On what date should the occurrence occur?
        //param_tip=The date on which the occurrence should occur. This field is not used if a multiple occurrence type is selected.
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventOneOffOccurrenceDate")]
        [ApiMember(Name = "ArchiveEventOneOffOccurrenceDate", DataType = "object", IsRequired = false)]
        public TrimDateTime OneOffOccurrenceDate
        {
            get {
                this._oneOffOccurrenceDate = this.setPropertyValue<TrimDateTime>(this._oneOffOccurrenceDate, PropertyIds.ArchiveEventOneOffOccurrenceDate);
                return this._oneOffOccurrenceDate;
            }
            set {
                this._oneOffOccurrenceDate = value;
            }
        }

        /// <summary>
        /// This counts working days, not calendar days, before NextOccurrenceDue. It has an effect
        /// only when DoReminders is true.
        /// </summary>
        private TrimProperty<int> _reminderDays;

        /// <summary>
        /// // Id to typeof = Int32
		//BaseObjectTypes.ArchiveEvent
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Question=How many days before the next occurrence due date should a reminder be sent?
        //param_tip=The number of working days before the due date that a reminder should be sent about this Archive Event's next occurrence.
        //Title=Reminder before occurrence is due
        //
        /// </summary>
        [DataMember(Name = "ArchiveEventReminderDays")]
        [ApiMember(Name = "ArchiveEventReminderDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ReminderDays
        {
            get {
                this._reminderDays = this.setPropertyValue<TrimProperty<int>>(this._reminderDays, PropertyIds.ArchiveEventReminderDays);
                return this._reminderDays;
            }
            set {
                this._reminderDays = value;
            }
        }

        private TrimStringProperty _title;

        /// <summary>
        /// There is no documentation available for PropertyIds.ArchiveEventTitle.
        /// </summary>
        [DataMember(Name = "ArchiveEventTitle")]
        [ApiMember(Name = "ArchiveEventTitle", DataType = "string", IsRequired = true)]
        public TrimStringProperty Title
        {
            // Title is the only property on this class with IsRequired set to true.
            get {
                this._title = this.setPropertyValue<TrimStringProperty>(this._title, PropertyIds.ArchiveEventTitle);
                return this._title;
            }
            set {
                this._title = value;
            }
        }

    }

}
