using System.Runtime.Serialization;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This class follows the same pattern as AgendaItemRef: the first three members are resolved
    /// by name strings and carry no ApiMember attribute.
    /// </summary>
    [DataContract]
// A AgendaItemType object describes the functions and activities that occur at meetings and the type of documentation that is presented at a meeting.
	public class AgendaItemTypeRef : TrimMainObjectRef
	{
		/// <summary>
		/// This field is looked up with the name "AccessControlList" rather than a PropertyIds
		/// value.
		/// </summary>
		private TrimAccessControlList _accessControlList;
		private string[] _allowedAccessControls;
		/// <summary>
		/// The lookup key "AccessControl" differs from the serialized name
		/// "AgendaItemTypeAccessControl".
		/// </summary>
		private TrimStringProperty _accessControl;
		/// <summary>
		/// The Doc members are documented as GET only, and their date is typed as an object in the
		/// API documentation.
		/// </summary>
		private TrimDateTime _docDateModified;
		private TrimStringProperty _docExtension;
		/// <summary>
		/// Document size is held as a long.
		/// </summary>
		private TrimProperty<long> _docSize;
		private TrimStringProperty _docStoreId;
		/// <summary>
		/// LastNumber and NumberPattern are strings with no verb restriction, so clients may set
		/// both.
		/// </summary>
		private TrimStringProperty _lastNumber;
		/// <summary>
		/// Name is the only member of this class marked IsRequired=true.
		/// </summary>
		private TrimStringProperty _name;
		private TrimStringProperty _numberPattern;

        /// <summary>
        /// If it has properties, set type here
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        { return BaseObjectTypes.AgendaItemType; }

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
		/// Sets/gets the AgendaItemTypeAccessControl property value
		/// </summary>
        [DataMember(Name="AgendaItemTypeAccessControl")]
		public TrimStringProperty AccessControl { get { _accessControl = this.setPropertyValue(_accessControl, "AccessControl"); return  _accessControl; } set { _accessControl = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeDocDateModified property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeDocDateModified",  DataType="object", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemTypeDocDateModified")]
		public TrimDateTime DocDateModified { get { _docDateModified = this.setPropertyValue(_docDateModified, PropertyIds.AgendaItemTypeDocDateModified); return  _docDateModified; } set { _docDateModified = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeDocExtension property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeDocExtension",  DataType="string", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemTypeDocExtension")]
		public TrimStringProperty DocExtension { get { _docExtension = this.setPropertyValue(_docExtension, PropertyIds.AgendaItemTypeDocExtension); return  _docExtension; } set { _docExtension = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeDocSize property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeDocSize",  DataType="integer", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemTypeDocSize")]
		public TrimProperty<long> DocSize { get { _docSize = this.setPropertyValue(_docSize, PropertyIds.AgendaItemTypeDocSize); return  _docSize; } set { _docSize = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeDocStoreId property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeDocStoreId",  DataType="string", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemTypeDocStoreId")]
		public TrimStringProperty DocStoreId { get { _docStoreId = this.setPropertyValue(_docStoreId, PropertyIds.AgendaItemTypeDocStoreId); return  _docStoreId; } set { _docStoreId = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeLastNumber property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeLastNumber",  DataType="string", IsRequired=false)]
		[DataMember(Name="AgendaItemTypeLastNumber")]
		public TrimStringProperty LastNumber { get { _lastNumber = this.setPropertyValue(_lastNumber, PropertyIds.AgendaItemTypeLastNumber); return  _lastNumber; } set { _lastNumber = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeName property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeName",  DataType="string", IsRequired=true)]
		[DataMember(Name="AgendaItemTypeName")]
		public TrimStringProperty Name { get { _name = this.setPropertyValue(_name, PropertyIds.AgendaItemTypeName); return  _name; } set { _name = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeNumberPattern property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeNumberPattern",  DataType="string", IsRequired=false)]
		[DataMember(Name="AgendaItemTypeNumberPattern")]
		public TrimStringProperty NumberPattern { get { _numberPattern = this.setPropertyValue(_numberPattern, PropertyIds.AgendaItemTypeNumberPattern); return  _numberPattern; } set { _numberPattern = value; } }
    }
}
