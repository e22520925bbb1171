/*
 * Defines the request object a ServiceStack client POSTs to /Origin to update an Origin, with the
 * reply typed as OriginsResponse through IReturn. Every data property except EndBatch and
 * NotesUpdateType has a private backing field. Its getter passes that field and a lookup key to
 * setPropertyValue, writes the result back into the field and returns it, while its setter only
 * stores the value. Because the class carries DataContract, only members marked DataMember are
 * serialized, under the wire names given there. The ApiMember and ApiAllowableValues attributes
 * describe each member to API documentation; they do not validate anything at run time.
 */
using IXVEVO.GARROLOR.Sdk;
using IXVEVO.GARROLOR.ServiceModel.Attributes;
using ServiceStack;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Versioning;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Models a Origin object in GARROLOR
    /// </summary>
    [Route("/Origin", "POST")]
    [Api("Update a Origin object.", BodyParameter = GenerateBodyParameter.Always)]
    [DataContract]
    public class Origin : TrimMainObject, IReturn<OriginsResponse>, ITrimNotes, ITrimAccessControl
    {
        /// <summary>
        /// Backing fields for the properties below. Each getter overwrites its field with whatever
        /// setPropertyValue returns, so after any read the field holds that returned value, not
        /// necessarily the value last given to the setter.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        /// <summary>
        /// A bare string array rather than a Trim wrapper type, and one of three fields looked up
        /// by a literal string key instead of a PropertyIds constant.
        /// </summary>
        private string[] _allowedAccessControls;
        private TrimStringProperty _accessControl;
        /// <summary>
        /// Boolean and numeric settings are held in TrimProperty&lt;T&gt; wrappers and text
        /// settings in TrimStringProperty, so each member is an object that can be null rather than
        /// a bare value type.
        /// </summary>
        private TrimProperty< bool > _autoStart;
        private TrimProperty< bool > _containerCreation;
        /// <summary>
        /// This field, _locationMatching and _typeOfOrigin wrap enum types, and their
        /// ApiAllowableValues attributes offer API clients those enums' names as the permitted
        /// string values.
        /// </summary>
        private TrimProperty<DateIntervalSing> _containerDateInterval;
        private TrimProperty< bool > _containerHasDateRange;
        private TrimProperty< bool > _containerPerOwner;
        /// <summary>
        /// The fields typed as ...Ref, here and below, are all documented to API clients with
        /// DataType object rather than as strings or numbers.
        /// </summary>
        private FieldDefinitionRef _containerPerUserField;
        private TrimProperty<int> _containerSizeThreshold;
        private TrimStringProperty _containerTitleTemplate;
        private RecordTypeRef _containerType;
        /// <summary>
        /// _dateLastLoaded and _dateModified use TrimDateTime rather than
        /// TrimProperty&lt;DateTime&gt; and are also documented as DataType object.
        /// </summary>
        private TrimDateTime _dateLastLoaded;
        private TrimDateTime _dateModified;
        private LocationRef _defaultAuthor;
        private ClassificationRef _defaultClassification;
        private RecordRef _defaultContainer;
        private LocationRef _defaultCreator;
        private LocationRef _defaultHomeLocation;
        private LocationRef _defaultOwnerLocation;
        private RecordTypeRef _defaultRecordType;
        private ScheduleRef _defaultSchedule;
        private TrimStringProperty _extension;
        private TrimProperty< bool > _keepCheckedOut;
        private TrimProperty<LocationMatchType> _locationMatching;
        private TrimProperty< bool > _makeNewRevision;
        private ElectronicStoreRef _manageInPlaceStore;
        private TrimStringProperty _name;
        private TrimStringProperty _notes;
        private TrimStringProperty _originLocation;
        private TrimStringProperty _runsOnMachine;
        /// <summary>
        /// The only long-valued field. The other numeric settings, _containerSizeThreshold,
        /// _timeFrom and _timeTo, are int.
        /// </summary>
        private TrimProperty<long> _size;
        private ElectronicStoreRef _store;
        private TrimStringProperty _storeId;
        private TrimProperty<int> _timeFrom;
        private TrimProperty<int> _timeTo;
        private TrimProperty<OriginType> _typeOfOrigin;

        /// <summary>
        /// Indicates the end of an import batch.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name="EndBatch", Description="Indicates the end of an import batch.", DataType="object", IsRequired=false, Verb="POST")]
        [MainActionRoute]
        public EndBatch EndBatch { get; set; }
        /// <summary>
        /// Overrides the base class hook with the constant BaseObjectTypes.Origin, so every
        /// instance reports the same object type whatever its property values are.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Origin;
        }
        /// <summary>
        /// Serialized under its own C# name and carries no ApiMember attribute, unlike the
        /// Origin-prefixed settings further down.
        /// </summary>
        [DataMember( Name = "AccessControlList" )]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                // Looked up by the literal key "AccessControlList" rather than a PropertyIds
                // constant. The key and the DataMember name are separate strings, so renaming one
                // does not change the other.
                _accessControlList = this.setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set
            {
                // Stores the value directly without calling setPropertyValue. The next read passes
                // the stored value through that helper, and every other setter with a backing
                // field behaves the same way.
                _accessControlList = value;
            }
        }

        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                // The generic argument is string[], so whatever setPropertyValue returns is typed
                // as the raw array and stored back into the field.
                _allowedAccessControls = this.setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set
            {
                _allowedAccessControls = value;
            }
        }

        /// <summary>
        /// Three names differ here: the C# property is AccessControl, the wire name is
        /// OriginAccessControl and the lookup key in the getter is "AccessControl". Changing one
        /// does not update the others.
        /// </summary>
        [DataMember( Name = "OriginAccessControl" )]
        public TrimStringProperty AccessControl
        {
            get
            {
                // One of the three getters that pass a literal string key. From AutoStart onward,
                // each getter passes a PropertyIds constant whose name matches its DataMember
                // name.
                _accessControl = this.setPropertyValue< TrimStringProperty >( _accessControl, "AccessControl" );
                return _accessControl;
            }
            set
            {
                _accessControl = value;
            }
        }

        [DataMember( Name = "OriginAutoStart" )]
        [ApiMember( Name = "OriginAutoStart", DataType = "boolean", IsRequired = false )]
        public TrimProperty< bool > AutoStart
        {
            get
            {
                // Uses PropertyIds.OriginAutoStart as the key. The same field-in, field-out
                // pattern repeats in each getter below, with only the type argument and the key
                // changing.
                _autoStart = this.setPropertyValue< TrimProperty< bool > >( _autoStart, PropertyIds.OriginAutoStart );
                return _autoStart;
            }
            set
            {
                _autoStart = value;
            }
        }

        [DataMember( Name = "OriginContainerCreation" )]
        [ApiMember( Name = "OriginContainerCreation", DataType = "boolean", IsRequired = false )]
        public TrimProperty< bool > ContainerCreation
        {
            get
            {
                _containerCreation = this.setPropertyValue< TrimProperty< bool > >( _containerCreation, PropertyIds.OriginContainerCreation );
                return _containerCreation;
            }
            set
            {
                _containerCreation = value;
            }
        }

        /// <summary>
        /// The C# type is an enum wrapper, but ApiMember documents it as a string limited to the
        /// DateIntervalSing names listed by ApiAllowableValues.
        /// </summary>
        [DataMember( Name = "OriginContainerDateInterval" )]
        [ApiAllowableValues( "OriginContainerDateInterval", typeof( DateIntervalSing ) )]
        [ApiMember( Name = "OriginContainerDateInterval", DataType = "string", IsRequired = false )]
        public TrimProperty<DateIntervalSing> ContainerDateInterval
        {
            get
            {
                // The type argument must match the field type TrimProperty<DateIntervalSing>
                // exactly, because the result is assigned straight back to _containerDateInterval.
                _containerDateInterval = this.setPropertyValue<TrimProperty<DateIntervalSing>>(_containerDateInterval, PropertyIds.OriginContainerDateInterval);
                return _containerDateInterval;
            }
            set
            {
                _containerDateInterval = value;
            }
        }

        [DataMember( Name = "OriginContainerHasDateRange" )]
        [ApiMember( Name = "OriginContainerHasDateRange", DataType = "boolean", IsRequired = false )]
        public TrimProperty< bool > ContainerHasDateRange
        {
            get
            {
                _containerHasDateRange = this.setPropertyValue< TrimProperty< bool > >( _containerHasDateRange, PropertyIds.OriginContainerHasDateRange );
                return _containerHasDateRange;
            }
            set
            {
                _containerHasDateRange = value;
            }
        }

        [DataMember( Name = "OriginContainerPerOwner" )]
        [ApiMember( Name = "OriginContainerPerOwner", DataType = "boolean", IsRequired = false )]
        public TrimProperty< bool > ContainerPerOwner
        {
            get
            {
                _containerPerOwner = this.setPropertyValue< TrimProperty< bool > >( _containerPerOwner, PropertyIds.OriginContainerPerOwner );
                return _containerPerOwner;
            }
            set
            {
                _containerPerOwner = value;
            }
        }

        [DataMember( Name = "OriginContainerPerUserField" )]
        [ApiMember( Name = "OriginContainerPerUserField", DataType = "object", IsRequired = false )]
        public FieldDefinitionRef ContainerPerUserField
        {
            get
            {
                _containerPerUserField = this.setPropertyValue< FieldDefinitionRef >( _containerPerUserField, PropertyIds.OriginContainerPerUserField );
                return _containerPerUserField;
            }
            set
            {
                _containerPerUserField = value;
            }
        }

        /// <summary>
        /// Documented to API clients as DataType integer, matching the int held inside the
        /// TrimProperty wrapper.
        /// </summary>
        [DataMember( Name = "OriginContainerSizeThreshold" )]
        [ApiMember( Name = "OriginContainerSizeThreshold", DataType = "integer", IsRequired = false )]
        public TrimProperty<int> ContainerSizeThreshold
        {
            get
            {
                _containerSizeThreshold = this.setPropertyValue<TrimProperty<int>>(_containerSizeThreshold, PropertyIds.OriginContainerSizeThreshold);
                return _containerSizeThreshold;
            }
            set
            {
                _containerSizeThreshold = value;
            }
        }

        [DataMember( Name = "OriginContainerTitleTemplate" )]
        [ApiMember( Name = "OriginContainerTitleTemplate", DataType = "string", IsRequired = false )]
        public TrimStringProperty ContainerTitleTemplate
        {
            get
            {
                _containerTitleTemplate = this.setPropertyValue< TrimStringProperty >( _containerTitleTemplate, PropertyIds.OriginContainerTitleTemplate );
                return _containerTitleTemplate;
            }
            set
            {
                _containerTitleTemplate = value;
            }
        }

        [DataMember( Name = "OriginContainerType" )]
        [ApiMember( Name = "OriginContainerType", DataType = "object", IsRequired = false )]
        public RecordTypeRef ContainerType
        {
            get
            {
                _containerType = this.setPropertyValue< RecordTypeRef >( _containerType, PropertyIds.OriginContainerType );
                return _containerType;
            }
            set
            {
                _containerType = value;
            }
        }

        [DataMember( Name = "OriginDateLastLoaded" )]
        [ApiMember( Name = "OriginDateLastLoaded", DataType = "object", IsRequired = false )]
        public TrimDateTime DateLastLoaded
        {
            get
            {
                _dateLastLoaded = this.setPropertyValue< TrimDateTime >( _dateLastLoaded, PropertyIds.OriginDateLastLoaded );
                return _dateLastLoaded;
            }
            set
            {
                _dateLastLoaded = value;
            }
        }

        /// <summary>
        /// One of six members whose ApiMember carries Verb GET, along with Extension, Size, Store,
        /// StoreId and TypeOfOrigin. The verb appears only in the API metadata, and the setter
        /// below still accepts a value.
        /// </summary>
        [DataMember( Name = "OriginDateModified" )]
        [ApiMember( Name = "OriginDateModified", DataType = "object", IsRequired = false, Verb="GET" )]
        public TrimDateTime DateModified
        {
            get
            {
                _dateModified = this.setPropertyValue< TrimDateTime >( _dateModified, PropertyIds.OriginDateModified );
                return _dateModified;
            }
            set
            {
                _dateModified = value;
            }
        }

        /// <summary>
        /// DefaultAuthor, DefaultCreator, DefaultHomeLocation and DefaultOwnerLocation share the
        /// LocationRef type but read distinct PropertyIds keys and keep separate backing fields.
        /// </summary>
        [DataMember( Name = "OriginDefaultAuthor" )]
        [ApiMember( Name = "OriginDefaultAuthor", DataType = "object", IsRequired = false )]
        public LocationRef DefaultAuthor
        {
            get
            {
                _defaultAuthor = this.setPropertyValue< LocationRef >( _defaultAuthor, PropertyIds.OriginDefaultAuthor );
                return _defaultAuthor;
            }
            set
            {
                _defaultAuthor = value;
            }
        }

        [DataMember( Name = "OriginDefaultClassification" )]
        [ApiMember( Name = "OriginDefaultClassification", DataType = "object", IsRequired = false )]
        public ClassificationRef DefaultClassification
        {
            get
            {
                _defaultClassification = this.setPropertyValue< ClassificationRef >( _defaultClassification, PropertyIds.OriginDefaultClassification );
                return _defaultClassification;
            }
            set
            {
                _defaultClassification = value;
            }
        }

        [DataMember( Name = "OriginDefaultContainer" )]
        [ApiMember( Name = "OriginDefaultContainer", DataType = "object", IsRequired = false )]
        public RecordRef DefaultContainer
        {
            get
            {
                _defaultContainer = this.setPropertyValue< RecordRef >( _defaultContainer, PropertyIds.OriginDefaultContainer );
                return _defaultContainer;
            }
            set
            {
                _defaultContainer = value;
            }
        }

        [DataMember( Name = "OriginDefaultCreator" )]
        [ApiMember( Name = "OriginDefaultCreator", DataType = "object", IsRequired = false )]
        public LocationRef DefaultCreator
        {
            get
            {
                _defaultCreator = this.setPropertyValue< LocationRef >( _defaultCreator, PropertyIds.OriginDefaultCreator );
                return _defaultCreator;
            }
            set
            {
                _defaultCreator = value;
            }
        }

        [DataMember( Name = "OriginDefaultHomeLocation" )]
        [ApiMember( Name = "OriginDefaultHomeLocation", DataType = "object", IsRequired = false )]
        public LocationRef DefaultHomeLocation
        {
            get
            {
                _defaultHomeLocation = this.setPropertyValue< LocationRef >( _defaultHomeLocation, PropertyIds.OriginDefaultHomeLocation );
                return _defaultHomeLocation;
            }
            set
            {
                _defaultHomeLocation = value;
            }
        }

        [DataMember( Name = "OriginDefaultOwnerLocation" )]
        [ApiMember( Name = "OriginDefaultOwnerLocation", DataType = "object", IsRequired = false )]
        public LocationRef DefaultOwnerLocation
        {
            get
            {
                _defaultOwnerLocation = this.setPropertyValue< LocationRef >( _defaultOwnerLocation, PropertyIds.OriginDefaultOwnerLocation );
                return _defaultOwnerLocation;
            }
            set
            {
                _defaultOwnerLocation = value;
            }
        }

        /// <summary>
        /// Marked IsRequired true in the API metadata, which Name also is. Neither this getter nor
        /// its setter checks for null, so the flag only documents the requirement.
        /// </summary>
        [DataMember( Name = "OriginDefaultRecordType" )]
        [ApiMember( Name = "OriginDefaultRecordType", DataType = "object", IsRequired = true )]
        public RecordTypeRef DefaultRecordType
        {
            get
            {
                _defaultRecordType = this.setPropertyValue< RecordTypeRef >( _defaultRecordType, PropertyIds.OriginDefaultRecordType );
                return _defaultRecordType;
            }
            set
            {
                _defaultRecordType = value;
            }
        }

        [DataMember( Name = "OriginDefaultSchedule" )]
        [ApiMember( Name = "OriginDefaultSchedule", DataType = "object", IsRequired = false )]
        public ScheduleRef DefaultSchedule
        {
            get
            {
                _defaultSchedule = this.setPropertyValue< ScheduleRef >( _defaultSchedule, PropertyIds.OriginDefaultSchedule );
                return _defaultSchedule;
            }
            set
            {
                _defaultSchedule = value;
            }
        }

        /// <summary>
        /// A GET-verb string member. Its getter and setter follow the same pattern as the writable
        /// string settings around it.
        /// </summary>
        [DataMember( Name = "OriginExtension" )]
        [ApiMember( Name = "OriginExtension", DataType = "string", IsRequired = false, Verb="GET" )]
        public TrimStringProperty Extension
        {
            get
            {
                _extension = this.setPropertyValue< TrimStringProperty >( _extension, PropertyIds.OriginExtension );
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }

        [DataMember( Name = "OriginKeepCheckedOut" )]
        [ApiMember( Name = "OriginKeepCheckedOut", DataType = "boolean", IsRequired = false )]
        public TrimProperty< bool > KeepCheckedOut
        {
            get
            {
                _keepCheckedOut = this.setPropertyValue< TrimProperty< bool > >( _keepCheckedOut, PropertyIds.OriginKeepCheckedOut );
                return _keepCheckedOut;
            }
            set
            {
                _keepCheckedOut = value;
            }
        }

        /// <summary>
        /// Another enum wrapper documented as a string, with the LocationMatchType names listed as
        /// the allowable values.
        /// </summary>
        [DataMember( Name = "OriginLocationMatching" )]
        [ApiAllowableValues( "OriginLocationMatching", typeof( LocationMatchType ) )]
        [ApiMember( Name = "OriginLocationMatching", DataType = "string", IsRequired = false )]
        public TrimProperty<LocationMatchType> LocationMatching
        {
            get
            {
                _locationMatching = this.setPropertyValue<TrimProperty<LocationMatchType>>(_locationMatching, PropertyIds.OriginLocationMatching);
                return _locationMatching;
            }
            set
            {
                _locationMatching = value;
            }
        }

        [DataMember( Name = "OriginMakeNewRevision" )]
        [ApiMember( Name = "OriginMakeNewRevision", DataType = "boolean", IsRequired = false )]
        public TrimProperty< bool > MakeNewRevision
        {
            get
            {
                _makeNewRevision = this.setPropertyValue< TrimProperty< bool > >( _makeNewRevision, PropertyIds.OriginMakeNewRevision );
                return _makeNewRevision;
            }
            set
            {
                _makeNewRevision = value;
            }
        }

        /// <summary>
        /// Shares the ElectronicStoreRef type with Store further down, but reads a different
        /// PropertyIds key and has its own backing field.
        /// </summary>
        [DataMember( Name = "OriginManageInPlaceStore" )]
        [ApiMember( Name = "OriginManageInPlaceStore", DataType = "object", IsRequired = false )]
        public ElectronicStoreRef ManageInPlaceStore
        {
            get
            {
                _manageInPlaceStore = this.setPropertyValue< ElectronicStoreRef >( _manageInPlaceStore, PropertyIds.OriginManageInPlaceStore );
                return _manageInPlaceStore;
            }
            set
            {
                _manageInPlaceStore = value;
            }
        }

        /// <summary>
        /// The second IsRequired member. Its wire name OriginName differs from the C# name Name.
        /// </summary>
        [DataMember( Name = "OriginName" )]
        [ApiMember( Name = "OriginName", DataType = "string", IsRequired = true )]
        public TrimStringProperty Name
        {
            get
            {
                _name = this.setPropertyValue< TrimStringProperty >( _name, PropertyIds.OriginName );
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Unlike its neighbours, this is an auto-property with no backing field and no
        /// setPropertyValue call. Reading it returns exactly what was last assigned or
        /// deserialized, or null if nothing was, and its wire name has no Origin prefix.
        /// </summary>
        [DataMember( Name = "NotesUpdateType" )]
        [ApiAllowableValues( "NotesUpdateType", typeof( NotesUpdateType ) )]
        [ApiMember( Name = "NotesUpdateType", DataType = "string", IsRequired = false )]
        public TrimProperty<NotesUpdateType> NotesUpdateType
        {
            get;
            set;
        }

        [DataMember( Name = "OriginNotes" )]
        [ApiMember( Name = "OriginNotes", DataType = "string", IsRequired = false )]
        public TrimStringProperty Notes
        {
            get
            {
                // Reads with PropertyIds.OriginNotes, which is independent of NotesUpdateType.
                // Setting one therefore never changes the other.
                _notes = this.setPropertyValue< TrimStringProperty >( _notes, PropertyIds.OriginNotes );
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        /// <summary>
        /// The wire name OriginOriginLocation repeats the prefix because the C# property is itself
        /// named OriginLocation.
        /// </summary>
        [DataMember( Name = "OriginOriginLocation" )]
        [ApiMember( Name = "OriginOriginLocation", DataType = "string", IsRequired = false )]
        public TrimStringProperty OriginLocation
        {
            get
            {
                _originLocation = this.setPropertyValue< TrimStringProperty >( _originLocation, PropertyIds.OriginOriginLocation );
                return _originLocation;
            }
            set
            {
                _originLocation = value;
            }
        }

        [DataMember( Name = "OriginRunsOnMachine" )]
        [ApiMember( Name = "OriginRunsOnMachine", DataType = "string", IsRequired = false )]
        public TrimStringProperty RunsOnMachine
        {
            get
            {
                _runsOnMachine = this.setPropertyValue< TrimStringProperty >( _runsOnMachine, PropertyIds.OriginRunsOnMachine );
                return _runsOnMachine;
            }
            set
            {
                _runsOnMachine = value;
            }
        }

        [DataMember( Name = "OriginSize" )]
        [ApiMember( Name = "OriginSize", DataType = "integer", IsRequired = false, Verb="GET" )]
        public TrimProperty<long> Size
        {
            get
            {
                // The type argument TrimProperty<long> must match _size. ApiMember describes the
                // value to clients simply as integer, without distinguishing long from int.
                _size = this.setPropertyValue<TrimProperty<long>>(_size, PropertyIds.OriginSize);
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        /// <summary>
        /// A GET-verb reference to an electronic store, kept apart from ManageInPlaceStore despite
        /// sharing its type.
        /// </summary>
        [DataMember( Name = "OriginStore" )]
        [ApiMember( Name = "OriginStore", DataType = "object", IsRequired = false, Verb="GET" )]
        public ElectronicStoreRef Store
        {
            get
            {
                _store = this.setPropertyValue< ElectronicStoreRef >( _store, PropertyIds.OriginStore );
                return _store;
            }
            set
            {
                _store = value;
            }
        }

        /// <summary>
        /// StoreId is a TrimStringProperty held separately from the Store reference. Nothing here
        /// keeps the two consistent with each other.
        /// </summary>
        [DataMember( Name = "OriginStoreId" )]
        [ApiMember( Name = "OriginStoreId", DataType = "string", IsRequired = false, Verb="GET" )]
        public TrimStringProperty StoreId
        {
            get
            {
                _storeId = this.setPropertyValue< TrimStringProperty >( _storeId, PropertyIds.OriginStoreId );
                return _storeId;
            }
            set
            {
                _storeId = value;
            }
        }

        /// <summary>
        /// TimeFrom and TimeTo are independent int wrappers. No code here checks their order or
        /// range, so any pair of int values is accepted.
        /// </summary>
        [DataMember( Name = "OriginTimeFrom" )]
        [ApiMember( Name = "OriginTimeFrom", DataType = "integer", IsRequired = false )]
        public TrimProperty<int> TimeFrom
        {
            get
            {
                _timeFrom = this.setPropertyValue<TrimProperty<int>>(_timeFrom, PropertyIds.OriginTimeFrom);
                return _timeFrom;
            }
            set
            {
                _timeFrom = value;
            }
        }

        [DataMember( Name = "OriginTimeTo" )]
        [ApiMember( Name = "OriginTimeTo", DataType = "integer", IsRequired = false )]
        public TrimProperty<int> TimeTo
        {
            get
            {
                // Same pattern as TimeFrom, with the OriginTimeTo key and its own _timeTo field.
                _timeTo = this.setPropertyValue<TrimProperty<int>>(_timeTo, PropertyIds.OriginTimeTo);
                return _timeTo;
            }
            set
            {
                _timeTo = value;
            }
        }

        /// <summary>
        /// A GET-verb enum wrapper documented as a string limited to the OriginType names.
        /// </summary>
        [DataMember( Name = "OriginTypeOfOrigin" )]
        [ApiAllowableValues( "OriginTypeOfOrigin", typeof( OriginType ) )]
        [ApiMember( Name = "OriginTypeOfOrigin", DataType = "string", IsRequired = false, Verb="GET" )]
        public TrimProperty<OriginType> TypeOfOrigin
        {
            get
            {
                // The last getter follows the same pattern: pass _typeOfOrigin and
                // PropertyIds.OriginTypeOfOrigin, store the returned wrapper, then return it.
                _typeOfOrigin = this.setPropertyValue<TrimProperty<OriginType>>(_typeOfOrigin, PropertyIds.OriginTypeOfOrigin);
                return _typeOfOrigin;
            }
            set
            {
                _typeOfOrigin = value;
            }
        }


    }
}
