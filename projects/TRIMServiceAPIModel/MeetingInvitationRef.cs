using IXVEVO.GARROLOR.ServiceModel.Adapters;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This is a child object whose serialized names carry the "MeetingInvitation" prefix.
    /// </summary>
    [DataContract]
    public class MeetingInvitationRef : TrimChildObject
    {
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _invitee;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _notes;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _sequenceNumber;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.AttendanceType> _typeOfAttendee;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.InvitationType> _typeOfInvite;

        /// <summary>
        /// Gets the object's TRIM base object type.
        /// </summary>
        /// <value>
        /// The type of the base object as defined by the appropriate BaseObjectTypes enumeration.
        /// </value>
        protected override global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes getTrimType()
        {
            // Identifies this child as a meeting invitation for the base class.
            return global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes.MeetingInvitation;
        }

		/// <summary>
        /// The person or body who is attending the meeting.
        /// </summary>
        /// <value>
        /// The 'Invitee' property of the MeetingInvitation RecordType instance.
        /// </value>
		[DataMember(Name="MeetingInvitationInvitee")]
        [ApiMember(Name="MeetingInvitationInvitee", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Invitee 
		{ 
			get 
			{
				// Verb="GET" documents the invitee as read-only; notes, sequence number and types
				// are documented as settable.
				this._invitee = base.setPropertyValue(this._invitee, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MeetingInvitationInvitee);
				return this._invitee;
			}
			set { this._invitee = value; }
		}

		/// <summary>
        /// Notes concerning an attendee.
        /// </summary>
        /// <value>
        /// The 'Notes' property of the MeetingInvitation RecordType instance.
        /// </value>
		[DataMember(Name="MeetingInvitationNotes")]
        [ApiMember(Name="MeetingInvitationNotes", DataType="string", IsRequired=false)]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Notes 
		{ 
			get 
			{
				// Reading replaces the cached field with the result of setPropertyValue.
				this._notes = base.setPropertyValue(this._notes, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MeetingInvitationNotes);
				return this._notes;
			}
			set { this._notes = value; }
		}

		/// <summary>
        /// The sequence number of the invitee.
        /// </summary>
        /// <value>
        /// The 'SequenceNumber' property of the MeetingInvitation RecordType instance.
        /// </value>
		[DataMember(Name="MeetingInvitationSequenceNumber")]
        [ApiMember(Name="MeetingInvitationSequenceNumber", DataType="integer", IsRequired=false)]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> SequenceNumber 
		{ 
			get 
			{
				this._sequenceNumber = base.setPropertyValue(this._sequenceNumber, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MeetingInvitationSequenceNumber);
				return this._sequenceNumber;
			}
			set { this._sequenceNumber = value; }
		}

		/// <summary>
        /// The type of attended for the meeting.
        /// </summary>
        /// <value>
        /// The 'TypeOfAttendee' property of the MeetingInvitation RecordType instance.
        /// </value>
		[DataMember(Name="MeetingInvitationTypeOfAttendee")]
		[global::ServiceStack.ApiAllowableValuesAttribute("MeetingInvitationTypeOfAttendee", typeof(IXVEVO.GARROLOR.ServiceModel.AttendanceType))]
        [ApiMember(Name="MeetingInvitationTypeOfAttendee", DataType="string", IsRequired=false)]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.AttendanceType> TypeOfAttendee 
		{ 
			get 
			{
				// The value is documented as a string restricted to AttendanceType names.
				this._typeOfAttendee = base.setPropertyValue(this._typeOfAttendee, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MeetingInvitationTypeOfAttendee);
				return this._typeOfAttendee;
			}
			set { this._typeOfAttendee = value; }
		}

		/// <summary>
        /// The actual status of the attendee.
        /// </summary>
        /// <value>
        /// The 'TypeOfInvite' property of the MeetingInvitation RecordType instance.
        /// </value>
		[DataMember(Name="MeetingInvitationTypeOfInvite")]
		[global::ServiceStack.ApiAllowableValuesAttribute("MeetingInvitationTypeOfInvite", typeof(IXVEVO.GARROLOR.ServiceModel.InvitationType))]
        [ApiMember(Name="MeetingInvitationTypeOfInvite", DataType="string", IsRequired=false)]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.InvitationType> TypeOfInvite 
		{ 
			get 
			{
				// The value is documented as a string restricted to InvitationType names, which is
				// a separate enum from the attendee type.
				this._typeOfInvite = base.setPropertyValue(this._typeOfInvite, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MeetingInvitationTypeOfInvite);
				return this._typeOfInvite;
			}
			set { this._typeOfInvite = value; }
		}
    }
}
