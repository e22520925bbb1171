using System.Runtime.Serialization;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// The two enum-typed properties are documented as strings, with allowed values taken from
    /// Events and BaseObjectTypes.
    /// </summary>
    [DataContract]
// An Alert object lets users be notified automatically when certain events (new records in a particular container, update to a record) involving TRIM objects.
	public class AlertRef : TrimMainObjectRef
	{
		/// <summary>
		/// Criteria is a free string with no verb restriction.
		/// </summary>
		private TrimStringProperty _criteria;
		/// <summary>
		/// Description is documented as GET only, while Title is not.
		/// </summary>
		private TrimStringProperty _description;
		/// <summary>
		/// The event type is restricted to the members of Events.
		/// </summary>
		private TrimProperty<Events> _eventType;
		private TrimProperty<BaseObjectTypes> _objectType;
		/// <summary>
		/// The suspend From and Until dates are separate TrimDateTime values, both documented as
		/// GET only.
		/// </summary>
		private TrimDateTime _suspendUserFrom;
		private TrimDateTime _suspendUserUntil;
		private TrimStringProperty _title;

        /// <summary>
        /// If it has properties, set type here
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        { return BaseObjectTypes.Alert; }	
		
		/// <summary>
		/// Sets/gets the AlertCriteria property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AlertCriteria",  DataType="string", IsRequired=false)]
		[DataMember(Name="AlertCriteria")]
		public TrimStringProperty Criteria { get { _criteria = this.setPropertyValue(_criteria, PropertyIds.AlertCriteria); return  _criteria; } set { _criteria = value; } }
		
		/// <summary>
		/// Sets/gets the AlertDescription property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AlertDescription",  DataType="string", IsRequired=false, Verb="GET")]
		[DataMember(Name="AlertDescription")]
		public TrimStringProperty Description { get { _description = this.setPropertyValue(_description, PropertyIds.AlertDescription); return  _description; } set { _description = value; } }
		
		/// <summary>
		/// Sets/gets the AlertEventType property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AlertEventType",  DataType="string", IsRequired=false)]
        [ServiceStack.ApiAllowableValues("AlertEventType", typeof (Events))]        
		[DataMember(Name="AlertEventType")]
		public TrimProperty<Events> EventType { get { _eventType = this.setPropertyValue(_eventType, PropertyIds.AlertEventType); return  _eventType; } set { _eventType = value; } }
		
		/// <summary>
		/// Sets/gets the AlertObjectType property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AlertObjectType",  DataType="string", IsRequired=false)]
        [ServiceStack.ApiAllowableValues("AlertObjectType", typeof (BaseObjectTypes))]        
		[DataMember(Name="AlertObjectType")]
		public TrimProperty<BaseObjectTypes> ObjectType { get { _objectType = this.setPropertyValue(_objectType, PropertyIds.AlertObjectType); return  _objectType; } set { _objectType = value; } }
		
		/// <summary>
		/// Sets/gets the AlertSuspendUserFrom property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AlertSuspendUserFrom",  DataType="object", IsRequired=false, Verb="GET")]
		[DataMember(Name="AlertSuspendUserFrom")]
		public TrimDateTime SuspendUserFrom { get { _suspendUserFrom = this.setPropertyValue(_suspendUserFrom, PropertyIds.AlertSuspendUserFrom); return  _suspendUserFrom; } set { _suspendUserFrom = value; } }
		
		/// <summary>
		/// Sets/gets the AlertSuspendUserUntil property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AlertSuspendUserUntil",  DataType="object", IsRequired=false, Verb="GET")]
		[DataMember(Name="AlertSuspendUserUntil")]
		public TrimDateTime SuspendUserUntil { get { _suspendUserUntil = this.setPropertyValue(_suspendUserUntil, PropertyIds.AlertSuspendUserUntil); return  _suspendUserUntil; } set { _suspendUserUntil = value; } }
		
		/// <summary>
		/// Sets/gets the AlertTitle property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AlertTitle",  DataType="string", IsRequired=false)]
		[DataMember(Name="AlertTitle")]
		public TrimStringProperty Title { get { _title = this.setPropertyValue(_title, PropertyIds.AlertTitle); return  _title; } set { _title = value; } }
    }
}
