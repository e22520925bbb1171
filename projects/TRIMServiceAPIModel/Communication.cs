/*
 * Declares the request and data-contract type that ServiceStack binds to a POST on /Communication,
 * with typed clients expecting a CommunicationsResponse back. Each property pairs a private
 * backing field with a getter and a setter. The getter passes the field and a property id to the
 * inherited setPropertyValue and stores the result back in the field before returning it. The
 * setter stores the assigned value as is. Serialized names come from DataPropertyIds constants,
 * and ApiMember attributes describe each member in the service metadata, with Dated and Record
 * marked required. A list of CommunicationDetail children travels with the parent under
 * ChildDetails.
 */
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.Service;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    #region Communication

    /// <summary>
    /// The route is bound to POST only, so requests to this path with other verbs are not matched
    /// by this type.
    /// </summary>
    [Route("/Communication", "POST")]
    [Api("Update a Communication object.", BodyParameter = 0)]
    [DataContract]
    public class Communication : TrimMainObject, IReturn<CommunicationsResponse>
    {
        /// <summary>
        /// Overrides the inherited getTrimType hook to report BaseObjectTypes.Communication, which
        /// fixes the object kind for every instance of this class.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Communication;
        }

        #region ChildDetails

        /// <summary>
        /// Serialized under the DataPropertyIds.ChildDetails name and, unlike the scalar members,
        /// carries no ApiMember attribute, so the metadata describes it only through its data
        /// contract.
        /// </summary>
        [DataMember(Name = DataPropertyIds.ChildDetails)]
        public List<CommunicationDetail> ChildDetails
        {
            // Every read reassigns the backing field from setPropertyValue's return value, so
            // calling the getter can change stored state. The setter skips that call and keeps
            // exactly what it is given.
            get { _childDetails = setPropertyValue(_childDetails, DataPropertyIds.ChildDetails); return _childDetails; }
            set { _childDetails = value; }
        }

        private List<CommunicationDetail> _childDetails;
        #endregion

        #region Property: Dated
        private TrimDateTime _dated;
        /// <summary>
        /// This is one of the two required members. It is documented with DataType "object" rather
        /// than a string type because the value is a TrimDateTime.
        /// </summary>
        [DataMember(Name = DataPropertyIds.CommunicationDated)]
        [ApiMember(Name = DataPropertyIds.CommunicationDated, DataType = "object",
            IsRequired = true)]
        public TrimDateTime Dated
        {
            get { _dated = setPropertyValue(_dated, PropertyIds.CommunicationDated); return _dated; }
            set { _dated = value; }
        }
        #endregion

        #region Property: Description
        private TrimStringProperty _description;
        /// <summary>
        /// Verb = GET documents this member for GET only. Recipients, Sender and Viewable are
        /// marked the same way, while Dated, Direction, Medium and Record carry no verb
        /// restriction.
        /// </summary>
        [DataMember(Name = DataPropertyIds.CommunicationDescription)]
        [ApiMember(Name = DataPropertyIds.CommunicationDescription, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty Description
        {
            get { _description = setPropertyValue(_description, PropertyIds.CommunicationDescription); return _description; }
            set { _description = value; }
        }
        #endregion

        #region Property: Direction
        private TrimProperty<CommunicationDirection> _direction;
        /// <summary>
        /// Documented as a string, with its permitted values listed from the CommunicationDirection
        /// enum through ApiAllowableValues; Medium follows the same pattern with
        /// CommunicationMedium.
        /// </summary>
        [DataMember(Name = DataPropertyIds.CommunicationDirection)]
        [ApiMember(Name = DataPropertyIds.CommunicationDirection, DataType = ApiMemberDataTypes.String,
            IsRequired = false)]
        [ApiAllowableValues(DataPropertyIds.CommunicationDirection, typeof(CommunicationDirection))]
        public TrimProperty<CommunicationDirection> Direction
        {
            get { _direction = setPropertyValue(_direction, PropertyIds.CommunicationDirection); return _direction; }
            set { _direction = value; }
        }
        #endregion

        #region Property: Medium
        private TrimProperty<CommunicationMedium> _medium;
        [DataMember(Name = DataPropertyIds.CommunicationMedium)]
        [ApiMember(Name = DataPropertyIds.CommunicationMedium, DataType = ApiMemberDataTypes.String,
            IsRequired = false)]
        [ApiAllowableValues(DataPropertyIds.CommunicationMedium, typeof(CommunicationMedium))]
        public TrimProperty<CommunicationMedium> Medium
        {
            get { _medium = setPropertyValue(_medium, PropertyIds.CommunicationMedium); return _medium; }
            set { _medium = value; }
        }
        #endregion

        #region Property: Recipients
        private TrimStringProperty _recipients;
        [DataMember(Name = DataPropertyIds.CommunicationRecipients)]
        [ApiMember(Name = DataPropertyIds.CommunicationRecipients, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty Recipients
        {
            get { _recipients = setPropertyValue(_recipients, PropertyIds.CommunicationRecipients); return _recipients; }
            set { _recipients = value; }
        }
        #endregion

        #region Property: Record
        private RecordRef _record;
        /// <summary>
        /// This is the second required member. It is a RecordRef documented as an object, and its
        /// getter uses the CommunicationRecord property id.
        /// </summary>
        [DataMember(Name = DataPropertyIds.CommunicationRecord)]
        [ApiMember(Name = DataPropertyIds.CommunicationRecord, DataType = "object",
            IsRequired = true)]
        public RecordRef Record
        {
            get { _record = setPropertyValue(_record, PropertyIds.CommunicationRecord); return _record; }
            set { _record = value; }
        }
        #endregion

        #region Property: Sender
        private TrimStringProperty _sender;
        [DataMember(Name = DataPropertyIds.CommunicationSender)]
        [ApiMember(Name = DataPropertyIds.CommunicationSender, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty Sender
        {
            get { _sender = setPropertyValue(_sender, PropertyIds.CommunicationSender); return _sender; }
            set { _sender = value; }
        }
        #endregion

        #region Property: Viewable
        /// <summary>
        /// The Boolean is wrapped in TrimProperty so it goes through the same setPropertyValue path
        /// as the other members, and it is documented with the Boolean data type.
        /// </summary>
        private TrimProperty<Boolean> _viewable;
        [DataMember(Name = DataPropertyIds.CommunicationViewable)]
        [ApiMember(Name = DataPropertyIds.CommunicationViewable, DataType = ApiMemberDataTypes.Boolean,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimProperty<Boolean> Viewable
        {
            get { _viewable = setPropertyValue(_viewable, PropertyIds.CommunicationViewable); return _viewable; }
            set { _viewable = value; }
        }
        #endregion
    }
    #endregion
}
