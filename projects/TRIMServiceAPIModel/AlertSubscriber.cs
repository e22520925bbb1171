/*
 * Carries one subscriber of an alert as a ServiceStack DTO that is accepted by POST on
 * /AlertSubscriber. Alert exposes a list of these through its ChildSubscribers property. Unlike
 * Alert, it derives from TrimChildObject and declares no IReturn response type. Each getter passes
 * its backing field and a PropertyIds key to the inherited setPropertyValue and keeps the result
 * before returning it. Setters assign the field directly. The subscribed user is described by a
 * location reference, a field definition reference and an AlertUserProperties value, alongside
 * suspension state, dates and a mail template.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// A child of a Alert object. Register details of each subscribed-to Alert
    /// </summary>
    [Api("Update a AlertSubscriber object.")]
	[Route("/AlertSubscriber", "POST")]
	[DataContract]
    public class AlertSubscriber : TrimChildObject
    {
        /// <summary>
        /// Gets the Location that is the subscriber
        /// </summary>
        [DataMember(Name = "AlertSubscriberUser")]
        [ApiMember(Name = "AlertSubscriberUser", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef User
        {
            // The getter reassigns the field on every read, so what is returned is
            // setPropertyValue's result, not just what the setter stored.
            get
            {
                _user = setPropertyValue<LocationRef>(_user, PropertyIds.AlertSubscriberUser);
                return _user;
            }
            set { _user = value; }
        }

        /// <summary>
        /// This field is null until it is assigned. It is declared after its property, as in Alert,
        /// whereas AgendaItemTypeAttachment groups its fields at the top.
        /// </summary>
        private LocationRef _user;

        /// <summary>
        /// This reports the child object type to the base class.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.AlertSubscriber;
        }

        /// <summary>
        /// This member is documented for GET only.
        /// </summary>
        [DataMember(Name = "AlertSubscriberDescription")]
		[ApiMember(Name="AlertSubscriberDescription", DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.AlertSubscriberDescription);
                return _description;
            }
            set { _description = value; }	
        }
        private TrimStringProperty _description;
		
        /// <summary>
        /// The flag is documented as a boolean. Its value sits inside a TrimProperty&lt;bool&gt;
        /// wrapper, not a bare bool.
        /// </summary>
        [DataMember(Name = "AlertSubscriberIsSuspended")]
		[ApiMember(Name="AlertSubscriberIsSuspended", DataType = "boolean", IsRequired = false, Verb="GET")]
        public TrimProperty<bool> IsSuspended
        {
            get
            {
                _isSuspended = setPropertyValue<TrimProperty<bool>>(_isSuspended, PropertyIds.AlertSubscriberIsSuspended);
                return _isSuspended;
            }
            set { _isSuspended = value; }	
        }
        private TrimProperty<bool> _isSuspended;
		
        /// <summary>
        /// Unlike Alert's suspension dates, these two have no Verb restriction in their
        /// documentation.
        /// </summary>
        [DataMember(Name = "AlertSubscriberSuspendedFrom")]
		[ApiMember(Name="AlertSubscriberSuspendedFrom", DataType = "object", IsRequired = false)]
        public TrimDateTime SuspendedFrom
        {
            get
            {
                _suspendedFrom = setPropertyValue<TrimDateTime>(_suspendedFrom, PropertyIds.AlertSubscriberSuspendedFrom);
                return _suspendedFrom;
            }
            set { _suspendedFrom = value; }	
        }
        private TrimDateTime _suspendedFrom;
		
        [DataMember(Name = "AlertSubscriberSuspendedUntil")]
		[ApiMember(Name="AlertSubscriberSuspendedUntil", DataType = "object", IsRequired = false)]
        public TrimDateTime SuspendedUntil
        {
            // This is read through its own PropertyIds key, independent of SuspendedFrom.
            get
            {
                _suspendedUntil = setPropertyValue<TrimDateTime>(_suspendedUntil, PropertyIds.AlertSubscriberSuspendedUntil);
                return _suspendedUntil;
            }
            set { _suspendedUntil = value; }	
        }
        private TrimDateTime _suspendedUntil;
		
        /// <summary>
        /// A subscriber has its own template reference, separate from the Template property on
        /// Alert.
        /// </summary>
        [DataMember(Name = "AlertSubscriberTemplate")]
		[ApiMember(Name="AlertSubscriberTemplate", DataType = "object", IsRequired = false)]
        public MailTemplateRef Template
        {
            get
            {
                _template = setPropertyValue<MailTemplateRef>(_template, PropertyIds.AlertSubscriberTemplate);
                return _template;
            }
            set { _template = value; }	
        }
        private MailTemplateRef _template;
		
        /// <summary>
        /// This is a field definition reference and is documented as an object, for GET only.
        /// </summary>
        [DataMember(Name = "AlertSubscriberUserFromField")]
		[ApiMember(Name="AlertSubscriberUserFromField", DataType = "object", IsRequired = false, Verb="GET")]
        public FieldDefinitionRef UserFromField
        {
            get
            {
                _userFromField = setPropertyValue<FieldDefinitionRef>(_userFromField, PropertyIds.AlertSubscriberUserFromField);
                return _userFromField;
            }
            set { _userFromField = value; }	
        }
        private FieldDefinitionRef _userFromField;
		
        /// <summary>
        /// The permitted values are the AlertUserProperties names. The enum value is documented as
        /// a string, for GET only.
        /// </summary>
        [DataMember(Name = "AlertSubscriberUserFromProperty")]
		[ApiMember(Name="AlertSubscriberUserFromProperty", DataType = "string", IsRequired = false, Verb="GET")]
        [ApiAllowableValues("AlertSubscriberUserFromProperty", typeof(AlertUserProperties))]
        public TrimProperty<AlertUserProperties> UserFromProperty
        {
            get
            {
                // This is the last subscriber property. The same read-and-store pattern applies
                // here as in the ones above.
                _userFromProperty = setPropertyValue<TrimProperty<AlertUserProperties>>(_userFromProperty, PropertyIds.AlertSubscriberUserFromProperty);
                return _userFromProperty;
            }
            set { _userFromProperty = value; }	
        }
        private TrimProperty<AlertUserProperties> _userFromProperty;
    }
}
