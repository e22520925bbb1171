/*
 * Carries an alert as a ServiceStack request DTO that is accepted by POST on /Alert. Through
 * IReturn, it declares AlertsResponse as the response type for typed clients. Alongside its scalar
 * properties, it holds a list of AlertSubscriber child DTOs. Each getter sends its backing field
 * through the inherited setPropertyValue and keeps the result before returning it. Setters assign
 * the field directly. Most getters use a PropertyIds key, but the subscriber list is keyed by a
 * literal string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Represents an Event Alert that can be assigned to a new user so that
    /// the user receives messages when the defined events, on certain records
    /// types, occur. An Alert normally has a list of subscribers with information about
    /// how each user should receive the message that is sent. 
    /// </summary>
    [Api("Update a Alert object.")]
	[Route("/Alert", "POST")]
	[DataContract]
    public class Alert : TrimMainObject, IReturn<AlertsResponse>
    {
        /// <summary>
        /// Gets the list of subscribers to this Alert.
        /// </summary>
        [DataMember(Name = "ChildSubscribers")]
        public List<IXVEVO.GARROLOR.ServiceModel.AlertSubscriber> ChildSubscribers
        {
            // The getter uses the same read-through pattern as the scalar properties, applied here
            // to a whole list.
            get
            {
                // The key is the literal text "ChildSubscribers", the same as the DataMember name,
                // rather than a PropertyIds constant. No ApiMember attribute is present, so the
                // list has no entry in the API member documentation.
                _childSubscribers = setPropertyValue<List<IXVEVO.GARROLOR.ServiceModel.AlertSubscriber>>(_childSubscribers,
                                                                                                   "ChildSubscribers");
                return _childSubscribers;
            }
            set { _childSubscribers = value; }
        }

        /// <summary>
        /// This field is null until it is assigned. Each read passes its current value to
        /// setPropertyValue.
        /// </summary>
        private List<IXVEVO.GARROLOR.ServiceModel.AlertSubscriber> _childSubscribers;

        /// <summary>
        /// This tells the base class that the DTO is an Alert. AlertSubscriber returns its own type
        /// for its children.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Alert;
        }

 
      
		
        /// <summary>
        /// No Verb is given, so this documentation is not limited to GET, unlike Description and
        /// the suspension dates.
        /// </summary>
        [DataMember(Name = "AlertCriteria")]
		[ApiMember(Name="AlertCriteria", DataType = "string", IsRequired = false)]
        public TrimStringProperty Criteria
        {
            get
            {
                // The PropertyIds key matches the serialized name "AlertCriteria".
                _criteria = setPropertyValue<TrimStringProperty>(_criteria, PropertyIds.AlertCriteria);
                return _criteria;
            }
            set { _criteria = value; }	
        }
        private TrimStringProperty _criteria;
		
        /// <summary>
        /// This member is documented for GET only.
        /// </summary>
        [DataMember(Name = "AlertDescription")]
		[ApiMember(Name="AlertDescription", DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.AlertDescription);
                return _description;
            }
            set { _description = value; }	
        }
        private TrimStringProperty _description;
		
        /// <summary>
        /// The value is documented as a string. The permitted values published are the names of the
        /// Events enum.
        /// </summary>
        [DataMember(Name = "AlertEventType")]
		[ApiMember(Name="AlertEventType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AlertEventType", typeof(Events))]
        public TrimProperty<Events> EventType
        {
            get
            {
                _eventType = setPropertyValue<TrimProperty<Events>>(_eventType, PropertyIds.AlertEventType);
                return _eventType;
            }
            set { _eventType = value; }	
        }
        private TrimProperty<Events> _eventType;
		
        /// <summary>
        /// The permitted values are the BaseObjectTypes names, the same enum that getTrimType
        /// returns from.
        /// </summary>
        [DataMember(Name = "AlertObjectType")]
		[ApiMember(Name="AlertObjectType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AlertObjectType", typeof(BaseObjectTypes))]
        public TrimProperty<BaseObjectTypes> ObjectType
        {
            get
            {
                _objectType = setPropertyValue<TrimProperty<BaseObjectTypes>>(_objectType, PropertyIds.AlertObjectType);
                return _objectType;
            }
            set { _objectType = value; }	
        }
        private TrimProperty<BaseObjectTypes> _objectType;
		
        /// <summary>
        /// TrimDateTime is a wrapper type, so it is documented as an object rather than a date
        /// string. Both suspension bounds are documented for GET only.
        /// </summary>
        [DataMember(Name = "AlertSuspendUserFrom")]
		[ApiMember(Name="AlertSuspendUserFrom", DataType = "object", IsRequired = false, Verb="GET")]
        public TrimDateTime SuspendUserFrom
        {
            get
            {
                _suspendUserFrom = setPropertyValue<TrimDateTime>(_suspendUserFrom, PropertyIds.AlertSuspendUserFrom);
                return _suspendUserFrom;
            }
            set { _suspendUserFrom = value; }	
        }
        private TrimDateTime _suspendUserFrom;
		
        /// <summary>
        /// This pairs with SuspendUserFrom. The getters read each bound separately through its own
        /// PropertyIds key.
        /// </summary>
        [DataMember(Name = "AlertSuspendUserUntil")]
		[ApiMember(Name="AlertSuspendUserUntil", DataType = "object", IsRequired = false, Verb="GET")]
        public TrimDateTime SuspendUserUntil
        {
            get
            {
                _suspendUserUntil = setPropertyValue<TrimDateTime>(_suspendUserUntil, PropertyIds.AlertSuspendUserUntil);
                return _suspendUserUntil;
            }
            set { _suspendUserUntil = value; }	
        }
        private TrimDateTime _suspendUserUntil;
		
        /// <summary>
        /// This is a reference to a mail template rather than a scalar, so it is documented as an
        /// object.
        /// </summary>
        [DataMember(Name = "AlertTemplate")]
		[ApiMember(Name="AlertTemplate", DataType = "object", IsRequired = false)]
        public MailTemplateRef Template
        {
            get
            {
                _template = setPropertyValue<MailTemplateRef>(_template, PropertyIds.AlertTemplate);
                return _template;
            }
            set { _template = value; }	
        }
        private MailTemplateRef _template;
		
        /// <summary>
        /// The title is serialized as "AlertTitle". It reads through its own key the same way the
        /// other scalars do.
        /// </summary>
        [DataMember(Name = "AlertTitle")]
		[ApiMember(Name="AlertTitle", DataType = "string", IsRequired = false)]
        public TrimStringProperty Title
        {
            get
            {
                _title = setPropertyValue<TrimStringProperty>(_title, PropertyIds.AlertTitle);
                return _title;
            }
            set { _title = value; }	
        }
        private TrimStringProperty _title;
        
    }
}
