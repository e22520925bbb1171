using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
	/// Defines the MeetingTypeUsualParticipant for TRIM via ServiceBase Children.
	/// </summary> 
    [DataContract]
    public class MeetingTypeUsualParticipantRef : TrimChildObject
    {
        //Returns the TRIM base object type for this class.  
        //Used by the ServiceStack service to construct a new TRIM object to serialise typically, so must handle null TRIM object refs (i.e. be able to construct a generic instance).
        protected override BaseObjectTypes getTrimType()
        {
            // This is a child object rather than a main object, so it has no access control
            // properties.
            return BaseObjectTypes.MeetingTypeUsualParticipant;
        }
            
        /// <summary>Gets or sets the name of the person to invite.</summary>
        [DataMember(Name = "MeetingTypeUsualParticipantInvitee")]
        [ApiMember(IsRequired = false, DataType = "string", Verb = "GET", Name = "MeetingTypeUsualParticipantInvitee")]
        public TrimStringProperty Invitee
        {
            get
            {
                // The invitee is documented as GET-only, even though the setter is available to
                // code.
                _invitee = setPropertyValue(_invitee, PropertyIds.MeetingTypeUsualParticipantInvitee);
                return _invitee;
            }
            set { _invitee = value; }
        }
        private TrimStringProperty _invitee = null;

        /// <summary>Gets or sets the position in the sequence of usual participants.</summary>
        [DataMember(Name = "MeetingTypeUsualParticipantSequenceNumber")]
        [ApiMember(IsRequired = false, DataType = "integer", Name = "MeetingTypeUsualParticipantSequenceNumber")]
        public TrimProperty<int> SequenceNumber
        {
            get
            {
                // This orders participants within their meeting type; uniqueness is not checked
                // here.
                _sequenceNumber = setPropertyValue(_sequenceNumber, PropertyIds.MeetingTypeUsualParticipantSequenceNumber);
                return _sequenceNumber;
            }
            set { _sequenceNumber = value; }
        }
        private TrimProperty<int> _sequenceNumber = null;

        /// <summary>Gets or sets  the type of invitation to send (24=chair, 25=normal, 26=absolute required, 27=optional contributor).</summary>
        [DataMember(Name = "MeetingTypeUsualParticipantTypeOfInvite")]
        [ApiAllowableValues("MeetingTypeUsualParticipantTypeOfInvite", typeof(InvitationType))]
        [ApiMember(IsRequired = false, DataType = "string", Name = "MeetingTypeUsualParticipantTypeOfInvite")]
        public TrimProperty<InvitationType> TypeOfInvite
        {
            get
            {
                // The summary lists numeric codes from 24 to 27, but the value is carried as
                // InvitationType and documented as a string.
                _typeOfInvite = setPropertyValue(_typeOfInvite, PropertyIds.MeetingTypeUsualParticipantTypeOfInvite);
                return _typeOfInvite;
            }
            set { _typeOfInvite = value; }
        }
        private TrimProperty<InvitationType> _typeOfInvite = null;

        /// <summary>
        /// Creates a new MeetingTypeUsualParticipantRef object.
        /// </summary>
        public MeetingTypeUsualParticipantRef() : base() {}    
    }
}
