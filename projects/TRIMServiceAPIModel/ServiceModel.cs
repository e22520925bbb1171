using System;
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.Service;
using ServiceStack;
using Enums = IXVEVO.GARROLOR.Service.Enums;

namespace IXVEVO.GARROLOR.ServiceModel
{
    ///<summary>
    /// A reference to a Record Origin
    ///</summary>
    [DataContract]
    public class OriginRef: TrimMainObjectRef
    {
		#region Fields

		///<summary>	ACL member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimAccessControlList _accessControlList;
		///<summary>	Allowed ACL member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		string[] _allowedAccessControls;
		///<summary>	AccessControl member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _accessControl;
		///<summary>	AutoStart member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<bool> _autoStart;
		///<summary>	ContainerCreation member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<bool> _containerCreation;
		///<summary>	ContainerDateInterval member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<DateIntervalSing> _containerDateInterval;
		///<summary>	ContainerHasDateRange member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<bool> _containerHasDateRange;
		///<summary>	ContainerPerOwner member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<bool> _containerPerOwner;
		///<summary>	ContainerSizeThreshold member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<int> _containerSizeThreshold;
		///<summary>	ContainerTitleTemplate member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _containerTitleTemplate;
		///<summary>	DateLastLoaded member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimDateTime _dateLastLoaded;
		///<summary>	DateModified member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimDateTime _dateModified;
		///<summary>	Extension member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _extension;
		///<summary>	KeepCheckedOut member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<bool> _keepCheckedOut;
		///<summary>	LocationMatching member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<LocationMatchType> _locationMatching;
		///<summary>	MakeNewRevision member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<bool> _makeNewRevision;
		///<summary>	Name member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _name;
		///<summary>	Notes member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _notes;
		///<summary>	OriginLocation member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _originLocation;
		///<summary>	RunsOnMachine member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _runsOnMachine;
		///<summary>	Size member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<long> _size;
		///<summary>	StoreId member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _storeId;
		///<summary>	TimeFrom member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<int> _timeFrom;
		///<summary>	TimeTo member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<int> _timeTo;
		///<summary>	TypeOfOrigin member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<OriginType> _typeOfOrigin;
		#endregion Fields

		/// <summary>
		/// The base class asks for this value to tell which kind of object the reference stands
		/// for, so it must stay Origin for this class.
		/// </summary>
		protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Origin;
        }

		///<summary>	Gets or sets the accessControlList. </summary>
		///<value>	The accessControlList. </value>
		[DataMember(Name = "AccessControlList")]
		public TrimAccessControlList AccessControlList
		{
			get 
			{
				// Unlike the properties below, this one passes a literal name rather than a
				// PropertyIds entry, so renaming it must keep this string in step with what
				// setPropertyValue expects.
				_accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
				return _accessControlList;
			}
			// The setter stores the value exactly as given, null included; the next get passes it
			// back through setPropertyValue.
			set { _accessControlList = value; }
		}

		///<summary>	Gets or sets the allowedAccessControls. </summary>
		///<value>	The allowedAccessControls. </value>
		[DataMember(Name = "AllowedAccessControls")]
		public string[] AllowedAccessControls
		{
			get 
			{
				// The getter writes the result of setPropertyValue back to the field, so reading
				// this property can change the object's state as well as return it.
				_allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
				return _allowedAccessControls;
			}
			set { _allowedAccessControls = value; }
		}

		///<summary>	Gets or sets the accessControl. </summary>
		///<value>	The accessControl. </value>
		[DataMember(Name = "OriginAccessControl")]
		public TrimStringProperty AccessControl
		{
			get 
			{
				// The key here is "AccessControl" while the wire name is "OriginAccessControl";
				// these two names are separate and must each be kept as they are.
				_accessControl = setPropertyValue(_accessControl, "AccessControl");
				return _accessControl;
			}
			set { _accessControl = value; }
		}

		///<summary>	Gets or sets the autoStart. </summary>
		///<value>	The autoStart. </value>
		[DataMember(Name = "OriginAutoStart")]
		[ApiMember(Name="OriginAutoStart", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> AutoStart
		{
			get 
			{
				// Every getter below follows one pattern: hand the current field and its
				// PropertyIds key to setPropertyValue, keep the result in the field, then return
				// it.
				_autoStart = setPropertyValue(_autoStart, PropertyIds.OriginAutoStart);
				return _autoStart;
			}
			set { _autoStart = value; }
		}

		///<summary>	Gets or sets the containerCreation. </summary>
		///<value>	The containerCreation. </value>
		[DataMember(Name = "OriginContainerCreation")]
		[ApiMember(Name="OriginContainerCreation", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ContainerCreation
		{
			get 
			{
				_containerCreation = setPropertyValue(_containerCreation, PropertyIds.OriginContainerCreation);
				return _containerCreation;
			}
			set { _containerCreation = value; }
		}

		///<summary>	Gets or sets the containerDateInterval. </summary>
		///<value>	The containerDateInterval. </value>
		[DataMember(Name = "OriginContainerDateInterval")]
		[ApiAllowableValues("OriginContainerDateInterval", typeof(DateIntervalSing))]
		[ApiMember(Name="OriginContainerDateInterval", DataType="string", IsRequired=false)]
		public TrimProperty<DateIntervalSing> ContainerDateInterval
		{
			get 
			{
				// The ApiAllowableValues attribute lists the DateIntervalSing members in the API
				// metadata, and the DataType of string means the value is described there by name
				// rather than by number.
				_containerDateInterval = setPropertyValue(_containerDateInterval, PropertyIds.OriginContainerDateInterval);
				return _containerDateInterval;
			}
			set { _containerDateInterval = value; }
		}

		///<summary>	Gets or sets the containerHasDateRange. </summary>
		///<value>	The containerHasDateRange. </value>
		[DataMember(Name = "OriginContainerHasDateRange")]
		[ApiMember(Name="OriginContainerHasDateRange", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ContainerHasDateRange
		{
			get 
			{
				_containerHasDateRange = setPropertyValue(_containerHasDateRange, PropertyIds.OriginContainerHasDateRange);
				return _containerHasDateRange;
			}
			set { _containerHasDateRange = value; }
		}

		///<summary>	Gets or sets the containerPerOwner. </summary>
		///<value>	The containerPerOwner. </value>
		[DataMember(Name = "OriginContainerPerOwner")]
		[ApiMember(Name="OriginContainerPerOwner", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> ContainerPerOwner
		{
			get 
			{
				_containerPerOwner = setPropertyValue(_containerPerOwner, PropertyIds.OriginContainerPerOwner);
				return _containerPerOwner;
			}
			set { _containerPerOwner = value; }
		}

		///<summary>	Gets or sets the containerSizeThreshold. </summary>
		///<value>	The containerSizeThreshold. </value>
		[DataMember(Name = "OriginContainerSizeThreshold")]
		[ApiMember(Name="OriginContainerSizeThreshold", DataType="integer", IsRequired=false)]
		public TrimProperty<int> ContainerSizeThreshold
		{
			get 
			{
				// The wire name comes from the DataMember Name, not from the property name, so
				// renaming this property leaves clients unaffected while changing that Name would
				// not.
				_containerSizeThreshold = setPropertyValue(_containerSizeThreshold, PropertyIds.OriginContainerSizeThreshold);
				return _containerSizeThreshold;
			}
			set { _containerSizeThreshold = value; }
		}

		///<summary>	Gets or sets the containerTitleTemplate. </summary>
		///<value>	The containerTitleTemplate. </value>
		[DataMember(Name = "OriginContainerTitleTemplate")]
		[ApiMember(Name="OriginContainerTitleTemplate", DataType="string", IsRequired=false)]
		public TrimStringProperty ContainerTitleTemplate
		{
			get 
			{
				_containerTitleTemplate = setPropertyValue(_containerTitleTemplate, PropertyIds.OriginContainerTitleTemplate);
				return _containerTitleTemplate;
			}
			set { _containerTitleTemplate = value; }
		}

		///<summary>	Gets or sets the dateLastLoaded. </summary>
		///<value>	The dateLastLoaded. </value>
		[DataMember(Name = "OriginDateLastLoaded")]
		[ApiMember(Name="OriginDateLastLoaded", DataType="object", IsRequired=false)]
		public TrimDateTime DateLastLoaded
		{
			get 
			{
				// DataType "object" describes TrimDateTime in the metadata as a nested object
				// rather than a plain date string.
				_dateLastLoaded = setPropertyValue(_dateLastLoaded, PropertyIds.OriginDateLastLoaded);
				return _dateLastLoaded;
			}
			set { _dateLastLoaded = value; }
		}

		///<summary>	Gets or sets the dateModified. </summary>
		///<value>	The dateModified. </value>
		[DataMember(Name = "OriginDateModified")]
		[ApiMember(Name="OriginDateModified", DataType="object", IsRequired=false, Verb="GET")]
		public TrimDateTime DateModified
		{
			get 
			{
				// Verb="GET" limits this member's API documentation to GET requests, which marks
				// it as a value read back from the service rather than one sent in.
				_dateModified = setPropertyValue(_dateModified, PropertyIds.OriginDateModified);
				return _dateModified;
			}
			set { _dateModified = value; }
		}

		///<summary>	Gets or sets the extension. </summary>
		///<value>	The extension. </value>
		[DataMember(Name = "OriginExtension")]
		[ApiMember(Name="OriginExtension", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Extension
		{
			get 
			{
				_extension = setPropertyValue(_extension, PropertyIds.OriginExtension);
				return _extension;
			}
			set { _extension = value; }
		}

		///<summary>	Gets or sets the keepCheckedOut. </summary>
		///<value>	The keepCheckedOut. </value>
		[DataMember(Name = "OriginKeepCheckedOut")]
		[ApiMember(Name="OriginKeepCheckedOut", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> KeepCheckedOut
		{
			get 
			{
				_keepCheckedOut = setPropertyValue(_keepCheckedOut, PropertyIds.OriginKeepCheckedOut);
				return _keepCheckedOut;
			}
			set { _keepCheckedOut = value; }
		}

		///<summary>	Gets or sets the locationMatching. </summary>
		///<value>	The locationMatching. </value>
		[DataMember(Name = "OriginLocationMatching")]
		[ApiAllowableValues("OriginLocationMatching", typeof(LocationMatchType))]
		[ApiMember(Name="OriginLocationMatching", DataType="string", IsRequired=false)]
		public TrimProperty<LocationMatchType> LocationMatching
		{
			get 
			{
				// The allowable values in the metadata follow LocationMatchType, so adding or
				// removing a member of that enum changes what the documentation offers.
				_locationMatching = setPropertyValue(_locationMatching, PropertyIds.OriginLocationMatching);
				return _locationMatching;
			}
			set { _locationMatching = value; }
		}

		///<summary>	Gets or sets the makeNewRevision. </summary>
		///<value>	The makeNewRevision. </value>
		[DataMember(Name = "OriginMakeNewRevision")]
		[ApiMember(Name="OriginMakeNewRevision", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> MakeNewRevision
		{
			get 
			{
				_makeNewRevision = setPropertyValue(_makeNewRevision, PropertyIds.OriginMakeNewRevision);
				return _makeNewRevision;
			}
			set { _makeNewRevision = value; }
		}

		///<summary>	Gets or sets the name. </summary>
		///<value>	The name. </value>
		[DataMember(Name = "OriginName")]
		[ApiMember(Name="OriginName", DataType="string", IsRequired=true)]
		public TrimStringProperty Name
		{
			get 
			{
				// Name is the only Origin member documented with IsRequired=true; the attribute
				// only affects the API metadata and nothing in this getter checks for a value.
				_name = setPropertyValue(_name, PropertyIds.OriginName);
				return _name;
			}
			set { _name = value; }
		}

		///<summary>	Gets or sets the notes. </summary>
		///<value>	The notes. </value>
		[DataMember(Name = "OriginNotes")]
		[ApiMember(Name="OriginNotes", DataType="string", IsRequired=false)]
		public TrimStringProperty Notes
		{
			get 
			{
				_notes = setPropertyValue(_notes, PropertyIds.OriginNotes);
				return _notes;
			}
			set { _notes = value; }
		}

		///<summary>	Gets or sets the originLocation. </summary>
		///<value>	The originLocation. </value>
		[DataMember(Name = "OriginOriginLocation")]
		[ApiMember(Name="OriginOriginLocation", DataType="string", IsRequired=false)]
		public TrimStringProperty OriginLocation
		{
			get 
			{
				_originLocation = setPropertyValue(_originLocation, PropertyIds.OriginOriginLocation);
				return _originLocation;
			}
			set { _originLocation = value; }
		}

		///<summary>	Gets or sets the runsOnMachine. </summary>
		///<value>	The runsOnMachine. </value>
		[DataMember(Name = "OriginRunsOnMachine")]
		[ApiMember(Name="OriginRunsOnMachine", DataType="string", IsRequired=false)]
		public TrimStringProperty RunsOnMachine
		{
			get 
			{
				_runsOnMachine = setPropertyValue(_runsOnMachine, PropertyIds.OriginRunsOnMachine);
				return _runsOnMachine;
			}
			set { _runsOnMachine = value; }
		}

		///<summary>	Gets or sets the size. </summary>
		///<value>	The size. </value>
		[DataMember(Name = "OriginSize")]
		[ApiMember(Name="OriginSize", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<long> Size
		{
			get 
			{
				// The integer DataType covers a long here, so clients reading the documentation
				// see no difference from the int members.
				_size = setPropertyValue(_size, PropertyIds.OriginSize);
				return _size;
			}
			set { _size = value; }
		}

		///<summary>	Gets or sets the storeId. </summary>
		///<value>	The storeId. </value>
		[DataMember(Name = "OriginStoreId")]
		[ApiMember(Name="OriginStoreId", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty StoreId
		{
			get 
			{
				_storeId = setPropertyValue(_storeId, PropertyIds.OriginStoreId);
				return _storeId;
			}
			set { _storeId = value; }
		}

		///<summary>	Gets or sets the timeFrom. </summary>
		///<value>	The timeFrom. </value>
		[DataMember(Name = "OriginTimeFrom")]
		[ApiMember(Name="OriginTimeFrom", DataType="integer", IsRequired=false)]
		public TrimProperty<int> TimeFrom
		{
			get 
			{
				// TimeFrom and TimeTo are plain ints with no range check in this class; any bounds
				// between them are left to the code that uses them.
				_timeFrom = setPropertyValue(_timeFrom, PropertyIds.OriginTimeFrom);
				return _timeFrom;
			}
			set { _timeFrom = value; }
		}

		///<summary>	Gets or sets the timeTo. </summary>
		///<value>	The timeTo. </value>
		[DataMember(Name = "OriginTimeTo")]
		[ApiMember(Name="OriginTimeTo", DataType="integer", IsRequired=false)]
		public TrimProperty<int> TimeTo
		{
			get 
			{
				_timeTo = setPropertyValue(_timeTo, PropertyIds.OriginTimeTo);
				return _timeTo;
			}
			set { _timeTo = value; }
		}

		///<summary>	Gets or sets the typeOfOrigin. </summary>
		///<value>	The typeOfOrigin. </value>
		[DataMember(Name = "OriginTypeOfOrigin")]
		[ApiAllowableValues("OriginTypeOfOrigin", typeof(OriginType))]
		[ApiMember(Name="OriginTypeOfOrigin", DataType="string", IsRequired=false, Verb="GET")]
		public TrimProperty<OriginType> TypeOfOrigin
		{
			get 
			{
				// TypeOfOrigin is documented for GET only, so it is listed as returned by the
				// service rather than accepted from a client.
				_typeOfOrigin = setPropertyValue(_typeOfOrigin, PropertyIds.OriginTypeOfOrigin);
				return _typeOfOrigin;
			}
			set { _typeOfOrigin = value; }
		}



	}

	///<summary>
	/// A reference to a Record Origin History item
	///</summary>
	[DataContract]
    public class OriginHistoryRef: TrimMainObjectRef
    {
		#region Fields

		///<summary>	DateRun member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimDateTime _dateRun;
		///<summary>	LocationsCreated member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<long> _locationsCreated;
		///<summary>	LocationsInError member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<long> _locationsInError;
		///<summary>	Name member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _name;
		///<summary>	OriginLocationUsed member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _originLocationUsed;
		///<summary>	RecordsCreated member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<long> _recordsCreated;
		///<summary>	RecordsInError member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<long> _recordsInError;
		///<summary>	RecordsUpdated member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<long> _recordsUpdated;
		#endregion Fields

		protected override BaseObjectTypes getTrimType()
        {
            // This type value is what separates a history entry from the Origin it belongs to,
            // since both derive from TrimMainObjectRef.
            return BaseObjectTypes.OriginHistory;
        }

		///<summary>	Gets or sets the dateRun. </summary>
		///<value>	The dateRun. </value>
		[DataMember(Name = "OriginHistoryDateRun")]
		[ApiMember(Name="OriginHistoryDateRun", DataType="object", IsRequired=false, Verb="GET")]
		public TrimDateTime DateRun
		{
			get 
			{
				// All history members are documented for GET only, as each describes an import run
				// that has already happened.
				_dateRun = setPropertyValue(_dateRun, PropertyIds.OriginHistoryDateRun);
				return _dateRun;
			}
			set { _dateRun = value; }
		}

		///<summary>	Gets or sets the locationsCreated. </summary>
		///<value>	The locationsCreated. </value>
		[DataMember(Name = "OriginHistoryLocationsCreated")]
		[ApiMember(Name="OriginHistoryLocationsCreated", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<long> LocationsCreated
		{
			get 
			{
				// The created and in-error counts are separate longs with no link checked between
				// them in this class.
				_locationsCreated = setPropertyValue(_locationsCreated, PropertyIds.OriginHistoryLocationsCreated);
				return _locationsCreated;
			}
			set { _locationsCreated = value; }
		}

		///<summary>	Gets or sets the locationsInError. </summary>
		///<value>	The locationsInError. </value>
		[DataMember(Name = "OriginHistoryLocationsInError")]
		[ApiMember(Name="OriginHistoryLocationsInError", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<long> LocationsInError
		{
			get 
			{
				_locationsInError = setPropertyValue(_locationsInError, PropertyIds.OriginHistoryLocationsInError);
				return _locationsInError;
			}
			set { _locationsInError = value; }
		}

		///<summary>	Gets or sets the name. </summary>
		///<value>	The name. </value>
		[DataMember(Name = "OriginHistoryName")]
		[ApiMember(Name="OriginHistoryName", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Name
		{
			get 
			{
				_name = setPropertyValue(_name, PropertyIds.OriginHistoryName);
				return _name;
			}
			set { _name = value; }
		}

		///<summary>	Gets or sets the originLocationUsed. </summary>
		///<value>	The originLocationUsed. </value>
		[DataMember(Name = "OriginHistoryOriginLocationUsed")]
		[ApiMember(Name="OriginHistoryOriginLocationUsed", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty OriginLocationUsed
		{
			get 
			{
				// The key for this getter is OriginHistoryOriginLocationUsed, kept apart from
				// OriginOriginLocation on the Origin itself.
				_originLocationUsed = setPropertyValue(_originLocationUsed, PropertyIds.OriginHistoryOriginLocationUsed);
				return _originLocationUsed;
			}
			set { _originLocationUsed = value; }
		}

		///<summary>	Gets or sets the recordsCreated. </summary>
		///<value>	The recordsCreated. </value>
		[DataMember(Name = "OriginHistoryRecordsCreated")]
		[ApiMember(Name="OriginHistoryRecordsCreated", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<long> RecordsCreated
		{
			get 
			{
				_recordsCreated = setPropertyValue(_recordsCreated, PropertyIds.OriginHistoryRecordsCreated);
				return _recordsCreated;
			}
			set { _recordsCreated = value; }
		}

		///<summary>	Gets or sets the recordsInError. </summary>
		///<value>	The recordsInError. </value>
		[DataMember(Name = "OriginHistoryRecordsInError")]
		[ApiMember(Name="OriginHistoryRecordsInError", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<long> RecordsInError
		{
			get 
			{
				_recordsInError = setPropertyValue(_recordsInError, PropertyIds.OriginHistoryRecordsInError);
				return _recordsInError;
			}
			set { _recordsInError = value; }
		}

		///<summary>	Gets or sets the recordsUpdated. </summary>
		///<value>	The recordsUpdated. </value>
		[DataMember(Name = "OriginHistoryRecordsUpdated")]
		[ApiMember(Name="OriginHistoryRecordsUpdated", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<long> RecordsUpdated
		{
			get 
			{
				_recordsUpdated = setPropertyValue(_recordsUpdated, PropertyIds.OriginHistoryRecordsUpdated);
				return _recordsUpdated;
			}
			set { _recordsUpdated = value; }
		}


    }

	///<summary>
	/// A reference to a Classification Only Record Type
	///</summary>
	[DataContract]
    public class ClassificationOnlyRecordTypeRef: TrimChildObject
    {
		protected override BaseObjectTypes getTrimType()
        {
            // This class adds no members of its own; everything it carries comes from
            // TrimChildObject, and this override is the only thing that tells its kind apart.
            return BaseObjectTypes.ClassificationOnlyRecordType;
        }


    }

	///<summary>
	/// A reference to a Classification Sap Business Object
	///</summary>
	[DataContract]
    public class ClassificationSapBusinessObjectRef: TrimChildObject
    {
		#region Fields

		///<summary>	BusinessObject member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _businessObject;
		#endregion Fields

		protected override BaseObjectTypes getTrimType()
        {
            // The type value ties this child to the Classification that holds it as a SAP business
            // object entry.
            return BaseObjectTypes.ClassificationSapBusinessObject;
        }

		///<summary>	Gets or sets the businessObject. </summary>
		///<value>	The businessObject. </value>
		[DataMember(Name = "ClassificationSapBusinessObjectBusinessObject")]
		[ApiMember(Name="ClassificationSapBusinessObjectBusinessObject", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty BusinessObject
		{
			get 
			{
				// The wire name repeats the class prefix before the property name, the same rule
				// every DataMember in this file follows.
				_businessObject = setPropertyValue(_businessObject, PropertyIds.ClassificationSapBusinessObjectBusinessObject);
				return _businessObject;
			}
			set { _businessObject = value; }
		}



    }

	///<summary>
	/// A reference to a Record Client Matter Party
	///</summary>
	[DataContract]
    public class RecordClientMatterPartyRef: TrimChildObject
    {
		#region Fields

		///<summary>	Interest member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<ClientMatterInterestTypes> _interest;
		///<summary>	PartyType member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _partyType;
		#endregion Fields

		protected override BaseObjectTypes getTrimType()
        {
            // A client matter party is a child item, so it derives from TrimChildObject rather
            // than TrimMainObjectRef.
            return BaseObjectTypes.RecordClientMatterParty;
        }

		///<summary>	Gets or sets the interest. </summary>
		///<value>	The interest. </value>
		[DataMember(Name = "RecordClientMatterPartyInterest")]
		[ApiAllowableValues("RecordClientMatterPartyInterest", typeof(ClientMatterInterestTypes))]
		[ApiMember(Name="RecordClientMatterPartyInterest", DataType="string", IsRequired=false)]
		public TrimProperty<ClientMatterInterestTypes> Interest
		{
			get 
			{
				// Interest is listed in the metadata by the ClientMatterInterestTypes member
				// names.
				_interest = setPropertyValue(_interest, PropertyIds.RecordClientMatterPartyInterest);
				return _interest;
			}
			set { _interest = value; }
		}

		///<summary>	Gets or sets the partyType. </summary>
		///<value>	The partyType. </value>
		[DataMember(Name = "RecordClientMatterPartyPartyType")]
		[ApiMember(Name="RecordClientMatterPartyPartyType", DataType="string", IsRequired=true)]
		public TrimStringProperty PartyType
		{
			get 
			{
				// PartyType is documented as required, while the attribute itself enforces nothing
				// at runtime.
				_partyType = setPropertyValue(_partyType, PropertyIds.RecordClientMatterPartyPartyType);
				return _partyType;
			}
			set { _partyType = value; }
		}



    }

	///<summary>
	/// A reference to a Record Client Matter Role
	///</summary>
	[DataContract]
    public class RecordClientMatterRoleRef: TrimChildObject
    {
		#region Fields

		///<summary>	RoleType member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _roleType;
		#endregion Fields

		protected override BaseObjectTypes getTrimType()
        {
            // As with the party, this role is a child item of a record and keeps its own type
            // value.
            return BaseObjectTypes.RecordClientMatterRole;
        }

		///<summary>	Gets or sets the roleType. </summary>
		///<value>	The roleType. </value>
		[DataMember(Name = "RecordClientMatterRoleRoleType")]
		[ApiMember(Name="RecordClientMatterRoleRoleType", DataType="string", IsRequired=true)]
		public TrimStringProperty RoleType
		{
			get 
			{
				// RoleType is documented as required, and this getter sends no value check of its
				// own.
				_roleType = setPropertyValue(_roleType, PropertyIds.RecordClientMatterRoleRoleType);
				return _roleType;
			}
			set { _roleType = value; }
		}



    }

	///<summary>
	/// A reference to a Record Hold
	///</summary>
	[DataContract]
    public class RecordHoldRef: TrimChildObject
    {
		protected override BaseObjectTypes getTrimType()
        {
            // No members are declared here; the hold is told apart only by this type value.
            return BaseObjectTypes.RecordHold;
        }


    }

	///<summary>
	/// A reference to a Record Jurisdiction
	///</summary>
	[DataContract]
    public class RecordJurisdictionRef: TrimChildObject
    {
		protected override BaseObjectTypes getTrimType()
        {
            // No members are declared here; the jurisdiction is told apart only by this type
            // value.
            return BaseObjectTypes.RecordJurisdiction;
        }


    }

	///<summary>
	/// A reference to a Record Keyword
	///</summary>
	[DataContract]
    public class RecordKeywordRef: TrimChildObject
    {
		#region Fields

		///<summary>	AttachMethod member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<KeywordAttachMethod> _attachMethod;
		///<summary>	Description member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _description;
		///<summary>	Prompt member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _prompt;
		#endregion Fields

		protected override BaseObjectTypes getTrimType()
        {
            // Each keyword member is documented for GET only, so the keyword's details are read
            // back, not set through this reference.
            return BaseObjectTypes.RecordKeyword;
        }

		///<summary>	Gets or sets the attachMethod. </summary>
		///<value>	The attachMethod. </value>
		[DataMember(Name = "RecordKeywordAttachMethod")]
		[ApiAllowableValues("RecordKeywordAttachMethod", typeof(KeywordAttachMethod))]
		[ApiMember(Name="RecordKeywordAttachMethod", DataType="string", IsRequired=false, Verb="GET")]
		public TrimProperty<KeywordAttachMethod> AttachMethod
		{
			get 
			{
				// AttachMethod is described in the metadata by the KeywordAttachMethod member
				// names.
				_attachMethod = setPropertyValue(_attachMethod, PropertyIds.RecordKeywordAttachMethod);
				return _attachMethod;
			}
			set { _attachMethod = value; }
		}

		///<summary>	Gets or sets the description. </summary>
		///<value>	The description. </value>
		[DataMember(Name = "RecordKeywordDescription")]
		[ApiMember(Name="RecordKeywordDescription", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Description
		{
			get 
			{
				_description = setPropertyValue(_description, PropertyIds.RecordKeywordDescription);
				return _description;
			}
			set { _description = value; }
		}

		///<summary>	Gets or sets the prompt. </summary>
		///<value>	The prompt. </value>
		[DataMember(Name = "RecordKeywordPrompt")]
		[ApiMember(Name="RecordKeywordPrompt", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Prompt
		{
			get 
			{
				_prompt = setPropertyValue(_prompt, PropertyIds.RecordKeywordPrompt);
				return _prompt;
			}
			set { _prompt = value; }
		}



    }

	///<summary>
	/// A reference to a Record Linked Document
	///</summary>
	[DataContract]
    public class RecordLinkedDocumentRef: TrimChildObject
    {
		#region Fields

		///<summary>	Bytes member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<long> _bytes;
		///<summary>	DateModified member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimDateTime _dateModified;
		///<summary>	DocumentName member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _documentName;
		///<summary>	EStoreId member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _eStoreId;
		///<summary>	Extension member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _extension;
		///<summary>	LinkedRevision member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<int> _linkedRevision;
		///<summary>	LinkType member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimProperty<DocumentLinkType> _linkType;
		///<summary>	StorageDescription member variable. </summary>
		///<remarks>
		///Default value is null.
		///</remarks>
		TrimStringProperty _storageDescription;
		#endregion Fields

		protected override BaseObjectTypes getTrimType()
        {
            // Every linked document member is documented for GET only, so these values describe an
            // existing link rather than input for a new one.
            return BaseObjectTypes.RecordLinkedDocument;
        }

		///<summary>	Gets or sets the bytes. </summary>
		///<value>	The bytes. </value>
		[DataMember(Name = "RecordLinkedDocumentBytes")]
		[ApiMember(Name="RecordLinkedDocumentBytes", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<long> Bytes
		{
			get 
			{
				// Bytes is a long, so document sizes beyond the int range still fit.
				_bytes = setPropertyValue(_bytes, PropertyIds.RecordLinkedDocumentBytes);
				return _bytes;
			}
			set { _bytes = value; }
		}

		///<summary>	Gets or sets the dateModified. </summary>
		///<value>	The dateModified. </value>
		[DataMember(Name = "RecordLinkedDocumentDateModified")]
		[ApiMember(Name="RecordLinkedDocumentDateModified", DataType="object", IsRequired=false, Verb="GET")]
		public TrimDateTime DateModified
		{
			get 
			{
				_dateModified = setPropertyValue(_dateModified, PropertyIds.RecordLinkedDocumentDateModified);
				return _dateModified;
			}
			set { _dateModified = value; }
		}

		///<summary>	Gets or sets the documentName. </summary>
		///<value>	The documentName. </value>
		[DataMember(Name = "RecordLinkedDocumentDocumentName")]
		[ApiMember(Name="RecordLinkedDocumentDocumentName", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty DocumentName
		{
			get 
			{
				_documentName = setPropertyValue(_documentName, PropertyIds.RecordLinkedDocumentDocumentName);
				return _documentName;
			}
			set { _documentName = value; }
		}

		///<summary>	Gets or sets the eStoreId. </summary>
		///<value>	The eStoreId. </value>
		[DataMember(Name = "RecordLinkedDocumentEStoreId")]
		[ApiMember(Name="RecordLinkedDocumentEStoreId", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty EStoreId
		{
			get 
			{
				_eStoreId = setPropertyValue(_eStoreId, PropertyIds.RecordLinkedDocumentEStoreId);
				return _eStoreId;
			}
			set { _eStoreId = value; }
		}

		///<summary>	Gets or sets the extension. </summary>
		///<value>	The extension. </value>
		[DataMember(Name = "RecordLinkedDocumentExtension")]
		[ApiMember(Name="RecordLinkedDocumentExtension", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Extension
		{
			get 
			{
				_extension = setPropertyValue(_extension, PropertyIds.RecordLinkedDocumentExtension);
				return _extension;
			}
			set { _extension = value; }
		}

		///<summary>	Gets or sets the linkedRevision. </summary>
		///<value>	The linkedRevision. </value>
		[DataMember(Name = "RecordLinkedDocumentLinkedRevision")]
		[ApiMember(Name="RecordLinkedDocumentLinkedRevision", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<int> LinkedRevision
		{
			get 
			{
				// LinkedRevision is an int with no range check here.
				_linkedRevision = setPropertyValue(_linkedRevision, PropertyIds.RecordLinkedDocumentLinkedRevision);
				return _linkedRevision;
			}
			set { _linkedRevision = value; }
		}

		///<summary>	Gets or sets the linkType. </summary>
		///<value>	The linkType. </value>
		[DataMember(Name = "RecordLinkedDocumentLinkType")]
		[ApiAllowableValues("RecordLinkedDocumentLinkType", typeof(DocumentLinkType))]
		[ApiMember(Name="RecordLinkedDocumentLinkType", DataType="string", IsRequired=false, Verb="GET")]
		public TrimProperty<DocumentLinkType> LinkType
		{
			get 
			{
				// LinkType is listed in the metadata by the DocumentLinkType member names.
				_linkType = setPropertyValue(_linkType, PropertyIds.RecordLinkedDocumentLinkType);
				return _linkType;
			}
			set { _linkType = value; }
		}

		///<summary>	Gets or sets the storageDescription. </summary>
		///<value>	The storageDescription. </value>
		[DataMember(Name = "RecordLinkedDocumentStorageDescription")]
		[ApiMember(Name="RecordLinkedDocumentStorageDescription", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty StorageDescription
		{
			get 
			{
				_storageDescription = setPropertyValue(_storageDescription, PropertyIds.RecordLinkedDocumentStorageDescription);
				return _storageDescription;
			}
			set { _storageDescription = value; }
		}

	}
}
