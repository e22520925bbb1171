/*
 * Defines the MeetingInvitation data contract, a TrimChildObject posted to /MeetingInvitation
 * whose members are serialized under their DataMember names. Most properties wrap a private field.
 * The getter passes that field and a PropertyIds entry to the inherited setPropertyValue, keeps
 * the result in the field and returns it, while the setter stores the value as given.
 * NotesUpdateType is the exception: a plain auto-property that never goes through
 * setPropertyValue. The invitee appears twice, as a string and as a LocationRef, and only the
 * LocationRef form is marked required.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    ///<Summary>
    ///MeetingInvitation
    ///</Summary>
    [Route("/MeetingInvitation", "POST")]
    [ApiAttribute(Description="Update a MeetingInvitation object.", BodyParameter=0)]
    [DataContract]
    public partial class MeetingInvitation
        : TrimChildObject
    {
        ///<Summary>
        ///Get the TrimBaseObjectType.
        ///</Summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Identifies this contract to the base type as BaseObjectTypes.MeetingInvitation.
            return BaseObjectTypes.MeetingInvitation;
        }

        TrimStringProperty _invitee;
        ///<summary>
        /// .Invitee
        ///</summary>
        [DataMember(Name="MeetingInvitationInvitee")]
        [ApiMember(Verb="GET", Name="MeetingInvitationInvitee", IsRequired=false, DataType="string")]
        public TrimStringProperty Invitee
        {
            get
            {
                // Invitee is documented for GET only; the read still replaces _invitee with
                // whatever setPropertyValue returns.
                _invitee = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_invitee, PropertyIds.MeetingInvitationInvitee);
                return _invitee;
            }
            set
            {
                _invitee = value;
            }           
        }

        LocationRef _inviteeLocation;
        ///<summary>
        /// .Invitee  '_TI_RRef_1315031'
        ///</summary>
        [DataMember(Name="MeetingInvitationInviteeLocation")]
        [ApiMember(Name="MeetingInvitationInviteeLocation", IsRequired=true, DataType="object")]
        public LocationRef InviteeLocation
        {
            get
            {
                // InviteeLocation carries IsRequired=true, unlike the string Invitee, so the API
                // metadata lists it as required for this POST.
                _inviteeLocation = this.setPropertyValue<GARROLOR.ServiceModel.LocationRef>(_inviteeLocation, PropertyIds.MeetingInvitationInviteeLocation);
                return _inviteeLocation;
            }
            set
            {
                _inviteeLocation = value;
            }           
        }

        /// <summary>
        /// .DocsString
        /// </summary>
        [DataMember(Name="NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name="NotesUpdateType", IsRequired=false, DataType="string")]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        /// <summary>
        /// NotesUpdateType just above is serialized under the unprefixed name NotesUpdateType and
        /// returns exactly what was assigned, whereas Notes is read through setPropertyValue.
        /// </summary>
        TrimStringProperty _notes;
        ///<summary>
        /// .DocsString
        ///</summary>
        [DataMember(Name="MeetingInvitationNotes")]
        [ApiMember(Name="MeetingInvitationNotes", IsRequired=false, DataType="string")]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_notes, PropertyIds.MeetingInvitationNotes);
                return _notes;
            }
            set
            {
                _notes = value;
            }           
        }

        LocationRef _proxy;
        ///<summary>
        /// .Proxy  '_TI_Rrf_1315031'
        ///</summary>
        [DataMember(Name="MeetingInvitationProxy")]
        [ApiMember(Name="MeetingInvitationProxy", IsRequired=false, DataType="object")]
        public LocationRef Proxy
        {
            get
            {
                // Proxy is an optional LocationRef that is read through its own PropertyIds entry,
                // separate from InviteeLocation.
                _proxy = this.setPropertyValue<GARROLOR.ServiceModel.LocationRef>(_proxy, PropertyIds.MeetingInvitationProxy);
                return _proxy;
            }
            set
            {
                _proxy = value;
            }           
        }

        TrimProperty<System.Int32> _sequenceNumber;
        ///<summary>
        /// .Invitee  '_TI_Seq_1315031'
        ///</summary>
        [DataMember(Name="MeetingInvitationSequenceNumber")]
        [ApiMember(Name="MeetingInvitationSequenceNumber", IsRequired=false, DataType="integer")]
        public TrimProperty<System.Int32> SequenceNumber
        {
            get
            {
                // Sequence value is an Int32 wrapped in TrimProperty and documented as integer.
                _sequenceNumber = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<System.Int32>>(_sequenceNumber, PropertyIds.MeetingInvitationSequenceNumber);
                return _sequenceNumber;
            }
            set
            {
                _sequenceNumber = value;
            }           
        }

        TrimProperty<AttendanceType> _typeOfAttendee;
        ///<summary>
        /// .Invitee  -  .Invitee
        ///</summary>
        [DataMember(Name="MeetingInvitationTypeOfAttendee")]
        [ApiAllowableValues("MeetingInvitationTypeOfAttendee", typeof(AttendanceType))]
        [ApiMember(Name="MeetingInvitationTypeOfAttendee", IsRequired=false, DataType="string")]
        public TrimProperty<AttendanceType> TypeOfAttendee
        {
            get
            {
                // ApiAllowableValues publishes the AttendanceType members as the accepted strings
                // for this property.
                _typeOfAttendee = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<AttendanceType>>(_typeOfAttendee, PropertyIds.MeetingInvitationTypeOfAttendee);
                return _typeOfAttendee;
            }
            set
            {
                _typeOfAttendee = value;
            }           
        }

        TrimProperty<InvitationType> _typeOfInvite;
        ///<summary>
        /// .Invitee
        ///</summary>
        [DataMember(Name="MeetingInvitationTypeOfInvite")]
        [ApiAllowableValues("MeetingInvitationTypeOfInvite", typeof(InvitationType))]
        [ApiMember(Name="MeetingInvitationTypeOfInvite", IsRequired=false, DataType="string")]
        public TrimProperty<InvitationType> TypeOfInvite
        {
            get
            {
                // Same pattern with InvitationType as the allowed values; each property passes its
                // own PropertyIds member, so a copied block left with the old id would read
                // another property's value.
                _typeOfInvite = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<InvitationType>>(_typeOfInvite, PropertyIds.MeetingInvitationTypeOfInvite);
                return _typeOfInvite;
            }
            set
            {
                _typeOfInvite = value;
            }           
        }
    }
}
