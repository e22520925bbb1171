/*
 * Describes an alert subscriber as a serializable child object for the service API, built on
 * TrimChildObject. getTrimType tells the base class which object type this is, and each property
 * pairs a private backing field with a PropertyIds key. Every getter hands its field and key to
 * the inherited setPropertyValue and keeps what comes back before returning it, so the base shapes
 * the value on every read. Setters store straight into the field without calling the base.
 */
using IXVEVO.GARROLOR.Service;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class AlertSubscriberRef : TrimChildObject
    {
        /// <summary>
        /// Supplies the type tag the base class asks for; each class in these files overrides this
        /// hook with its own BaseObjectTypes value.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.AlertSubscriber;
        }

        TrimStringProperty _description;
        [DataMember(Name = "AlertSubscriberDescription")]
        [ApiMember(Name = "AlertSubscriberDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description
        {
            get
            {
                // The field is overwritten with the base's result on every read, so a value put in
                // through the setter reaches setPropertyValue as input and is not necessarily what
                // this getter returns.
                _description = base.setPropertyValue(_description, PropertyIds.AlertSubscriberDescription);
                return _description;
            }
            set { _description = value; }
        }
        TrimProperty<bool> _isSuspended;
        /// <summary>
        /// Verb = "GET" has ServiceStack document this member for GET requests only.
        /// </summary>
        [DataMember(Name = "AlertSubscriberIsSuspended")]
        [ApiMember(Name = "AlertSubscriberIsSuspended", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsSuspended
        {
            get
            {
                _isSuspended = base.setPropertyValue(_isSuspended, PropertyIds.AlertSubscriberIsSuspended);
                return _isSuspended;
            }
            set { _isSuspended = value; }
        }
        TrimDateTime _suspendedFrom;
        /// <summary>
        /// No Verb is set, so unlike the GET-only members this date is documented for every verb;
        /// DataType "object" reflects the TrimDateTime wrapper rather than a primitive.
        /// </summary>
        [DataMember(Name = "AlertSubscriberSuspendedFrom")]
        [ApiMember(Name = "AlertSubscriberSuspendedFrom", DataType = "object", IsRequired = false)]
        public TrimDateTime SuspendedFrom
        {
            get
            {
                _suspendedFrom = base.setPropertyValue(_suspendedFrom, PropertyIds.AlertSubscriberSuspendedFrom);
                return _suspendedFrom;
            }
            set { _suspendedFrom = value; }
        }
        TrimDateTime _suspendedUntil;
        [DataMember(Name = "AlertSubscriberSuspendedUntil")]
        [ApiMember(Name = "AlertSubscriberSuspendedUntil", DataType = "object", IsRequired = false)]
        public TrimDateTime SuspendedUntil
        {
            get
            {
                _suspendedUntil = base.setPropertyValue(_suspendedUntil, PropertyIds.AlertSubscriberSuspendedUntil);
                return _suspendedUntil;
            }
            set { _suspendedUntil = value; }
        }
        TrimProperty<AlertUserProperties> _userFromProperty;
        /// <summary>
        /// ApiAllowableValues publishes the AlertUserProperties enum members in the API metadata,
        /// while DataType "string" documents the value as text.
        /// </summary>
        [DataMember(Name = "AlertSubscriberUserFromProperty")]
        [ApiAllowableValues("AlertSubscriberUserFromProperty", typeof(AlertUserProperties))]
        [ApiMember(Name = "AlertSubscriberUserFromProperty", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimProperty<AlertUserProperties> UserFromProperty
        {
            get
            {
                _userFromProperty = base.setPropertyValue(_userFromProperty, PropertyIds.AlertSubscriberUserFromProperty);
                return _userFromProperty;
            }
            set { _userFromProperty = value; }
        }

    }
}
