/*
 * Defines the MeetingTypeUsualParticipant data contract, a TrimChildObject posted to
 * /MeetingTypeUsualParticipant. It has the same invitee, sequence and invite-type shape as
 * MeetingInvitation, but with its own serialized names and PropertyIds entries. Each getter passes
 * its backing field and id to the inherited setPropertyValue, stores the result in the field and
 * returns it. Each setter stores the value unchanged. The LocationRef invitee is the only member
 * marked required.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    ///<Summary>
    ///MeetingTypeUsualParticipant
    ///</Summary>
    [Route("/MeetingTypeUsualParticipant", "POST")]
    [ApiAttribute(Description="Update a MeetingTypeUsualParticipant object.", BodyParameter=0)]
    [DataContract]
    public partial class MeetingTypeUsualParticipant
        : TrimChildObject
    {
        ///<Summary>
        ///Get the TrimBaseObjectType.
        ///</Summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Maps this class to BaseObjectTypes.MeetingTypeUsualParticipant for the base type.
            return BaseObjectTypes.MeetingTypeUsualParticipant;
        }

        TrimStringProperty _invitee;
        ///<summary>
        /// .Invitee
        ///</summary>
        [DataMember(Name="MeetingTypeUsualParticipantInvitee")]
        [ApiMember(Verb="GET", Name="MeetingTypeUsualParticipantInvitee", IsRequired=false, DataType="string")]
        public TrimStringProperty Invitee
        {
            get
            {
                // Documented for GET only, but the setter still assigns the field directly.
                _invitee = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_invitee, PropertyIds.MeetingTypeUsualParticipantInvitee);
                return _invitee;
            }
            set
            {
                _invitee = value;
            }           
        }

        LocationRef _inviteeLocation;
        ///<summary>
        /// .Invitee  '_TI_RRef_1250032'
        ///</summary>
        [DataMember(Name="MeetingTypeUsualParticipantInviteeLocation")]
        [ApiMember(Name="MeetingTypeUsualParticipantInviteeLocation", IsRequired=true, DataType="object")]
        public LocationRef InviteeLocation
        {
            get
            {
                // Marked required in the metadata; it reads through the participant-specific
                // PropertyIds entry, not the MeetingInvitation one.
                _inviteeLocation = this.setPropertyValue<GARROLOR.ServiceModel.LocationRef>(_inviteeLocation, PropertyIds.MeetingTypeUsualParticipantInviteeLocation);
                return _inviteeLocation;
            }
            set
            {
                _inviteeLocation = value;
            }           
        }

        TrimProperty<System.Int32> _sequenceNumber;
        ///<summary>
        /// .Invitee  '_TI_Seq_1250032'
        ///</summary>
        [DataMember(Name="MeetingTypeUsualParticipantSequenceNumber")]
        [ApiMember(Name="MeetingTypeUsualParticipantSequenceNumber", IsRequired=false, DataType="integer")]
        public TrimProperty<System.Int32> SequenceNumber
        {
            get
            {
                // Int32 sequence value wrapped in TrimProperty and documented as integer.
                _sequenceNumber = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<System.Int32>>(_sequenceNumber, PropertyIds.MeetingTypeUsualParticipantSequenceNumber);
                return _sequenceNumber;
            }
            set
            {
                _sequenceNumber = value;
            }           
        }

        TrimProperty<InvitationType> _typeOfInvite;
        ///<summary>
        /// .Invitee
        ///</summary>
        [DataMember(Name="MeetingTypeUsualParticipantTypeOfInvite")]
        [ApiAllowableValues("MeetingTypeUsualParticipantTypeOfInvite", typeof(InvitationType))]
        [ApiMember(Name="MeetingTypeUsualParticipantTypeOfInvite", IsRequired=false, DataType="string")]
        public TrimProperty<InvitationType> TypeOfInvite
        {
            get
            {
                // Allowed values come from InvitationType, the same enum that MeetingInvitation
                // uses for its invite type.
                _typeOfInvite = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<InvitationType>>(_typeOfInvite, PropertyIds.MeetingTypeUsualParticipantTypeOfInvite);
                return _typeOfInvite;
            }
            set
            {
                _typeOfInvite = value;
            }           
        }
    }
}
