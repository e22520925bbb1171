/*
 * Defines the body of a ServiceStack POST to /Meeting that updates a meeting, with its reply typed
 * as MeetingsResponse. Almost every member pairs a private backing field with a property whose
 * getter passes the field and a key to the inherited setPropertyValue. The getter then writes the
 * result back into the field before returning it, so a read can replace what was assigned earlier.
 * DataMember names fix the serialized field names, and ApiMember attributes only add API metadata.
 * NotesUpdateType is the one auto-property and skips that step.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using ServiceStack;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The route declares only POST. The IReturn&lt;MeetingsResponse&gt; interface on the class
    /// tells typed ServiceStack clients which reply type to deserialize for this request.
    /// </summary>
    [Route("/Meeting", "POST")]
    [Api("Update a Meeting object.", BodyParameter = 0)]
    [DataContract]
    public class Meeting : TrimMainObject, IReturn<MeetingsResponse>, ITrimNotes, ITrimAccessControl
    {
        /// <summary>
        /// Overrides the base member so that this object reports BaseObjectTypes.Meeting as its
        /// type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Meeting;
        }

        /// <summary>
        /// Backing field for ChildDocuments. The getter overwrites it with whatever
        /// setPropertyValue returns for the "ChildDocuments" key, so a list assigned through the
        /// setter survives a read only if that call hands it back.
        /// </summary>
        private List<MeetingDocument> _childDocuments;
        [DataMember(Name = "ChildDocuments")]
        public List<MeetingDocument> ChildDocuments
        {
            get
            {
                // The child lists and the access-control members use string literal keys, while
                // the meeting fields further down use PropertyIds members.
                _childDocuments = setPropertyValue(_childDocuments, "ChildDocuments");
                return _childDocuments;
            }
            set { _childDocuments = value; }
        }
        private List<MeetingInvitation> _childInvitations;
        [DataMember(Name = "ChildInvitations")]
        public List<MeetingInvitation> ChildInvitations
        {
            get
            {
                _childInvitations = setPropertyValue(_childInvitations, "ChildInvitations");
                return _childInvitations;
            }
            set { _childInvitations = value; }
        }
        /// <summary>
        /// Holds the access control list object, which is distinct from the AccessControl string
        /// property and the AllowedAccessControls array below; each has its own key and serialized
        /// name.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                _accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set { _accessControlList = value; }
        }
        /// <summary>
        /// An array of strings. Like the lists above, it stays null until it is assigned or
        /// setPropertyValue supplies a value.
        /// </summary>
        private string[] _allowedAccessControls;
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set { _allowedAccessControls = value; }
        }
        /// <summary>
        /// This getter asks setPropertyValue for the "AccessControl" key, but the member serializes
        /// as "MeetingAccessControl". Renaming the property or the DataMember changes only the wire
        /// name; changing the string changes what is looked up.
        /// </summary>
        private TrimStringProperty _accessControl;
        [DataMember(Name = "MeetingAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                _accessControl = setPropertyValue(_accessControl, "AccessControl");
                return _accessControl;
            }
            set { _accessControl = value; }
        }
        private TrimDateTime _agendaIssueDate;
        /// <summary>
        /// Dates are TrimDateTime wrappers, so the API metadata lists them with DataType "object"
        /// rather than as plain date strings.
        /// </summary>
        [DataMember(Name = "MeetingAgendaIssueDate")]
        [ApiMember(Name = "MeetingAgendaIssueDate", DataType = "object", IsRequired = false)]
        public TrimDateTime AgendaIssueDate
        {
            get
            {
                _agendaIssueDate = setPropertyValue(_agendaIssueDate, PropertyIds.MeetingAgendaIssueDate);
                return _agendaIssueDate;
            }
            set { _agendaIssueDate = value; }
        }
        private TrimProperty<bool> _agendaOpen;
        /// <summary>
        /// Verb = "GET" scopes this ApiMember entry to GET in the generated metadata. AgendaOpen,
        /// Apologies, Attendees, Invitations and Pending are the members marked this way.
        /// </summary>
        [DataMember(Name = "MeetingAgendaOpen")]
        [ApiMember(Name = "MeetingAgendaOpen", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> AgendaOpen
        {
            get
            {
                _agendaOpen = setPropertyValue(_agendaOpen, PropertyIds.MeetingAgendaOpen);
                return _agendaOpen;
            }
            set { _agendaOpen = value; }
        }
        /// <summary>
        /// AgendaRecord and MinutesRecord further down both use RecordRef, each with its own
        /// PropertyIds key.
        /// </summary>
        private RecordRef _agendaRecord;
        [DataMember(Name = "MeetingAgendaRecord")]
        [ApiMember(Name = "MeetingAgendaRecord", DataType = "object", IsRequired = false)]
        public RecordRef AgendaRecord
        {
            get
            {
                _agendaRecord = setPropertyValue(_agendaRecord, PropertyIds.MeetingAgendaRecord);
                return _agendaRecord;
            }
            set { _agendaRecord = value; }
        }
        private TrimStringProperty _apologies;
        [DataMember(Name = "MeetingApologies")]
        [ApiMember(Name = "MeetingApologies", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Apologies
        {
            get
            {
                _apologies = setPropertyValue(_apologies, PropertyIds.MeetingApologies);
                return _apologies;
            }
            set { _apologies = value; }
        }
        /// <summary>
        /// Attendees, Apologies and Invitations are exposed as single string properties, not as
        /// lists of people.
        /// </summary>
        private TrimStringProperty _attendees;
        [DataMember(Name = "MeetingAttendees")]
        [ApiMember(Name = "MeetingAttendees", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Attendees
        {
            get
            {
                _attendees = setPropertyValue(_attendees, PropertyIds.MeetingAttendees);
                return _attendees;
            }
            set { _attendees = value; }
        }
        /// <summary>
        /// Chair is typed as a LocationRef, the same reference type that MeetingPlace uses, so the
        /// metadata describes it as an object.
        /// </summary>
        private LocationRef _chair;
        [DataMember(Name = "MeetingChair")]
        [ApiMember(Name = "MeetingChair", DataType = "object", IsRequired = false)]
        public LocationRef Chair
        {
            get
            {
                _chair = setPropertyValue(_chair, PropertyIds.MeetingChair);
                return _chair;
            }
            set { _chair = value; }
        }
        private TrimStringProperty _invitations;
        [DataMember(Name = "MeetingInvitations")]
        [ApiMember(Name = "MeetingInvitations", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Invitations
        {
            get
            {
                _invitations = setPropertyValue(_invitations, PropertyIds.MeetingInvitations);
                return _invitations;
            }
            set { _invitations = value; }
        }
        private TrimDateTime _meetingDate;
        /// <summary>
        /// MeetingDate, MeetingType and Name are the three members marked IsRequired = true. That
        /// flag only appears in the API metadata, and nothing in this class checks that a value is
        /// present.
        /// </summary>
        [DataMember(Name = "MeetingMeetingDate")]
        [ApiMember(Name = "MeetingMeetingDate", DataType = "object", IsRequired = true)]
        public TrimDateTime MeetingDate
        {
            get
            {
                _meetingDate = setPropertyValue(_meetingDate, PropertyIds.MeetingMeetingDate);
                return _meetingDate;
            }
            set { _meetingDate = value; }
        }
        private TrimProperty<int> _meetingDuration;
        /// <summary>
        /// The duration is a TrimProperty&lt;int&gt;, documented as an integer. Whatever
        /// setPropertyValue returns for this key replaces the assigned value on each read.
        /// </summary>
        [DataMember(Name = "MeetingMeetingDuration")]
        [ApiMember(Name = "MeetingMeetingDuration", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> MeetingDuration
        {
            get
            {
                _meetingDuration = setPropertyValue(_meetingDuration, PropertyIds.MeetingMeetingDuration);
                return _meetingDuration;
            }
            set { _meetingDuration = value; }
        }
        private LocationRef _meetingPlace;
        [DataMember(Name = "MeetingMeetingPlace")]
        [ApiMember(Name = "MeetingMeetingPlace", DataType = "object", IsRequired = false)]
        public LocationRef MeetingPlace
        {
            get
            {
                _meetingPlace = setPropertyValue(_meetingPlace, PropertyIds.MeetingMeetingPlace);
                return _meetingPlace;
            }
            set { _meetingPlace = value; }
        }
        /// <summary>
        /// MeetingType holds a MeetingTypeRef reference rather than a name string.
        /// </summary>
        private MeetingTypeRef _meetingType;
        [DataMember(Name = "MeetingMeetingType")]
        [ApiMember(Name = "MeetingMeetingType", DataType = "object", IsRequired = true)]
        public MeetingTypeRef MeetingType
        {
            get
            {
                _meetingType = setPropertyValue(_meetingType, PropertyIds.MeetingMeetingType);
                return _meetingType;
            }
            set { _meetingType = value; }
        }
        private RecordRef _minutesRecord;
        [DataMember(Name = "MeetingMinutesRecord")]
        [ApiMember(Name = "MeetingMinutesRecord", DataType = "object", IsRequired = false)]
        public RecordRef MinutesRecord
        {
            get
            {
                _minutesRecord = setPropertyValue(_minutesRecord, PropertyIds.MeetingMinutesRecord);
                return _minutesRecord;
            }
            set { _minutesRecord = value; }
        }
        private TrimStringProperty _name;
        [DataMember(Name = "MeetingName")]
        [ApiMember(Name = "MeetingName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue(_name, PropertyIds.MeetingName);
                return _name;
            }
            set { _name = value; }
        }
        /// <summary>
        /// NotesUpdateType is never passed through setPropertyValue, so it returns exactly what was
        /// assigned or deserialized, and null if neither happened. ApiAllowableValues publishes the
        /// names of the NotesUpdateType enum as the accepted values.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        /// <summary>
        /// Backing field for the notes text, which is read and written through the same
        /// setPropertyValue step under PropertyIds.MeetingNotes.
        /// </summary>
        private TrimStringProperty _notes;
        [DataMember(Name = "MeetingNotes")]
        [ApiMember(Name = "MeetingNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.MeetingNotes);
                return _notes;
            }
            set { _notes = value; }
        }
        /// <summary>
        /// Pending is a boolean wrapper and, like AgendaOpen, is documented for GET only.
        /// </summary>
        private TrimProperty<bool> _pending;
        [DataMember(Name = "MeetingPending")]
        [ApiMember(Name = "MeetingPending", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> Pending
        {
            get
            {
                _pending = setPropertyValue(_pending, PropertyIds.MeetingPending);
                return _pending;
            }
            set { _pending = value; }
        }
        private TrimDateTime _submissionsCutoffDate;
        [DataMember(Name = "MeetingSubmissionsCutoffDate")]
        [ApiMember(Name = "MeetingSubmissionsCutoffDate", DataType = "object", IsRequired = false)]
        public TrimDateTime SubmissionsCutoffDate
        {
            get
            {
                // This getter follows the same write-back as the other dates: the value returned
                // for PropertyIds.MeetingSubmissionsCutoffDate becomes the field's new content
                // before it is returned.
                _submissionsCutoffDate = setPropertyValue(_submissionsCutoffDate, PropertyIds.MeetingSubmissionsCutoffDate);
                return _submissionsCutoffDate;
            }
            set { _submissionsCutoffDate = value; }
        }
    }
}
