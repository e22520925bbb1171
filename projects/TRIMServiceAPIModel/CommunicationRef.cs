/*
 * Exposes a Communication object through a ServiceStack API as a data contract in which each
 * property wraps one PropertyIds value. Each getter passes its backing field and the matching
 * property id to the inherited setPropertyValue, stores the result in the field and returns it, so
 * reading a property also rewrites its field. Setters only store the given wrapper, which reaches
 * setPropertyValue on the next read. The getTrimType override tells the base class which object
 * kind this is.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, and each is written under
    /// its Name rather than its C# property name.
    /// </summary>
    [DataContract]
    public class CommunicationRef : TrimMainObjectRef
    {
        /// <summary>
        /// Reports BaseObjectTypes.Communication to the base class through the override.
        /// </summary>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.Communication; }

        private TrimDateTime _dated;

        /// <summary>
        /// Dated is the only member here marked IsRequired in the API metadata, and like Direction
        /// and Medium it has no Verb, unlike the GET-tagged members.
        /// </summary>
        [DataMember(Name = "CommunicationDated")]
        [ApiMember(Name = "CommunicationDated", DataType = "object", IsRequired = true)]
        public TrimDateTime Dated
        {
            get
            {
                // Any serializer that reads Dated goes through this getter, so the output passes
                // through setPropertyValue.
                _dated = setPropertyValue(_dated, PropertyIds.CommunicationDated);
                return _dated;
            }
            set { _dated = value; }
        }

        private TrimStringProperty _description;

        [DataMember(Name = "CommunicationDescription")]
        [ApiMember(Name = "CommunicationDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue(_description, PropertyIds.CommunicationDescription);
                return _description;
            }
            set { _description = value; }
        }

        private TrimProperty<CommunicationDirection> _direction;

        /// <summary>
        /// ApiAllowableValues publishes the names of the CommunicationDirection enum, so it must
        /// name the same enum as the TrimProperty type argument.
        /// </summary>
        [DataMember(Name = "CommunicationDirection")]
        [ApiMember(Name = "CommunicationDirection", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("CommunicationDirection", typeof(CommunicationDirection))]
        public TrimProperty<CommunicationDirection> Direction
        {
            get
            {
                _direction = setPropertyValue(_direction, PropertyIds.CommunicationDirection);
                return _direction;
            }
            set { _direction = value; }
        }

        private TrimProperty<CommunicationMedium> _medium;

        [DataMember(Name = "CommunicationMedium")]
        [ApiMember(Name = "CommunicationMedium", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("CommunicationMedium", typeof(CommunicationMedium))]
        public TrimProperty<CommunicationMedium> Medium
        {
            get
            {
                _medium = setPropertyValue(_medium, PropertyIds.CommunicationMedium);
                return _medium;
            }
            set { _medium = value; }
        }

        private TrimStringProperty _recipients;

        [DataMember(Name = "CommunicationRecipients")]
        [ApiMember(Name = "CommunicationRecipients", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Recipients
        {
            get
            {
                _recipients = setPropertyValue(_recipients, PropertyIds.CommunicationRecipients);
                return _recipients;
            }
            set { _recipients = value; }
        }

        private TrimStringProperty _sender;

        [DataMember(Name = "CommunicationSender")]
        [ApiMember(Name = "CommunicationSender", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Sender
        {
            get
            {
                _sender = setPropertyValue(_sender, PropertyIds.CommunicationSender);
                return _sender;
            }
            set { _sender = value; }
        }

        private TrimProperty<bool> _viewable;

        /// <summary>
        /// Each getter passes the PropertyIds member whose name matches its DataMember Name, and
        /// that pairing must hold for every new or copied property block.
        /// </summary>
        [DataMember(Name = "CommunicationViewable")]
        [ApiMember(Name = "CommunicationViewable", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> Viewable
        {
            get
            {
                _viewable = setPropertyValue(_viewable, PropertyIds.CommunicationViewable);
                return _viewable;
            }
            set { _viewable = value; }
        }

    }

}
