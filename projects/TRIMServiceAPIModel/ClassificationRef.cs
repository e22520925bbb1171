/*
 * Defines a serializable reference to a classification. Each property is exposed under its own
 * wire name and is backed by one private field. Every getter passes its field and a lookup key to
 * the inherited setPropertyValue, keeps whatever comes back and returns it. Every setter only
 * stores the value and never calls the base class, so a written value is handed to the base class
 * on the next read rather than returned as written. getTrimType supplies the object type to the
 * base class, which holds the logic shared with other references.
 */
using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;
using System.Runtime.Serialization;

/// <summary>
/// Auto generated with GenApiDefs. Do not change directly
/// </summary>
namespace IXVEVO.GARROLOR.ServiceModel 
{	
	/// <summary>
	/// DataContract makes serialization opt-in, so only the members below that carry DataMember are
	/// written or read, under the names those attributes give. The private backing fields are not
	/// serialized themselves.
	/// </summary>
	[DataContract]
	public class ClassificationRef : TrimMainObjectRef
	{		
		/// <summary>
		/// Each backing field below starts at its type's default value. After that it changes only
		/// through its property's setter, or when a getter overwrites it with the base class's
		/// result.
		/// </summary>
		private TrimAccessControlList _accessControlList;
		private string[] _allowedAccessControls;
		private TrimStringProperty _accessControl;
		private TrimDateTime _activeFrom;
		private TrimDateTime _activeTo;
		private TrimStringProperty _activeDescription;
		/// <summary>
		/// The generic TrimProperty fields wrap a single typed value: bool, int, long or an enum.
		/// The string and date fields use their own wrapper types, TrimStringProperty and
		/// TrimDateTime, instead of the generic one.
		/// </summary>
		private TrimProperty<bool> _isActive;
		private TrimStringProperty _accessExclusions;
		private TrimProperty<bool> _availableForAutoClassification;
		private TrimProperty<bool> _canAttachRecords;
		private TrimStringProperty _childLastNumber;
		private TrimStringProperty _childPattern;
		/// <summary>
		/// RecordClass and DateIntervalSing are enum types, which the matching properties below
		/// also list through ApiAllowableValues.
		/// </summary>
		private TrimProperty<RecordClass> _classOfRecord;
		private TrimProperty<bool> _containerCreation;
		private TrimProperty<DateIntervalSing> _containerDateInterval;
		private TrimProperty<bool> _containerHasDateRange;
		private TrimProperty<bool> _containerPerOwner;
		private TrimProperty<int> _containerSizeThreshold;
		private TrimStringProperty _containerTitleTemplate;
		private TrimProperty<int> _daysDue;
		private TrimProperty<bool> _hasChildClassifications;
		private TrimStringProperty _idNumber;
		private TrimStringProperty _idNumberUncompressed;
		/// <summary>
		/// This is the only long-typed wrapper in the class. Every other numeric field holds an
		/// int.
		/// </summary>
		private TrimProperty<long> _idolCategory;
		private TrimProperty<bool> _isApproved;
		private TrimStringProperty _levelNumber;
		private TrimStringProperty _levelNumberUncompressed;
		private TrimProperty<int> _minimumConfidenceLevel;
		private TrimStringProperty _name;
		private TrimStringProperty _notes;
		private TrimProperty<bool> _numberingIsManual;
		private TrimStringProperty _onlyRecordTypes;
		private TrimProperty<bool> _pendingAutoClassification;
		private TrimStringProperty _policyCentreGUID;
		private TrimProperty<bool> _preventAutoClassification;
		private TrimStringProperty _recordLastNumber;
		private TrimStringProperty _recordPattern;
		private TrimProperty<bool> _setDueDateFromActions;
		private TrimStringProperty _title;
		
		/// <summary>
		/// This override returns a fixed type code that the base class can read when it needs to
		/// know which kind of object these properties belong to. Changing it would make every
		/// property lookup below refer to a different object type.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.Classification;}
		
		/// <summary>
		/// The wire name AccessControlList matches the property name, unlike most members below,
		/// whose wire names carry a Classification prefix.
		/// </summary>
		[DataMember(Name = "AccessControlList")]
		public TrimAccessControlList AccessControlList{ 
			// The current field value and a literal key go into setPropertyValue, and the result
			// replaces the field before it is returned. So each read both refreshes and returns
			// the cached wrapper. For example, reading twice passes the first call's result into
			// the second call.
			get { _accessControlList = base.setPropertyValue(_accessControlList, "AccessControlList"); return _accessControlList; }
			// The setter does not call the base class. If you assign a value and then read it
			// back, the assigned value is what gets passed to setPropertyValue, and the getter
			// returns that call's result.
			set { _accessControlList = value; } 
		}

		/// <summary>
		/// This is a plain string array rather than a wrapper type. It goes through the same
		/// setPropertyValue pattern, so the base method accepts this field type as well.
		/// </summary>
		[DataMember(Name = "AllowedAccessControls")]
		public string[] AllowedAccessControls{ 
			// Keyed by the literal "AllowedAccessControls", like the first six properties. Later
			// properties use PropertyIds constants instead.
			get { _allowedAccessControls = base.setPropertyValue(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; }
			set { _allowedAccessControls = value; } 
		}

		/// <summary>
		/// The serialized name ClassificationAccessControl differs from the property name
		/// AccessControl. Clients see the prefixed name, while the getter's lookup key is the
		/// unprefixed literal.
		/// </summary>
		[DataMember(Name = "ClassificationAccessControl")]
		public TrimStringProperty AccessControl{ 
			// The key passed here is "AccessControl", not the DataMember name. The lookup key and
			// the wire name are chosen independently.
			get { _accessControl = base.setPropertyValue(_accessControl, "AccessControl"); return _accessControl; }
			set { _accessControl = value; } 
		}

		/// <summary>
		/// ActiveFrom and ActiveTo are both TrimDateTime wrappers. Each reads and caches its value
		/// separately, through its own literal key.
		/// </summary>
		[DataMember(Name = "ClassificationActiveFrom")]
		public TrimDateTime ActiveFrom{ 
			// The literal "ActiveFrom" is passed as the key, while the wire name is
			// ClassificationActiveFrom.
			get { _activeFrom = base.setPropertyValue(_activeFrom, "ActiveFrom"); return _activeFrom; }
			set { _activeFrom = value; } 
		}

		[DataMember(Name = "ClassificationActiveTo")]
		public TrimDateTime ActiveTo{ 
			get { _activeTo = base.setPropertyValue(_activeTo, "ActiveTo"); return _activeTo; }
			set { _activeTo = value; } 
		}

		/// <summary>
		/// ActiveDescription is a string wrapper that sits next to the active dates and IsActive.
		/// All four use literal keys, not PropertyIds constants.
		/// </summary>
		[DataMember(Name = "ClassificationActiveDescription")]
		public TrimStringProperty ActiveDescription{ 
			get { _activeDescription = base.setPropertyValue(_activeDescription, "ActiveDescription"); return _activeDescription; }
			set { _activeDescription = value; } 
		}

		/// <summary>
		/// IsActive is the last property keyed by a literal string. Every property after it uses a
		/// PropertyIds member with the same name as its DataMember.
		/// </summary>
		[DataMember(Name = "ClassificationIsActive")]
		public TrimProperty<bool> IsActive{ 
			get { _isActive = base.setPropertyValue(_isActive, "IsActive"); return _isActive; }
			set { _isActive = value; } 
		}

		///<summary>
		///Protection marking used to indicate who this object may be accessed by. 
		///</summary>
		[DataMember(Name = "ClassificationAccessExclusions")]
		[ApiMember(Name="ClassificationAccessExclusions", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty AccessExclusions
		{
			// From here on, the key is a PropertyIds constant that is spelled the same as the
			// DataMember name, so the wire name and the lookup key stay aligned.
			get { _accessExclusions = base.setPropertyValue(_accessExclusions, PropertyIds.ClassificationAccessExclusions); return _accessExclusions; }
			set { _accessExclusions = value; }
		}	

		///<summary>
		///Whether the classification is available for use in auto classification
		///</summary>
		[DataMember(Name = "ClassificationAvailableForAutoClassification")]
		[ApiMember(Name="ClassificationAvailableForAutoClassification", DataType="boolean", IsRequired=false, Verb="GET")]
		public TrimProperty<bool> AvailableForAutoClassification
		{
			// The ApiMember metadata on this property records Verb GET and DataType boolean. That
			// describes how the member is documented; the getter and setter are unaffected.
			get { _availableForAutoClassification = base.setPropertyValue(_availableForAutoClassification, PropertyIds.ClassificationAvailableForAutoClassification); return _availableForAutoClassification; }
			set { _availableForAutoClassification = value; }
		}	

		///<summary>
		///Whether records can be attached to the classification
		///</summary>
		[DataMember(Name = "ClassificationCanAttachRecords")]
		[ApiMember(Name="ClassificationCanAttachRecords", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> CanAttachRecords
		{
			// No Verb is given in this property's ApiMember, unlike AvailableForAutoClassification
			// above. That is the only metadata difference; the accessor pattern is the same.
			get { _canAttachRecords = base.setPropertyValue(_canAttachRecords, PropertyIds.ClassificationCanAttachRecords); return _canAttachRecords; }
			set { _canAttachRecords = value; }
		}	

		///<summary>
		///Last child number used for classification amongst its children
		///</summary>
		[DataMember(Name = "ClassificationChildLastNumber")]
		[ApiMember(Name="ClassificationChildLastNumber", DataType="string", IsRequired=false)]
		public TrimStringProperty ChildLastNumber
		{
			// The last child number is kept as a string wrapper, not as an integer, so any
			// numbering format is carried exactly as stored.
			get { _childLastNumber = base.setPropertyValue(_childLastNumber, PropertyIds.ClassificationChildLastNumber); return _childLastNumber; }
			set { _childLastNumber = value; }
		}	

		///<summary>
		///Number pattern for child classification level numbers
		///</summary>
		[DataMember(Name = "ClassificationChildPattern")]
		[ApiMember(Name="ClassificationChildPattern", DataType="string", IsRequired=false)]
		public TrimStringProperty ChildPattern
		{
			// The child pattern goes through the same cached lookup as every other property, and
			// no validation of the pattern happens in this class.
			get { _childPattern = base.setPropertyValue(_childPattern, PropertyIds.ClassificationChildPattern); return _childPattern; }
			set { _childPattern = value; }
		}	

		///<summary>
		///Indicates classification records class of the classification
		///</summary>
		[DataMember(Name = "ClassificationClassOfRecord")]
		[ApiAllowableValues("ClassificationClassOfRecord", typeof(RecordClass))]
		[ApiMember(Name="ClassificationClassOfRecord", DataType="string", IsRequired=false)]
		public TrimProperty<RecordClass> ClassOfRecord
		{
			// ApiAllowableValues takes its allowed values from the RecordClass enum, while
			// ApiMember documents the member as a string, so the enum is described through its
			// names.
			get { _classOfRecord = base.setPropertyValue(_classOfRecord, PropertyIds.ClassificationClassOfRecord); return _classOfRecord; }
			set { _classOfRecord = value; }
		}	

		///<summary>
		///Indicates container creation is enabled for this classification
		///</summary>
		[DataMember(Name = "ClassificationContainerCreation")]
		[ApiMember(Name="ClassificationContainerCreation", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ContainerCreation
		{
			// ContainerCreation is read independently of the other container settings below. No
			// property in this class reads or updates another.
			get { _containerCreation = base.setPropertyValue(_containerCreation, PropertyIds.ClassificationContainerCreation); return _containerCreation; }
			set { _containerCreation = value; }
		}	

		///<summary>
		///Container creation date interval
		///</summary>
		[DataMember(Name = "ClassificationContainerDateInterval")]
		[ApiAllowableValues("ClassificationContainerDateInterval", typeof(DateIntervalSing))]
		[ApiMember(Name="ClassificationContainerDateInterval", DataType="string", IsRequired=false)]
		public TrimProperty<DateIntervalSing> ContainerDateInterval
		{
			// The DateIntervalSing enum supplies the documented allowed values, just as
			// RecordClass does for ClassOfRecord.
			get { _containerDateInterval = base.setPropertyValue(_containerDateInterval, PropertyIds.ClassificationContainerDateInterval); return _containerDateInterval; }
			set { _containerDateInterval = value; }
		}	

		///<summary>
		///Indiciates if container has date range
		///</summary>
		[DataMember(Name = "ClassificationContainerHasDateRange")]
		[ApiMember(Name="ClassificationContainerHasDateRange", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ContainerHasDateRange
		{
			get { _containerHasDateRange = base.setPropertyValue(_containerHasDateRange, PropertyIds.ClassificationContainerHasDateRange); return _containerHasDateRange; }
			set { _containerHasDateRange = value; }
		}	

		///<summary>
		///Indicates container is per user
		///</summary>
		[DataMember(Name = "ClassificationContainerPerOwner")]
		[ApiMember(Name="ClassificationContainerPerOwner", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ContainerPerOwner
		{
			get { _containerPerOwner = base.setPropertyValue(_containerPerOwner, PropertyIds.ClassificationContainerPerOwner); return _containerPerOwner; }
			set { _containerPerOwner = value; }
		}	

		///<summary>
		///Number of records that a auto container will be limited to
		///</summary>
		[DataMember(Name = "ClassificationContainerSizeThreshold")]
		[ApiMember(Name="ClassificationContainerSizeThreshold", DataType="integer", IsRequired=false)]
		public TrimProperty<int> ContainerSizeThreshold
		{
			// The size threshold is an int wrapper. This class enforces no range, so zero or
			// negative values pass through unchanged.
			get { _containerSizeThreshold = base.setPropertyValue(_containerSizeThreshold, PropertyIds.ClassificationContainerSizeThreshold); return _containerSizeThreshold; }
			set { _containerSizeThreshold = value; }
		}	

		///<summary>
		///A template used for creating titles for automatically created containers
		///</summary>
		[DataMember(Name = "ClassificationContainerTitleTemplate")]
		[ApiMember(Name="ClassificationContainerTitleTemplate", DataType="string", IsRequired=false)]
		public TrimStringProperty ContainerTitleTemplate
		{
			// The title template is stored as an opaque string wrapper and is not expanded or
			// checked in this class.
			get { _containerTitleTemplate = base.setPropertyValue(_containerTitleTemplate, PropertyIds.ClassificationContainerTitleTemplate); return _containerTitleTemplate; }
			set { _containerTitleTemplate = value; }
		}	

		///<summary>
		///How many days this classification is active for
		///</summary>
		[DataMember(Name = "ClassificationDaysDue")]
		[ApiMember(Name="ClassificationDaysDue", DataType="integer", IsRequired=false)]
		public TrimProperty<int> DaysDue
		{
			// DaysDue is an int wrapper with no bounds check here. Whatever the base class returns
			// is what callers see.
			get { _daysDue = base.setPropertyValue(_daysDue, PropertyIds.ClassificationDaysDue); return _daysDue; }
			set { _daysDue = value; }
		}	

		///<summary>
		///Indicates whether this classification has any child classifications
		///</summary>
		[DataMember(Name = "ClassificationHasChildClassifications")]
		[ApiMember(Name="ClassificationHasChildClassifications", DataType="boolean", IsRequired=false, Verb="GET")]
		public TrimProperty<bool> HasChildClassifications
		{
			// This flag is documented with Verb GET. It still has a public setter, which assigns
			// the field directly.
			get { _hasChildClassifications = base.setPropertyValue(_hasChildClassifications, PropertyIds.ClassificationHasChildClassifications); return _hasChildClassifications; }
			set { _hasChildClassifications = value; }
		}	

		///<summary>
		///Compressed number of classification
		///</summary>
		[DataMember(Name = "ClassificationIdNumber")]
		[ApiMember(Name="ClassificationIdNumber", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty IdNumber
		{
			// The compressed and uncompressed forms are separate fields with separate keys, and
			// neither one is derived from the other in this class.
			get { _idNumber = base.setPropertyValue(_idNumber, PropertyIds.ClassificationIdNumber); return _idNumber; }
			set { _idNumber = value; }
		}	

		///<summary>
		///Number of classification including all parent members
		///</summary>
		[DataMember(Name = "ClassificationIdNumberUncompressed")]
		[ApiMember(Name="ClassificationIdNumberUncompressed", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty IdNumberUncompressed
		{
			// The uncompressed number is looked up through its own PropertyIds constant rather
			// than computed from IdNumber.
			get { _idNumberUncompressed = base.setPropertyValue(_idNumberUncompressed, PropertyIds.ClassificationIdNumberUncompressed); return _idNumberUncompressed; }
			set { _idNumberUncompressed = value; }
		}	

		[DataMember(Name = "ClassificationIdolCategory")]
		[ApiMember(Name="ClassificationIdolCategory", DataType="integer", IsRequired=false)]
		public TrimProperty<long> IdolCategory
		{
			// The key spelling ClassificationIdolCategory matches the DataMember name exactly, as
			// it does for all constant-keyed properties.
			get { _idolCategory = base.setPropertyValue(_idolCategory, PropertyIds.ClassificationIdolCategory); return _idolCategory; }
			set { _idolCategory = value; }
		}	

		///<summary>
		///Indicates if the classification has been approved
		///</summary>
		[DataMember(Name = "ClassificationIsApproved")]
		[ApiMember(Name="ClassificationIsApproved", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> IsApproved
		{
			get { _isApproved = base.setPropertyValue(_isApproved, PropertyIds.ClassificationIsApproved); return _isApproved; }
			set { _isApproved = value; }
		}	

		///<summary>
		///Number of this classification, relative to its parent
		///</summary>
		[DataMember(Name = "ClassificationLevelNumber")]
		[ApiMember(Name="ClassificationLevelNumber", DataType="string", IsRequired=false)]
		public TrimStringProperty LevelNumber
		{
			// LevelNumber and LevelNumberUncompressed, like the two IdNumber forms, are two
			// independent string properties.
			get { _levelNumber = base.setPropertyValue(_levelNumber, PropertyIds.ClassificationLevelNumber); return _levelNumber; }
			set { _levelNumber = value; }
		}	

		///<summary>
		///Full level number of classification
		///</summary>
		[DataMember(Name = "ClassificationLevelNumberUncompressed")]
		[ApiMember(Name="ClassificationLevelNumberUncompressed", DataType="string", IsRequired=false)]
		public TrimStringProperty LevelNumberUncompressed
		{
			get { _levelNumberUncompressed = base.setPropertyValue(_levelNumberUncompressed, PropertyIds.ClassificationLevelNumberUncompressed); return _levelNumberUncompressed; }
			set { _levelNumberUncompressed = value; }
		}	

		[DataMember(Name = "ClassificationMinimumConfidenceLevel")]
		[ApiMember(Name="ClassificationMinimumConfidenceLevel", DataType="integer", IsRequired=false)]
		public TrimProperty<int> MinimumConfidenceLevel
		{
			// The minimum confidence level is an int wrapper with no range enforced here.
			get { _minimumConfidenceLevel = base.setPropertyValue(_minimumConfidenceLevel, PropertyIds.ClassificationMinimumConfidenceLevel); return _minimumConfidenceLevel; }
			set { _minimumConfidenceLevel = value; }
		}	

		///<summary>
		///Name of classification
		///</summary>
		[DataMember(Name = "ClassificationName")]
		[ApiMember(Name="ClassificationName", DataType="string", IsRequired=true)]
		public TrimStringProperty Name
		{
			// Name is the only member in this class whose ApiMember has IsRequired set to true.
			// Every other member is documented as optional.
			get { _name = base.setPropertyValue(_name, PropertyIds.ClassificationName); return _name; }
			set { _name = value; }
		}	

		///<summary>
		///Additional notes about this classification
		///</summary>
		[DataMember(Name = "ClassificationNotes")]
		[ApiMember(Name="ClassificationNotes", DataType="string", IsRequired=false)]
		public TrimStringProperty Notes
		{
			// Notes is a free-text string wrapper, cached through the same getter pattern.
			get { _notes = base.setPropertyValue(_notes, PropertyIds.ClassificationNotes); return _notes; }
			set { _notes = value; }
		}	

		///<summary>
		///Indicates if classification level number is set manually when used
		///</summary>
		[DataMember(Name = "ClassificationNumberingIsManual")]
		[ApiMember(Name="ClassificationNumberingIsManual", DataType="boolean", IsRequired=false, Verb="GET")]
		public TrimProperty<bool> NumberingIsManual
		{
			// This flag is documented with Verb GET but has the same public setter as the others.
			get { _numberingIsManual = base.setPropertyValue(_numberingIsManual, PropertyIds.ClassificationNumberingIsManual); return _numberingIsManual; }
			set { _numberingIsManual = value; }
		}	

		///<summary>
		///Record types that records can be attached to
		///</summary>
		[DataMember(Name = "ClassificationOnlyRecordTypes")]
		[ApiMember(Name="ClassificationOnlyRecordTypes", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty OnlyRecordTypes
		{
			// The record type list is carried as a single string wrapper, not as a collection.
			get { _onlyRecordTypes = base.setPropertyValue(_onlyRecordTypes, PropertyIds.ClassificationOnlyRecordTypes); return _onlyRecordTypes; }
			set { _onlyRecordTypes = value; }
		}	

		///<summary>
		///Indicates if this classification is waiting to be automatically classified
		///</summary>
		[DataMember(Name = "ClassificationPendingAutoClassification")]
		[ApiMember(Name="ClassificationPendingAutoClassification", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> PendingAutoClassification
		{
			// PendingAutoClassification and PreventAutoClassification are separate flags. Neither
			// property's accessors look at the other.
			get { _pendingAutoClassification = base.setPropertyValue(_pendingAutoClassification, PropertyIds.ClassificationPendingAutoClassification); return _pendingAutoClassification; }
			set { _pendingAutoClassification = value; }
		}	

		///<summary>
		///Policy Centre GUID
		///</summary>
		[DataMember(Name = "ClassificationPolicyCentreGUID")]
		[ApiMember(Name="ClassificationPolicyCentreGUID", DataType="string", IsRequired=false)]
		public TrimStringProperty PolicyCentreGUID
		{
			// The GUID is held as a string wrapper, so its format is not parsed or checked here.
			get { _policyCentreGUID = base.setPropertyValue(_policyCentreGUID, PropertyIds.ClassificationPolicyCentreGUID); return _policyCentreGUID; }
			set { _policyCentreGUID = value; }
		}	

		///<summary>
		///Indicates if automatic classifiction is disabled for the classification
		///</summary>
		[DataMember(Name = "ClassificationPreventAutoClassification")]
		[ApiMember(Name="ClassificationPreventAutoClassification", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> PreventAutoClassification
		{
			// The value of this flag has no effect on the getter or setter of any other property
			// in this class.
			get { _preventAutoClassification = base.setPropertyValue(_preventAutoClassification, PropertyIds.ClassificationPreventAutoClassification); return _preventAutoClassification; }
			set { _preventAutoClassification = value; }
		}	

		///<summary>
		///Last record number used for records attached to this classification
		///</summary>
		[DataMember(Name = "ClassificationRecordLastNumber")]
		[ApiMember(Name="ClassificationRecordLastNumber", DataType="string", IsRequired=false)]
		public TrimStringProperty RecordLastNumber
		{
			// The last record number is a string, like ChildLastNumber, and nothing here
			// increments it.
			get { _recordLastNumber = base.setPropertyValue(_recordLastNumber, PropertyIds.ClassificationRecordLastNumber); return _recordLastNumber; }
			set { _recordLastNumber = value; }
		}	

		///<summary>
		///Pattern used for record numbers attached to this classifcation
		///</summary>
		[DataMember(Name = "ClassificationRecordPattern")]
		[ApiMember(Name="ClassificationRecordPattern", DataType="string", IsRequired=false)]
		public TrimStringProperty RecordPattern
		{
			// The record pattern is returned as cached, with no formatting applied in this class.
			get { _recordPattern = base.setPropertyValue(_recordPattern, PropertyIds.ClassificationRecordPattern); return _recordPattern; }
			set { _recordPattern = value; }
		}	

		///<summary>
		///Indicates if the due date of this classification is set to follow the last due action
		///</summary>
		[DataMember(Name = "ClassificationSetDueDateFromActions")]
		[ApiMember(Name="ClassificationSetDueDateFromActions", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> SetDueDateFromActions
		{
			// SetDueDateFromActions is a bool wrapper independent of DaysDue. This class does not
			// compute any due date.
			get { _setDueDateFromActions = base.setPropertyValue(_setDueDateFromActions, PropertyIds.ClassificationSetDueDateFromActions); return _setDueDateFromActions; }
			set { _setDueDateFromActions = value; }
		}	

		///<summary>
		///Descriptive title of classification
		///</summary>
		[DataMember(Name = "ClassificationTitle")]
		[ApiMember(Name="ClassificationTitle", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Title
		{
			// Title is documented with Verb GET, and its getter follows the same refresh-and-cache
			// sequence as the rest.
			get { _title = base.setPropertyValue(_title, PropertyIds.ClassificationTitle); return _title; }
			set { _title = value; }
		}	

		/// <summary>
		/// The empty public parameterless constructor lets serializers and callers create a blank
		/// reference. Its fields then stay at their defaults until set or first read.
		/// </summary>
		public ClassificationRef()  
		{
		}
	}
//----------------------------------
}
