/*
 * Defines two serializable types for archive events: ArchiveEventRef, a main object carrying the
 * event's title, notes, schedule and reminder settings, and ArchiveEventOccurrenceRef, a child
 * object for a single occurrence. Both follow one pattern. getTrimType names the BaseObjectTypes
 * value, and each property getter passes its backing field and PropertyIds key to the inherited
 * setPropertyValue, stores the result in the field and returns it. Setters write the field
 * directly. DataMember names carry the type prefix, which sets the serialized names. ApiMember
 * entries with Verb = "GET" are documented for GET only, and the rest for all verbs.
 */
using IXVEVO.GARROLOR.Service;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Main-object variant, since it derives from TrimMainObjectRef, unlike the occurrence type
    /// below, which derives from TrimChildObject.
    /// </summary>
    [DataContract]
    public class ArchiveEventRef : TrimMainObjectRef
    {

        /// <summary>
        /// Tags this reference as BaseObjectTypes.ArchiveEvent for the base class logic that works
        /// from the type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ArchiveEvent;
        }

        TrimStringProperty _description;
        [DataMember(Name = "ArchiveEventDescription")]
        [ApiMember(Name = "ArchiveEventDescription", DataType = "string", IsRequired = false)]
        public TrimStringProperty Description
        {
            get
            {
                // Typical getter for this class: the field is replaced by whatever
                // setPropertyValue returns for the field's current value and the
                // ArchiveEventDescription key, so reading can change the stored field.
                _description = base.setPropertyValue(_description, PropertyIds.ArchiveEventDescription);
                return _description;
            }
            set { _description = value; }
        }
        TrimProperty<bool> _doReminders;
        /// <summary>
        /// Documented for every verb, so clients may supply it as well as read it; DataType
        /// "boolean" maps the TrimProperty&lt;bool&gt; wrapper.
        /// </summary>
        [DataMember(Name = "ArchiveEventDoReminders")]
        [ApiMember(Name = "ArchiveEventDoReminders", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DoReminders
        {
            get
            {
                _doReminders = base.setPropertyValue(_doReminders, PropertyIds.ArchiveEventDoReminders);
                return _doReminders;
            }
            set { _doReminders = value; }
        }
        TrimDateTime _lastReminderDate;
        /// <summary>
        /// This date and LatestOccurrence and NextOccurrenceDue below are marked Verb = "GET", so
        /// the API metadata lists them only for reads.
        /// </summary>
        [DataMember(Name = "ArchiveEventLastReminderDate")]
        [ApiMember(Name = "ArchiveEventLastReminderDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime LastReminderDate
        {
            get
            {
                _lastReminderDate = base.setPropertyValue(_lastReminderDate, PropertyIds.ArchiveEventLastReminderDate);
                return _lastReminderDate;
            }
            set { _lastReminderDate = value; }
        }
        TrimDateTime _latestOccurrence;
        [DataMember(Name = "ArchiveEventLatestOccurrence")]
        [ApiMember(Name = "ArchiveEventLatestOccurrence", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime LatestOccurrence
        {
            get
            {
                _latestOccurrence = base.setPropertyValue(_latestOccurrence, PropertyIds.ArchiveEventLatestOccurrence);
                return _latestOccurrence;
            }
            set { _latestOccurrence = value; }
        }
        TrimDateTime _nextOccurrenceDue;
        [DataMember(Name = "ArchiveEventNextOccurrenceDue")]
        [ApiMember(Name = "ArchiveEventNextOccurrenceDue", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime NextOccurrenceDue
        {
            get
            {
                _nextOccurrenceDue = base.setPropertyValue(_nextOccurrenceDue, PropertyIds.ArchiveEventNextOccurrenceDue);
                return _nextOccurrenceDue;
            }
            set { _nextOccurrenceDue = value; }
        }
        TrimStringProperty _notes;
        [DataMember(Name = "ArchiveEventNotes")]
        [ApiMember(Name = "ArchiveEventNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = base.setPropertyValue(_notes, PropertyIds.ArchiveEventNotes);
                return _notes;
            }
            set { _notes = value; }
        }
        TrimProperty<int> _occurrenceCount;
        /// <summary>
        /// OccurrenceCount is GET-only in the documentation, whereas OccurrenceFrequency below has
        /// no Verb and is listed for every verb; both are documented as "integer" because they wrap
        /// int.
        /// </summary>
        [DataMember(Name = "ArchiveEventOccurrenceCount")]
        [ApiMember(Name = "ArchiveEventOccurrenceCount", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> OccurrenceCount
        {
            get
            {
                _occurrenceCount = base.setPropertyValue(_occurrenceCount, PropertyIds.ArchiveEventOccurrenceCount);
                return _occurrenceCount;
            }
            set { _occurrenceCount = value; }
        }
        TrimProperty<int> _occurrenceFrequency;
        [DataMember(Name = "ArchiveEventOccurrenceFrequency")]
        [ApiMember(Name = "ArchiveEventOccurrenceFrequency", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> OccurrenceFrequency
        {
            get
            {
                _occurrenceFrequency = base.setPropertyValue(_occurrenceFrequency, PropertyIds.ArchiveEventOccurrenceFrequency);
                return _occurrenceFrequency;
            }
            set { _occurrenceFrequency = value; }
        }
        TrimProperty<DateInterval> _occurrenceInterval;
        [DataMember(Name = "ArchiveEventOccurrenceInterval")]
        [ApiAllowableValues("ArchiveEventOccurrenceInterval", typeof(DateInterval))]
        [ApiMember(Name = "ArchiveEventOccurrenceInterval", DataType = "string", IsRequired = false)]
        public TrimProperty<DateInterval> OccurrenceInterval
        {
            get
            {
                _occurrenceInterval = base.setPropertyValue(_occurrenceInterval, PropertyIds.ArchiveEventOccurrenceInterval);
                return _occurrenceInterval;
            }
            set { _occurrenceInterval = value; }
        }
        TrimStringProperty _occurrenceSchedule;
        /// <summary>
        /// Like OccurrenceType below, this is GET-only in the metadata, while the start-on and
        /// one-off dates around them are listed for all verbs.
        /// </summary>
        [DataMember(Name = "ArchiveEventOccurrenceSchedule")]
        [ApiMember(Name = "ArchiveEventOccurrenceSchedule", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty OccurrenceSchedule
        {
            get
            {
                _occurrenceSchedule = base.setPropertyValue(_occurrenceSchedule, PropertyIds.ArchiveEventOccurrenceSchedule);
                return _occurrenceSchedule;
            }
            set { _occurrenceSchedule = value; }
        }
        TrimDateTime _occurrencesStartOn;
        [DataMember(Name = "ArchiveEventOccurrencesStartOn")]
        [ApiMember(Name = "ArchiveEventOccurrencesStartOn", DataType = "object", IsRequired = false)]
        public TrimDateTime OccurrencesStartOn
        {
            get
            {
                _occurrencesStartOn = base.setPropertyValue(_occurrencesStartOn, PropertyIds.ArchiveEventOccurrencesStartOn);
                return _occurrencesStartOn;
            }
            set { _occurrencesStartOn = value; }
        }
        TrimProperty<OccurrenceTypes> _occurrenceType;
        [DataMember(Name = "ArchiveEventOccurrenceType")]
        [ApiAllowableValues("ArchiveEventOccurrenceType", typeof(OccurrenceTypes))]
        [ApiMember(Name = "ArchiveEventOccurrenceType", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimProperty<OccurrenceTypes> OccurrenceType
        {
            get
            {
                _occurrenceType = base.setPropertyValue(_occurrenceType, PropertyIds.ArchiveEventOccurrenceType);
                return _occurrenceType;
            }
            set { _occurrenceType = value; }
        }
        TrimDateTime _oneOffOccurrenceDate;
        [DataMember(Name = "ArchiveEventOneOffOccurrenceDate")]
        [ApiMember(Name = "ArchiveEventOneOffOccurrenceDate", DataType = "object", IsRequired = false)]
        public TrimDateTime OneOffOccurrenceDate
        {
            get
            {
                _oneOffOccurrenceDate = base.setPropertyValue(_oneOffOccurrenceDate, PropertyIds.ArchiveEventOneOffOccurrenceDate);
                return _oneOffOccurrenceDate;
            }
            set { _oneOffOccurrenceDate = value; }
        }
        TrimProperty<int> _reminderDays;
        /// <summary>
        /// ReminderDays is a plain integer wrapper with no Verb restriction.
        /// </summary>
        [DataMember(Name = "ArchiveEventReminderDays")]
        [ApiMember(Name = "ArchiveEventReminderDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ReminderDays
        {
            get
            {
                _reminderDays = base.setPropertyValue(_reminderDays, PropertyIds.ArchiveEventReminderDays);
                return _reminderDays;
            }
            set { _reminderDays = value; }
        }
        TrimStringProperty _title;
        /// <summary>
        /// Title is the only member of ArchiveEventRef with IsRequired = true, so the API metadata
        /// marks it mandatory; every other member here is optional.
        /// </summary>
        [DataMember(Name = "ArchiveEventTitle")]
        [ApiMember(Name = "ArchiveEventTitle", DataType = "string", IsRequired = true)]
        public TrimStringProperty Title
        {
            get
            {
                _title = base.setPropertyValue(_title, PropertyIds.ArchiveEventTitle);
                return _title;
            }
            set { _title = value; }
        }


    }



    /// <summary>
    /// Child object for one occurrence of an archive event; it has its own _notes field, separate
    /// from the one in ArchiveEventRef, and reads it through a different PropertyIds key.
    /// </summary>
    [DataContract]
    public class ArchiveEventOccurrenceRef : TrimChildObject
    {

        /// <summary>
        /// Reports BaseObjectTypes.ArchiveEventOccurrence so the TrimChildObject base knows which
        /// kind of child this is.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ArchiveEventOccurrence;
        }

        TrimDateTime _dateAdded;
        /// <summary>
        /// DateAdded and OccurrenceDate are GET-only in the metadata; only Notes is documented for
        /// every verb in this class.
        /// </summary>
        [DataMember(Name = "ArchiveEventOccurrenceDateAdded")]
        [ApiMember(Name = "ArchiveEventOccurrenceDateAdded", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateAdded
        {
            get
            {
                _dateAdded = base.setPropertyValue(_dateAdded, PropertyIds.ArchiveEventOccurrenceDateAdded);
                return _dateAdded;
            }
            set { _dateAdded = value; }
        }
        TrimStringProperty _notes;
        [DataMember(Name = "ArchiveEventOccurrenceNotes")]
        [ApiMember(Name = "ArchiveEventOccurrenceNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                // Uses PropertyIds.ArchiveEventOccurrenceNotes, not the parent's
                // ArchiveEventNotes, so the two Notes properties are fetched independently.
                _notes = base.setPropertyValue(_notes, PropertyIds.ArchiveEventOccurrenceNotes);
                return _notes;
            }
            set { _notes = value; }
        }
        TrimDateTime _occurrenceDate;
        [DataMember(Name = "ArchiveEventOccurrenceOccurrenceDate")]
        [ApiMember(Name = "ArchiveEventOccurrenceOccurrenceDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime OccurrenceDate
        {
            get
            {
                _occurrenceDate = base.setPropertyValue(_occurrenceDate, PropertyIds.ArchiveEventOccurrenceOccurrenceDate);
                return _occurrenceDate;
            }
            set { _occurrenceDate = value; }
        }

    }


}
