using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
	/// Defines the MeetingType for TRIM via ServiceBase Maintainables.
	/// </summary> 
    [DataContract]
    public class MeetingTypeRef : TrimMainObjectRef
    {
        //Returns the TRIM base object type for this class.  
        //Used by the ServiceStack service to construct a new TRIM object to serialise typically, so must handle null TRIM object refs (i.e. be able to construct a generic instance).
        protected override BaseObjectTypes getTrimType()
        {
            // This returns the meeting type constant, so a MeetingTypeRef must never be mapped to
            // a Meeting object.
            return BaseObjectTypes.MeetingType;
        }
            
        /// <summary>Gets or sets the Access Control List for this maintainable TRIM object instance.</summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList { get { _accessControlList = setPropertyValue(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }
        private TrimAccessControlList _accessControlList = null;

        /// <summary>Gets or sets the Access Controls for this meetingtype.</summary>
        [DataMember(Name = "AllowedAccessControls")]
        public String[] AllowedAccessControls { get { _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }
        private String[] _allowedAccessControls = null;

        /// <summary>Gets or sets the Access Control for this meeting type.</summary>
        [DataMember(Name = "MeetingTypeAccessControl")]
        public TrimStringProperty AccessControl 
        {
            get
            {
                // Same split as on Meeting: the lookup key "AccessControl" is not the serialised
                // name "MeetingTypeAccessControl".
                _accessControl = setPropertyValue(_accessControl, "AccessControl"); 
                return _accessControl; 
            }
            set { _accessControl = value; }
        }
        private TrimStringProperty _accessControl = null;

        /// <summary>Gets or sets the number of the next agenda issue to be prepared for meetings of this type.</summary>
        [DataMember(Name = "MeetingTypeAgendaIssue")]
        [ApiMember(IsRequired = false, DataType = "integer", Name = "MeetingTypeAgendaIssue")]
        public TrimProperty<int> AgendaIssue
        {
            get
            {
                // The value is the number of the next agenda issue, not a date, so it is exchanged
                // as an integer.
                _agendaIssue = setPropertyValue(_agendaIssue, PropertyIds.MeetingTypeAgendaIssue);
                return _agendaIssue;
            }
            set { _agendaIssue = value; }
        }
        private TrimProperty<int> _agendaIssue = null;

        /// <summary>Gets or sets the description of the next agenda issue to be prepared for meetings of this type.</summary>
        [DataMember(Name = "MeetingTypeAgendaIssueDesc")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingTypeAgendaIssueDesc")]
        public TrimStringProperty AgendaIssueDesc
        {
            get
            {
                _agendaIssueDesc = setPropertyValue(_agendaIssueDesc, PropertyIds.MeetingTypeAgendaIssueDesc);
                return _agendaIssueDesc;
            }
            set { _agendaIssueDesc = value; }
        }
        private TrimStringProperty _agendaIssueDesc = null;

        /// <summary>Gets or sets the interval before a meeting of this type when agenda issuance is scheduled.</summary>
        [DataMember(Name = "MeetingTypeAgendaIssueInterval")]
        [ApiAllowableValues("MeetingTypeAgendaIssueInterval", typeof(TimeInterval))]
        [ApiMember(IsRequired = false, DataType = "string", Name = "MeetingTypeAgendaIssueInterval")]
        public TrimProperty<TimeInterval> AgendaIssueInterval
        {
            get
            {
                // The allowed values shown in the docs come from the TimeInterval enum, so adding
                // an enum member widens the documented choices automatically.
                _agendaIssueInterval = setPropertyValue(_agendaIssueInterval, PropertyIds.MeetingTypeAgendaIssueInterval);
                return _agendaIssueInterval;
            }
            set { _agendaIssueInterval = value; }
        }
        private TrimProperty<TimeInterval> _agendaIssueInterval = null;

        /// <summary>Gets the date/time the agenda template was last modified.</summary>
        [DataMember(Name = "MeetingTypeAtDocDateModified")]
        [ApiMember(IsRequired = false, DataType = "object", Verb = "GET", Name = "MeetingTypeAtDocDateModified")]
        public TrimDateTime AtDocDateModified
        {
            get
            {
                // The AtDoc properties describe the bound agenda template and are documented as
                // GET-only.
                _atDocDateModified = setPropertyValue(_atDocDateModified, PropertyIds.MeetingTypeAtDocDateModified);
                return _atDocDateModified;
            }
            set { _atDocDateModified = value; }
        }
        private TrimDateTime _atDocDateModified = null;

        /// <summary>Gets the bound file extension for the agenda template.</summary>
        [DataMember(Name = "MeetingTypeAtDocExtension")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingTypeAtDocExtension")]
        public TrimStringProperty AtDocExtension
        {
            get
            {
                _atDocExtension = setPropertyValue(_atDocExtension, PropertyIds.MeetingTypeAtDocExtension);
                return _atDocExtension;
            }
            set { _atDocExtension = value; }
        }
        private TrimStringProperty _atDocExtension = null;

        /// <summary>Gets the size of the file in bytes.</summary>
        [DataMember(Name = "MeetingTypeAtDocSize")]
        [ApiMember(IsRequired = false, DataType = "integer", Verb = "GET", Name = "MeetingTypeAtDocSize")]
        public TrimProperty<long> AtDocSize
        {
            get
            {
                // The size is held as a long because template files can exceed the int range,
                // which is about 2 GB.
                _atDocSize = setPropertyValue(_atDocSize, PropertyIds.MeetingTypeAtDocSize);
                return _atDocSize;
            }
            set { _atDocSize = value; }
        }
        private TrimProperty<long> _atDocSize = null;

        /// <summary>Gets the document store ID subdirectory for the agenda template.</summary>
        [DataMember(Name = "MeetingTypeAtDocStoreId")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingTypeAtDocStoreId")]
        public TrimStringProperty AtDocStoreId
        {
            get
            {
                // The value is a document store subdirectory identifier, not a file path.
                _atDocStoreId = setPropertyValue(_atDocStoreId, PropertyIds.MeetingTypeAtDocStoreId);
                return _atDocStoreId;
            }
            set { _atDocStoreId = value; }
        }
        private TrimStringProperty _atDocStoreId = null;

        /// <summary>Gets or sets the date and time of the most recently held meeting of this type.</summary>
        [DataMember(Name = "MeetingTypeLatestMeeting")]
        [ApiMember(IsRequired = false, DataType = "object", Name = "MeetingTypeLatestMeeting")]
        public TrimDateTime LatestMeeting
        {
            get
            {
                // The value is documented as settable, unlike NextMeeting, which is GET-only.
                _latestMeeting = setPropertyValue(_latestMeeting, PropertyIds.MeetingTypeLatestMeeting);
                return _latestMeeting;
            }
            set { _latestMeeting = value; }
        }
        private TrimDateTime _latestMeeting = null;

        /// <summary>Gets or sets the description of the meeting frequency.</summary>
        [DataMember(Name = "MeetingTypeMeeetingFrequencyDesc")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingTypeMeeetingFrequencyDesc")]
        public TrimStringProperty MeeetingFrequencyDesc
        {
            get
            {
                // The triple-e spelling is part of the serialised name and of the PropertyIds
                // member; correcting only one breaks the mapping or the wire contract.
                _meeetingFrequencyDesc = setPropertyValue(_meeetingFrequencyDesc, PropertyIds.MeetingTypeMeeetingFrequencyDesc);
                return _meeetingFrequencyDesc;
            }
            set { _meeetingFrequencyDesc = value; }
        }
        private TrimStringProperty _meeetingFrequencyDesc = null;

        /// <summary>Gets or sets the estimated duration of meetings of this type (in minutes).</summary>
        [DataMember(Name = "MeetingTypeMeetingDuration")]
        [ApiMember(IsRequired = false, DataType = "integer", Name = "MeetingTypeMeetingDuration")]
        public TrimProperty<int> MeetingDuration
        {
            get
            {
                // This is the default duration in minutes for meetings of this type, separate from
                // MeetingRef.MeetingDuration.
                _meetingDuration = setPropertyValue(_meetingDuration, PropertyIds.MeetingTypeMeetingDuration);
                return _meetingDuration;
            }
            set { _meetingDuration = value; }
        }
        private TrimProperty<int> _meetingDuration = null;

        /// <summary>Gets or sets the number of intervals between each meeting of this type.</summary>
        [DataMember(Name = "MeetingTypeMeetingFrequency")]
        [ApiMember(IsRequired = false, DataType = "integer", Name = "MeetingTypeMeetingFrequency")]
        public TrimProperty<int> MeetingFrequency
        {
            get
            {
                // The count combines with MeetingFrequencyType; for example, 2 with a weekly type
                // gives a meeting every two weeks.
                _meetingFrequency = setPropertyValue(_meetingFrequency, PropertyIds.MeetingTypeMeetingFrequency);
                return _meetingFrequency;
            }
            set { _meetingFrequency = value; }
        }
        private TrimProperty<int> _meetingFrequency = null;

        /// <summary>Gets or sets the time interval between each meeting of this type.</summary>
        [DataMember(Name = "MeetingTypeMeetingFrequencyType")]
        [ApiAllowableValues("MeetingTypeMeetingFrequencyType", typeof(DateInterval))]
        [ApiMember(IsRequired = false, DataType = "string", Name = "MeetingTypeMeetingFrequencyType")]
        public TrimProperty<DateInterval> MeetingFrequencyType
        {
            get
            {
                // The DateInterval enum supplies the unit used by MeetingFrequency, so the two are
                // read together.
                _meetingFrequencyType = setPropertyValue(_meetingFrequencyType, PropertyIds.MeetingTypeMeetingFrequencyType);
                return _meetingFrequencyType;
            }
            set { _meetingFrequencyType = value; }
        }
        private TrimProperty<DateInterval> _meetingFrequencyType = null;

        /// <summary>Gets or sets the day(s) on which meetings of this type are "snapped"; other days of the meeting are "snapped" to the same day in the week.</summary>
        [DataMember(Name = "MeetingTypeMeetingSnapDay")]
        [ApiAllowableValues("MeetingTypeMeetingSnapDay", typeof(DayOfTheWeek))]
        [ApiMember(IsRequired = false, DataType = "string", Name = "MeetingTypeMeetingSnapDay")]
        public TrimProperty<DayOfTheWeek> MeetingSnapDay
        {
            get
            {
                // When a meeting date is snapped to this day, the other dates shift to the same
                // weekday.
                _meetingSnapDay = setPropertyValue(_meetingSnapDay, PropertyIds.MeetingTypeMeetingSnapDay);
                return _meetingSnapDay;
            }
            set { _meetingSnapDay = value; }
        }
        private TrimProperty<DayOfTheWeek> _meetingSnapDay = null;

        /// <summary>Gets or sets  the inc/dec count by which to adjust other dates after snapping meeting date to snap day.</summary>
        [DataMember(Name = "MeetingTypeMeetingSnapDayCount")]
        [ApiMember(IsRequired = false, DataType = "integer", Name = "MeetingTypeMeetingSnapDayCount")]
        public TrimProperty<int> MeetingSnapDayCount
        {
            get
            {
                // This count moves the related dates by the stated amount after the snap, and it
                // may be negative.
                _meetingSnapDayCount = setPropertyValue(_meetingSnapDayCount, PropertyIds.MeetingTypeMeetingSnapDayCount);
                return _meetingSnapDayCount;
            }
            set { _meetingSnapDayCount = value; }
        }
        private TrimProperty<int> _meetingSnapDayCount = null;

        /// <summary>Gets or sets the time of the day that meetings of this type are scheduled to start.</summary>
        [DataMember(Name = "MeetingTypeMeetingTime")]
        [ApiMember(IsRequired = false, DataType = "integer", Name = "MeetingTypeMeetingTime")]
        public TrimProperty<int> MeetingTime
        {
            get
            {
                // The start time is an integer rather than a date, so its encoding comes from the
                // server and not from this class.
                _meetingTime = setPropertyValue(_meetingTime, PropertyIds.MeetingTypeMeetingTime);
                return _meetingTime;
            }
            set { _meetingTime = value; }
        }
        private TrimProperty<int> _meetingTime = null;

        /// <summary>Gets the  date/time the minutes template was last modified.</summary>
        [DataMember(Name = "MeetingTypeMtDocDateModified")]
        [ApiMember(IsRequired = false, DataType = "object", Verb = "GET", Name = "MeetingTypeMtDocDateModified")]
        public TrimDateTime MtDocDateModified
        {
            get
            {
                // The MtDoc properties mirror the AtDoc ones but describe the minutes template.
                _mtDocDateModified = setPropertyValue(_mtDocDateModified, PropertyIds.MeetingTypeMtDocDateModified);
                return _mtDocDateModified;
            }
            set { _mtDocDateModified = value; }
        }
        private TrimDateTime _mtDocDateModified = null;

        /// <summary>Gets the bound file extension of the minutes template.</summary>
        [DataMember(Name = "MeetingTypeMtDocExtension")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingTypeMtDocExtension")]
        public TrimStringProperty MtDocExtension
        {
            get
            {
                _mtDocExtension = setPropertyValue(_mtDocExtension, PropertyIds.MeetingTypeMtDocExtension);
                return _mtDocExtension;
            }
            set { _mtDocExtension = value; }
        }
        private TrimStringProperty _mtDocExtension = null;

        /// <summary>Gets the size of the file in bytes.</summary>
        [DataMember(Name = "MeetingTypeMtDocSize")]
        [ApiMember(IsRequired = false, DataType = "integer", Verb = "GET", Name = "MeetingTypeMtDocSize")]
        public TrimProperty<long> MtDocSize
        {
            get
            {
                // The value is a long for the same reason as AtDocSize, so large template files do
                // not overflow.
                _mtDocSize = setPropertyValue(_mtDocSize, PropertyIds.MeetingTypeMtDocSize);
                return _mtDocSize;
            }
            set { _mtDocSize = value; }
        }
        private TrimProperty<long> _mtDocSize = null;

        /// <summary>Gets the document store ID subdirectory for the minutes template.</summary>
        [DataMember(Name = "MeetingTypeMtDocStoreId")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingTypeMtDocStoreId")]
        public TrimStringProperty MtDocStoreId
        {
            get
            {
                _mtDocStoreId = setPropertyValue(_mtDocStoreId, PropertyIds.MeetingTypeMtDocStoreId);
                return _mtDocStoreId;
            }
            set { _mtDocStoreId = value; }
        }
        private TrimStringProperty _mtDocStoreId = null;

        /// <summary>Gets or sets the name for this meeting type.</summary>
        [DataMember(Name = "MeetingTypeName")]
        [ApiMember(IsRequired = true, DataType = "string", Name = "MeetingTypeName")]
        public TrimStringProperty Name
        {
            get
            {
                // This is the only property on the type marked IsRequired.
                _name = setPropertyValue(_name, PropertyIds.MeetingTypeName);
                return _name;
            }
            set { _name = value; }
        }
        private TrimStringProperty _name = null;

        /// <summary>Gets or sets the date and time of the next meeting of this type.</summary>
        [DataMember(Name = "MeetingTypeNextMeeting")]
        [ApiMember(IsRequired = false, DataType = "object", Verb = "GET", Name = "MeetingTypeNextMeeting")]
        public TrimDateTime NextMeeting
        {
            get
            {
                // The date is GET-only in the docs, unlike LatestMeeting, which is settable.
                _nextMeeting = setPropertyValue(_nextMeeting, PropertyIds.MeetingTypeNextMeeting);
                return _nextMeeting;
            }
            set { _nextMeeting = value; }
        }
        private TrimDateTime _nextMeeting = null;

        /// <summary>Gets or sets the notes for this meeting type.</summary>
        [DataMember(Name = "MeetingTypeNotes")]
        [ApiMember(IsRequired = false, DataType = "string", Name = "MeetingTypeNotes")]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.MeetingTypeNotes);
                return _notes;
            }
            set { _notes = value; }
        }
        private TrimStringProperty _notes = null;

        /// <summary>Gets or sets whether agenda items should be numbered.</summary>
        [DataMember(Name = "MeetingTypeOutlineNumbering")]
        [ApiAllowableValues("MeetingTypeOutlineNumbering", typeof(OutlineNumberType))]
        [ApiMember(IsRequired = false, DataType = "string", Name = "MeetingTypeOutlineNumbering")]
        public TrimProperty<OutlineNumberType> OutlineNumbering
        {
            get
            {
                // Although the summary reads as a yes/no choice, the values come from the
                // OutlineNumberType enum rather than a bool.
                _outlineNumbering = setPropertyValue(_outlineNumbering, PropertyIds.MeetingTypeOutlineNumbering);
                return _outlineNumbering;
            }
            set { _outlineNumbering = value; }
        }
        private TrimProperty<OutlineNumberType> _outlineNumbering = null;

        /// <summary>Gets or sets the number of the next submission cut-off to be prepared for meetings of this type.</summary>
        [DataMember(Name = "MeetingTypeSubmissionCutoff")]
        [ApiMember(IsRequired = false, DataType = "integer", Name = "MeetingTypeSubmissionCutoff")]
        public TrimProperty<int> SubmissionCutoff
        {
            get
            {
                // The value is a sequence number for the next cut-off, paired with
                // SubmissionCutoffDesc and SubmissionCutoffInterval.
                _submissionCutoff = setPropertyValue(_submissionCutoff, PropertyIds.MeetingTypeSubmissionCutoff);
                return _submissionCutoff;
            }
            set { _submissionCutoff = value; }
        }
        private TrimProperty<int> _submissionCutoff = null;

        /// <summary>Gets or sets the description of the next submission cut-off to be prepared for meetings of this type.</summary>
        [DataMember(Name = "MeetingTypeSubmissionCutoffDesc")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingTypeSubmissionCutoffDesc")]
        public TrimStringProperty SubmissionCutoffDesc
        {
            get
            {
                _submissionCutoffDesc = setPropertyValue(_submissionCutoffDesc, PropertyIds.MeetingTypeSubmissionCutoffDesc);
                return _submissionCutoffDesc;
            }
            set { _submissionCutoffDesc = value; }
        }
        private TrimStringProperty _submissionCutoffDesc = null;

        /// <summary>Gets or sets the interval before a meeting of this type when submissions cut-off is scheduled.</summary>
        [DataMember(Name = "MeetingTypeSubmissionCutoffInterval")]
        [ApiAllowableValues("MeetingTypeSubmissionCutoffInterval", typeof(TimeInterval))]
        [ApiMember(IsRequired = false, DataType = "string", Name = "MeetingTypeSubmissionCutoffInterval")]
        public TrimProperty<TimeInterval> SubmissionCutoffInterval
        {
            get
            {
                // The interval is measured back from the meeting date and uses the same
                // TimeInterval enum as AgendaIssueInterval.
                _submissionCutoffInterval = setPropertyValue(_submissionCutoffInterval, PropertyIds.MeetingTypeSubmissionCutoffInterval);
                return _submissionCutoffInterval;
            }
            set { _submissionCutoffInterval = value; }
        }
        private TrimProperty<TimeInterval> _submissionCutoffInterval = null;

        /// <summary>
        /// Creates a new MeetingTypeRef object.
        /// </summary>
        public MeetingTypeRef() : base() {}
    }
}
