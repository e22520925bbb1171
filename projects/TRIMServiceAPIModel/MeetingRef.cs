using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
	/// Defines the Meeting for TRIM via ServiceBase Maintainables.
	/// </summary> 
    [DataContract]
    public class MeetingRef : TrimMainObjectRef
    {       
        //Returns the TRIM base object type for this class.  
        //Used by the ServiceStack service to construct a new TRIM object to serialise typically, so must handle null TRIM object refs (i.e. be able to construct a generic instance).
        protected override BaseObjectTypes getTrimType()
        {
            // The service builds its TRIM object from this value even when no object reference is
            // held, so it must stay a fixed constant and must not read instance state.
            return BaseObjectTypes.Meeting;
        }
            
        /// <summary>Gets or sets the Access Control List for this maintainable TRIM object instance.</summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList { get { _accessControlList = setPropertyValue(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }
        /// <summary>
        /// The getter always hands the current field to setPropertyValue and stores the result
        /// back, so a value assigned through the setter is what gets passed on the next read.
        /// </summary>
        private TrimAccessControlList _accessControlList = null;

        /// <summary>Gets or sets the Access Controls for this meeting.</summary>
        [DataMember(Name = "AllowedAccessControls")]
        public String[] AllowedAccessControls { get { _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }
        /// <summary>
        /// The lookup key is a plain string rather than a PropertyIds member, so renaming it here
        /// does not show up as a compile error.
        /// </summary>
        private String[] _allowedAccessControls = null;

        /// <summary>Gets or sets the Access Control for this meeting.</summary>
        [DataMember(Name = "MeetingAccessControl")]
        public TrimStringProperty AccessControl 
        {
            get
            {
                // The lookup key "AccessControl" differs from the serialised name
                // "MeetingAccessControl", so the two must be changed separately.
                _accessControl = setPropertyValue(_accessControl, "AccessControl"); 
                return _accessControl; 
            }
            // Assigning null leaves the field empty, and the next read passes null to
            // setPropertyValue again.
            set { _accessControl = value; }
        }
        private TrimStringProperty _accessControl = null;

        /// <summary>Gets or sets the date the agenda is scheduled to be issued for this meeting.</summary>
        [DataMember(Name = "MeetingAgendaIssueDate")]
        [ApiMember(IsRequired = false, DataType = "object", Name = "MeetingAgendaIssueDate")]
        public TrimDateTime AgendaIssueDate
        {
            get
            {
                // Date properties are documented as "object" because TrimDateTime is a wrapper
                // rather than a plain date string.
                _agendaIssueDate = setPropertyValue(_agendaIssueDate, PropertyIds.MeetingAgendaIssueDate);
                return _agendaIssueDate;
            }
            set { _agendaIssueDate = value; }
        }
        private TrimDateTime _agendaIssueDate = null;

        /// <summary>Gets or sets whether to display agenda to Records Online Users. Check returned item to see if it is set (no trueValue property if not set).</summary>
        [DataMember(Name = "MeetingAgendaOpen")]
        [ApiMember(IsRequired = false, DataType = "boolean", Verb = "GET", Name = "MeetingAgendaOpen")]
        public TrimProperty<bool> AgendaOpen
        {
            get
            {
                // Clients should check the returned item for a trueValue property, because an
                // unset flag and false are reported differently.
                _agendaOpen = setPropertyValue(_agendaOpen, PropertyIds.MeetingAgendaOpen);
                return _agendaOpen;
            }
            set { _agendaOpen = value; }
        }
        private TrimProperty<bool> _agendaOpen = null;

        /// <summary>Gets or sets the list of those persons at this meeting who have lodged their apologies.</summary>
        [DataMember(Name = "MeetingApologies")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingApologies")]
        public TrimStringProperty Apologies
        {
            get
            {
                // Apologies, Attendees and Invitations are documented for GET, so the generated
                // API docs list them only on reads even though the setters exist.
                _apologies = setPropertyValue(_apologies, PropertyIds.MeetingApologies);
                return _apologies;
            }
            set { _apologies = value; }
        }
        private TrimStringProperty _apologies = null;

        /// <summary>Gets or sets the list of those persons attending this meeting.</summary>
        [DataMember(Name = "MeetingAttendees")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingAttendees")]
        public TrimStringProperty Attendees
        {
            get
            {
                _attendees = setPropertyValue(_attendees, PropertyIds.MeetingAttendees);
                return _attendees;
            }
            set { _attendees = value; }
        }
        private TrimStringProperty _attendees = null;

        /// <summary>Gets or sets the list of those persons who were invited to attend this meeting (this property can only be set when the meeting is pending).</summary>
        [DataMember(Name = "MeetingInvitations")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingInvitations")]
        public TrimStringProperty Invitations
        {
            get
            {
                // The summary limits setting invitations to pending meetings, and this class does
                // not check that, so a write to a non-pending meeting is left to the server.
                _invitations = setPropertyValue(_invitations, PropertyIds.MeetingInvitations);
                return _invitations;
            }
            set { _invitations = value; }
        }
        private TrimStringProperty _invitations = null;

        /// <summary>Gets or sets the date the meeting is scheduled to be held.</summary>
        [DataMember(Name = "MeetingMeetingDate")]
        [ApiMember(IsRequired = true, DataType = "object", Name = "MeetingMeetingDate")]
        public TrimDateTime MeetingDate
        {
            get
            {
                // This is one of the two properties marked IsRequired, along with Name, so a new
                // meeting is documented as needing both.
                _meetingDate = setPropertyValue(_meetingDate, PropertyIds.MeetingMeetingDate);
                return _meetingDate;
            }
            set { _meetingDate = value; }
        }
        private TrimDateTime _meetingDate = null;

        /// <summary>Gets or sets the estimated duration of the meeting in minutes.</summary>
        [DataMember(Name = "MeetingMeetingDuration")]
        [ApiMember(IsRequired = false, DataType = "integer", Name = "MeetingMeetingDuration")]
        public TrimProperty<int> MeetingDuration
        {
            get
            {
                // The value is in minutes, so 90 means an hour and a half.
                _meetingDuration = setPropertyValue(_meetingDuration, PropertyIds.MeetingMeetingDuration);
                return _meetingDuration;
            }
            set { _meetingDuration = value; }
        }
        private TrimProperty<int> _meetingDuration = null;

        /// <summary>Gets or sets the Name for this meeting.</summary>
        [DataMember(Name = "MeetingName")]
        [ApiMember(IsRequired = true, DataType = "string", Name = "MeetingName")]
        public TrimStringProperty Name
        {
            get
            {
                // The C# name is Name, but it serialises as "MeetingName"; renaming the property
                // leaves the wire name unchanged.
                _name = setPropertyValue(_name, PropertyIds.MeetingName);
                return _name;
            }
            set { _name = value; }
        }
        private TrimStringProperty _name = null;

        /// <summary>Gets or sets the Notes for this meeting.</summary>
        [DataMember(Name = "MeetingNotes")]
        [ApiMember(IsRequired = false, DataType = "string", Name = "MeetingNotes")]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.MeetingNotes);
                return _notes;
            }
            set { _notes = value; }
        }
        private TrimStringProperty _notes = null;

        /// <summary>Gets or sets the whether to hide the meeting.  Returns unset if not hidden. (do not send empty values)</summary>
        [DataMember(Name = "MeetingPending")]
        [ApiMember(IsRequired = false, DataType = "boolean", Verb = "GET", Name = "MeetingPending")]
        public TrimProperty<bool> Pending
        {
            get
            {
                // The summary asks that empty values not be sent; an unset value here means the
                // meeting is not hidden.
                _pending = setPropertyValue(_pending, PropertyIds.MeetingPending);
                return _pending;
            }
            set { _pending = value; }
        }
        private TrimProperty<bool> _pending = null;

        /// <summary>Gets or sets the date at which the ability to submit agenda item proposals will cease for this meeting.</summary>
        [DataMember(Name = "MeetingSubmissionsCutoffDate")]
        [ApiMember(IsRequired = false, DataType = "object", Name = "MeetingSubmissionsCutoffDate")]
        public TrimDateTime SubmissionsCutoffDate
        {
            get
            {
                // The cutoff date is independent of MeetingDate, and this class does not check
                // that the cutoff falls before the meeting.
                _submissionsCutoffDate = setPropertyValue(_submissionsCutoffDate, PropertyIds.MeetingSubmissionsCutoffDate);
                return _submissionsCutoffDate;
            }
            set { _submissionsCutoffDate = value; }
        }
        private TrimDateTime _submissionsCutoffDate = null;

        /// <summary>
        /// Creates a new MeetingRef object.
        /// </summary>
        public MeetingRef() : base() {}
    }
}
