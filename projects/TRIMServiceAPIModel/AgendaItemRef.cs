/*
 * Models an agenda item as a main object whose eighteen values are each held in a private field
 * and exposed through a data member property. Three access properties (the access control list,
 * the current user's allowed controls and the access control string) look up their value by a
 * plain string key. The other fifteen use PropertyIds keys and also carry ServiceStack ApiMember
 * metadata. Every getter replaces its field with what setPropertyValue returns for that field and
 * key before handing it back, and every setter stores the value unchanged. getTrimType returns
 * BaseObjectTypes.AgendaItem.
 */
using System.Runtime.Serialization;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Because the class is a DataContract, only members marked DataMember are serialized.
    /// Serializing an instance reads each property, so every getter's setPropertyValue call runs
    /// during serialization.
    /// </summary>
    [DataContract]
// A AgendaItem object is an item on an agenda.
	public class AgendaItemRef : TrimMainObjectRef
	{
		/// <summary>
		/// The access control list and the allowed access controls use no PropertyIds entry. Their
		/// getters pass the literal strings "AccessControlList" and "AllowedAccessControls" to
		/// setPropertyValue as the key instead.
		/// </summary>
		private TrimAccessControlList _accessControlList;
		/// <summary>
		/// This is a plain string array rather than a Trim property wrapper, yet its getter still
		/// passes it through setPropertyValue with a string key, like the list above.
		/// </summary>
		private string[] _allowedAccessControls;
		/// <summary>
		/// The access control string is serialized under the name AgendaItemAccessControl but
		/// looked up with the key "AccessControl". Unlike the PropertyIds-keyed agenda item values,
		/// it has no ApiMember metadata.
		/// </summary>
		private TrimStringProperty _accessControl;
		/// <summary>
		/// The order number is an int, distinct from the string-valued Number, ExpandedNumber and
		/// OutlineNumber fields below.
		/// </summary>
		private TrimProperty<int> _agendaItemOrderNumber;
		/// <summary>
		/// Approved is marked Verb GET in its metadata. The two dates that follow carry no verb and
		/// are declared with DataType object, since each is a TrimDateTime wrapper.
		/// </summary>
		private TrimProperty<bool> _approved;
		private TrimDateTime _dateApproved;
		private TrimDateTime _dateSubmitted;
		/// <summary>
		/// Description is the only value in this class whose ApiMember sets IsRequired to true;
		/// every other ApiMember here declares its value optional.
		/// </summary>
		private TrimStringProperty _description;
		/// <summary>
		/// The four Doc values (date modified, extension, size and store id) are all marked Verb
		/// GET in their API metadata.
		/// </summary>
		private TrimDateTime _docDateModified;
		private TrimStringProperty _docExtension;
		/// <summary>
		/// The document size is stored as a long, so sizes beyond the int range fit, while its
		/// ApiMember declares the DataType as integer.
		/// </summary>
		private TrimProperty<long> _docSize;
		private TrimStringProperty _docStoreId;
		private TrimStringProperty _expandedNumber;
		/// <summary>
		/// The three flags IsPending, IsSection and IsStanding are each marked Verb GET, like
		/// Approved.
		/// </summary>
		private TrimProperty<bool> _isPending;
		private TrimProperty<bool> _isSection;
		private TrimProperty<bool> _isStanding;
		/// <summary>
		/// Number and ExpandedNumber are marked Verb GET, but OutlineNumber carries no verb, so it
		/// is the only one of the three number strings documented without one.
		/// </summary>
		private TrimStringProperty _number;
		private TrimStringProperty _outlineNumber;

        /// <summary>
        /// If it has properties, set type here
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        { return BaseObjectTypes.AgendaItem; }

        /// <summary>
        /// The list of allowed access controls on the object
        /// </summary>
        [DataMember(Name="AccessControlList")]
        public TrimAccessControlList AccessControlList { get { _accessControlList = setPropertyValue(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }
        
        /// <summary>
        /// The allowed access controls on the object for the current user
        /// </summary>
        [DataMember(Name="AllowedAccessControls")]
        public string[] AllowedAccessControls { get { _allowedAccessControls = setPropertyValue(_allowedAccessControls , "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemAccessControl property value
		/// </summary>
        [DataMember(Name="AgendaItemAccessControl")]
		public TrimStringProperty AccessControl { get { _accessControl = this.setPropertyValue(_accessControl, "AccessControl"); return  _accessControl; } set { _accessControl = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemAgendaItemOrderNumber property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemAgendaItemOrderNumber",  DataType="integer", IsRequired=false)]
		[DataMember(Name="AgendaItemAgendaItemOrderNumber")]
		public TrimProperty<int> AgendaItemOrderNumber { get { _agendaItemOrderNumber = this.setPropertyValue(_agendaItemOrderNumber, PropertyIds.AgendaItemAgendaItemOrderNumber); return  _agendaItemOrderNumber; } set { _agendaItemOrderNumber = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemApproved property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemApproved",  DataType="boolean", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemApproved")]
		public TrimProperty<bool> Approved { get { _approved = this.setPropertyValue(_approved, PropertyIds.AgendaItemApproved); return  _approved; } set { _approved = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemDateApproved property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemDateApproved",  DataType="object", IsRequired=false)]
		[DataMember(Name="AgendaItemDateApproved")]
		public TrimDateTime DateApproved { get { _dateApproved = this.setPropertyValue(_dateApproved, PropertyIds.AgendaItemDateApproved); return  _dateApproved; } set { _dateApproved = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemDateSubmitted property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemDateSubmitted",  DataType="object", IsRequired=false)]
		[DataMember(Name="AgendaItemDateSubmitted")]
		public TrimDateTime DateSubmitted { get { _dateSubmitted = this.setPropertyValue(_dateSubmitted, PropertyIds.AgendaItemDateSubmitted); return  _dateSubmitted; } set { _dateSubmitted = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemDescription property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemDescription",  DataType="string", IsRequired=true)]
		[DataMember(Name="AgendaItemDescription")]
		public TrimStringProperty Description { get { _description = this.setPropertyValue(_description, PropertyIds.AgendaItemDescription); return  _description; } set { _description = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemDocDateModified property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemDocDateModified",  DataType="object", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemDocDateModified")]
		public TrimDateTime DocDateModified { get { _docDateModified = this.setPropertyValue(_docDateModified, PropertyIds.AgendaItemDocDateModified); return  _docDateModified; } set { _docDateModified = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemDocExtension property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemDocExtension",  DataType="string", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemDocExtension")]
		public TrimStringProperty DocExtension { get { _docExtension = this.setPropertyValue(_docExtension, PropertyIds.AgendaItemDocExtension); return  _docExtension; } set { _docExtension = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemDocSize property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemDocSize",  DataType="integer", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemDocSize")]
		public TrimProperty<long> DocSize { get { _docSize = this.setPropertyValue(_docSize, PropertyIds.AgendaItemDocSize); return  _docSize; } set { _docSize = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemDocStoreId property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemDocStoreId",  DataType="string", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemDocStoreId")]
		public TrimStringProperty DocStoreId { get { _docStoreId = this.setPropertyValue(_docStoreId, PropertyIds.AgendaItemDocStoreId); return  _docStoreId; } set { _docStoreId = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemExpandedNumber property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemExpandedNumber",  DataType="string", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemExpandedNumber")]
		public TrimStringProperty ExpandedNumber { get { _expandedNumber = this.setPropertyValue(_expandedNumber, PropertyIds.AgendaItemExpandedNumber); return  _expandedNumber; } set { _expandedNumber = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemIsPending property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemIsPending",  DataType="boolean", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemIsPending")]
		public TrimProperty<bool> IsPending { get { _isPending = this.setPropertyValue(_isPending, PropertyIds.AgendaItemIsPending); return  _isPending; } set { _isPending = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemIsSection property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemIsSection",  DataType="boolean", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemIsSection")]
		public TrimProperty<bool> IsSection { get { _isSection = this.setPropertyValue(_isSection, PropertyIds.AgendaItemIsSection); return  _isSection; } set { _isSection = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemIsStanding property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemIsStanding",  DataType="boolean", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemIsStanding")]
		public TrimProperty<bool> IsStanding { get { _isStanding = this.setPropertyValue(_isStanding, PropertyIds.AgendaItemIsStanding); return  _isStanding; } set { _isStanding = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemNumber property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemNumber",  DataType="string", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemNumber")]
		public TrimStringProperty Number { get { _number = this.setPropertyValue(_number, PropertyIds.AgendaItemNumber); return  _number; } set { _number = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemOutlineNumber property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemOutlineNumber",  DataType="string", IsRequired=false)]
		[DataMember(Name="AgendaItemOutlineNumber")]
		public TrimStringProperty OutlineNumber { get { _outlineNumber = this.setPropertyValue(_outlineNumber, PropertyIds.AgendaItemOutlineNumber); return  _outlineNumber; } set { _outlineNumber = value; } }
    }
}
