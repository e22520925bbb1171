/*
 * Declares the ServiceStack request object for POST /ElectronicStore. Typed clients get an
 * ElectronicStoresResponse back, and the object carries the settings of one electronic store as
 * DataContract members. Each public property wraps a Trim type (TrimProperty<T>,
 * TrimStringProperty, TrimDateTime or StorePoolRef) and is backed by a private field of the same
 * type. A read passes the field and a matching PropertyIds.ElectronicStore* key to the inherited
 * setPropertyValue, then stores the result back in the field before returning it. A write only
 * replaces the field. The ApiMember and ApiAllowableValues attributes describe each member in the
 * API metadata, under the same prefixed names used on the wire.
 */
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Definition of an ElectronicStore object.
    /// </summary>
    [Route("/ElectronicStore", "POST")]
    [Api("Update a ElectronicStore object.",
            BodyParameter = 0
            )]
    [DataContract]
    public class ElectronicStore : TrimMainObject, IReturn<ElectronicStoresResponse>
    {
        /// <summary>
        /// Reports BaseObjectTypes.ElectronicStore through the hook declared on TrimMainObject.
        /// Every getter below passes an ElectronicStore* PropertyIds key, so this tag and those
        /// keys all name the same kind of object.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ElectronicStore;
        }
        /// <summary>
        /// Backing field for AlertLevel. Only members marked DataMember are serialized under
        /// DataContract, so this field never reaches the wire, and renaming it does not change the
        /// contract.
        /// </summary>
        TrimProperty<int> _alertLevel;
        /// <summary>
        /// The wire name is ElectronicStoreAlertLevel, not AlertLevel. Renaming the C# property
        /// leaves the contract unchanged, but changing this Name breaks any client that sends or
        /// reads the prefixed key. The ApiMember Name repeats it so the documented field matches
        /// the serialized one.
        /// </summary>
        [DataMember(Name = "ElectronicStoreAlertLevel")]
        [ApiMember(     Name            = "ElectronicStoreAlertLevel",
                        DataType        = "integer",
                        IsRequired      = false)]
        public TrimProperty<int> AlertLevel
        {
            get
            {
                // Every read passes the current field and its key to setPropertyValue and stores
                // what comes back. The field can therefore be replaced on any get, and a read is
                // not free of effects on this object.
                _alertLevel = this.setPropertyValue(_alertLevel, PropertyIds.ElectronicStoreAlertLevel);
                return _alertLevel;
            }
            set
            {
                // Stores the incoming wrapper exactly as given, with no check or conversion. The
                // next get passes it through setPropertyValue again.
                _alertLevel = value;
            }
        }

        TrimStringProperty _autnGroup;
        [DataMember(Name = "ElectronicStoreAutnGroup")]
        [ApiMember(     Name            = "ElectronicStoreAutnGroup",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimStringProperty AutnGroup
        {
            get
            {
                // The PropertyIds key is the only link between this property and its store
                // property. If a getter is copied without changing its key, two properties end up
                // read through one id.
                _autnGroup = this.setPropertyValue(_autnGroup, PropertyIds.ElectronicStoreAutnGroup);
                return _autnGroup;
            }
            set
            {
                _autnGroup = value;
            }
        }
        /// <summary>
        /// Held as TrimProperty&lt;long&gt; but documented only as integer. Byte counts above
        /// Int32.MaxValue (2147483647), such as 5000000000, still fit.
        /// </summary>
        TrimProperty<long> _bytesRemaining;
        /// <summary>
        /// Verb GET limits this member's entry in the API metadata to GET, although the only route
        /// declared on the class is POST. The property itself stays writable through its setter.
        /// </summary>
        [DataMember(Name = "ElectronicStoreBytesRemaining")]
        [ApiMember(     Name = "ElectronicStoreBytesRemaining",
                        DataType = "integer",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimProperty<long> BytesRemaining
        {
            get
            {
                _bytesRemaining = this.setPropertyValue(_bytesRemaining, PropertyIds.ElectronicStoreBytesRemaining);
                return _bytesRemaining;
            }
            set
            {
                _bytesRemaining = value;
            }
        }
        /// <summary>
        /// BytesUsed, BytesRemaining and Capacity are separate TrimProperty&lt;long&gt; members,
        /// each read through its own key. No code in this class checks that used plus remaining
        /// equals capacity.
        /// </summary>
        TrimProperty<long> _bytesUsed;
        [DataMember(Name = "ElectronicStoreBytesUsed")]
        [ApiMember(     Name = "ElectronicStoreBytesUsed",
                        DataType = "integer",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimProperty<long> BytesUsed
        {
            get
            {
                _bytesUsed = this.setPropertyValue(_bytesUsed, PropertyIds.ElectronicStoreBytesUsed);
                return _bytesUsed;
            }
            set
            {
                _bytesUsed = value;
            }
        }
        TrimProperty<long> _capacity;
        /// <summary>
        /// Unlike BytesUsed and BytesRemaining, Capacity has no Verb restriction. It is documented
        /// as an ordinary field of the POST body.
        /// </summary>
        [DataMember(Name = "ElectronicStoreCapacity")]
        [ApiMember(     Name = "ElectronicStoreCapacity",
                        DataType = "integer",
                        IsRequired = false)]
        public TrimProperty<long> Capacity
        {
            get
            {
                _capacity = this.setPropertyValue(_capacity, PropertyIds.ElectronicStoreCapacity);
                return _capacity;
            }
            set
            {
                _capacity = value;
            }
        }

        TrimProperty<bool> _compress;
        [DataMember(Name = "ElectronicStoreCompress")]
        [ApiMember(     Name            = "ElectronicStoreCompress",
                        DataType        = "boolean",
                        IsRequired      = false)]
        public TrimProperty<bool> Compress
        {
            get
            {
                // Boolean flags follow the same read path as the numeric members. The documented
                // DataType is boolean, while the member itself holds a TrimProperty<bool> wrapper.
                _compress = this.setPropertyValue(_compress, PropertyIds.ElectronicStoreCompress);
                return _compress;
            }
            set
            {
                _compress = value;
            }
        }

        TrimDateTime _defaultAccessDate;
        /// <summary>
        /// Documented as DataType object rather than as a date string, because the member is a
        /// TrimDateTime wrapper and not a bare value.
        /// </summary>
        [DataMember(Name = "ElectronicStoreDefaultAccessDate")]
        [ApiMember(     Name            = "ElectronicStoreDefaultAccessDate",
                        DataType        = "object",
                        IsRequired      = false)]
        public TrimDateTime DefaultAccessDate
        {
            get
            {
                _defaultAccessDate = this.setPropertyValue(_defaultAccessDate, PropertyIds.ElectronicStoreDefaultAccessDate);
                return _defaultAccessDate;
            }
            set
            {
                _defaultAccessDate = value;
            }
        }
        TrimProperty<long> _deleteRetriesQueued;
        /// <summary>
        /// DeleteRetriesQueued is a 64-bit count documented for GET only, like the byte totals
        /// above.
        /// </summary>
        [DataMember(Name = "ElectronicStoreDeleteRetriesQueued")]
        [ApiMember(     Name = "ElectronicStoreDeleteRetriesQueued",
                        DataType = "integer",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimProperty<long> DeleteRetriesQueued
        {
            get
            {
                _deleteRetriesQueued = this.setPropertyValue(_deleteRetriesQueued, PropertyIds.ElectronicStoreDeleteRetriesQueued);
                return _deleteRetriesQueued;
            }
            set
            {
                _deleteRetriesQueued = value;
            }
        }
        TrimProperty<StoreStatus> _deploymentStatus;
        [DataMember(Name = "ElectronicStoreDeploymentStatus")]
        [ApiAllowableValues("ElectronicStoreDeploymentStatus", typeof(StoreStatus))]
        [ApiMember(     Name            = "ElectronicStoreDeploymentStatus",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimProperty<StoreStatus> DeploymentStatus
        {
            get
            {
                // Reads through PropertyIds.ElectronicStoreDeploymentStatus. The enum type
                // parameter of the wrapper must match the one listed in ApiAllowableValues so the
                // documented names fit the stored values.
                _deploymentStatus = this.setPropertyValue(_deploymentStatus, PropertyIds.ElectronicStoreDeploymentStatus);
                return _deploymentStatus;
            }
            set
            {
                _deploymentStatus = value;
            }
        }

        TrimProperty<bool> _encrypt;
        [DataMember(Name = "ElectronicStoreEncrypt")]
        [ApiMember(     Name            = "ElectronicStoreEncrypt",
                        DataType        = "boolean",
                        IsRequired      = false)]
        public TrimProperty<bool> Encrypt
        {
            get
            {
                _encrypt = this.setPropertyValue(_encrypt, PropertyIds.ElectronicStoreEncrypt);
                return _encrypt;
            }
            set
            {
                _encrypt = value;
            }
        }

        TrimStringProperty _externalConfig;
        [DataMember(Name = "ElectronicStoreExternalConfig")]
        [ApiMember(     Name            = "ElectronicStoreExternalConfig",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimStringProperty ExternalConfig
        {
            get
            {
                // ExternalConfig and ExternalProgId below are independent string members, each
                // read through its own key. Nothing here ties one to the other.
                _externalConfig = this.setPropertyValue(_externalConfig, PropertyIds.ElectronicStoreExternalConfig);
                return _externalConfig;
            }
            set
            {
                _externalConfig = value;
            }
        }

        TrimStringProperty _externalProgId;
        [DataMember(Name = "ElectronicStoreExternalProgId")]
        [ApiMember(     Name            = "ElectronicStoreExternalProgId",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimStringProperty ExternalProgId
        {
            get
            {
                _externalProgId = this.setPropertyValue(_externalProgId, PropertyIds.ElectronicStoreExternalProgId);
                return _externalProgId;
            }
            set
            {
                _externalProgId = value;
            }
        }

        /// <summary>
        /// FilesPerFolder is a 32-bit int, while MaxFolderSize further down is a long, so the two
        /// limits have different ranges although both are documented as integer.
        /// </summary>
        TrimProperty<int> _filesPerFolder;
        [DataMember(Name = "ElectronicStoreFilesPerFolder")]
        [ApiMember(     Name            = "ElectronicStoreFilesPerFolder",
                        DataType        = "integer",
                        IsRequired      = false)]
        public TrimProperty<int> FilesPerFolder
        {
            get
            {
                _filesPerFolder = this.setPropertyValue(_filesPerFolder, PropertyIds.ElectronicStoreFilesPerFolder);
                return _filesPerFolder;
            }
            set
            {
                _filesPerFolder = value;
            }
        }
        TrimProperty<bool> _inPool;
        /// <summary>
        /// InPool is documented for GET only, while Pool below stays writable. This class does not
        /// keep the flag and the reference in agreement.
        /// </summary>
        [DataMember(Name = "ElectronicStoreInPool")]
        [ApiMember(     Name = "ElectronicStoreInPool",
                        DataType = "boolean",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimProperty<bool> InPool
        {
            get
            {
                _inPool = this.setPropertyValue(_inPool, PropertyIds.ElectronicStoreInPool);
                return _inPool;
            }
            set
            {
                _inPool = value;
            }
        }
        TrimProperty<bool> _isManagedInPlace;
        [DataMember(Name = "ElectronicStoreIsManagedInPlace")]
        [ApiMember(     Name = "ElectronicStoreIsManagedInPlace",
                        DataType = "boolean",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimProperty<bool> IsManagedInPlace
        {
            get
            {
                _isManagedInPlace = this.setPropertyValue(_isManagedInPlace, PropertyIds.ElectronicStoreIsManagedInPlace);
                return _isManagedInPlace;
            }
            set
            {
                _isManagedInPlace = value;
            }
        }
        TrimProperty<ItemStorageSystem> _itemFormat;
        [DataMember(Name = "ElectronicStoreItemFormat")]
        [ApiAllowableValues("ElectronicStoreItemFormat", typeof(ItemStorageSystem))]
        [ApiMember(     Name = "ElectronicStoreItemFormat",
                        DataType = "string",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimProperty<ItemStorageSystem> ItemFormat
        {
            get
            {
                _itemFormat = this.setPropertyValue(_itemFormat, PropertyIds.ElectronicStoreItemFormat);
                return _itemFormat;
            }
            set
            {
                _itemFormat = value;
            }
        }

        TrimProperty<bool> _keepAccessDates;
        [DataMember(Name = "ElectronicStoreKeepAccessDates")]
        [ApiMember(     Name            = "ElectronicStoreKeepAccessDates",
                        DataType        = "boolean",
                        IsRequired      = false)]
        public TrimProperty<bool> KeepAccessDates
        {
            get
            {
                _keepAccessDates = this.setPropertyValue(_keepAccessDates, PropertyIds.ElectronicStoreKeepAccessDates);
                return _keepAccessDates;
            }
            set
            {
                _keepAccessDates = value;
            }
        }

        TrimStringProperty _loginName;
        [DataMember(Name = "ElectronicStoreLoginName")]
        [ApiMember(     Name            = "ElectronicStoreLoginName",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimStringProperty LoginName
        {
            get
            {
                // LoginName and LoginPassword follow the same string pattern, each with its own
                // PropertyIds key and prefixed wire name.
                _loginName = this.setPropertyValue(_loginName, PropertyIds.ElectronicStoreLoginName);
                return _loginName;
            }
            set
            {
                _loginName = value;
            }
        }

        TrimStringProperty _loginPassword;
        [DataMember(Name = "ElectronicStoreLoginPassword")]
        [ApiMember(     Name            = "ElectronicStoreLoginPassword",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimStringProperty LoginPassword
        {
            get
            {
                _loginPassword = this.setPropertyValue(_loginPassword, PropertyIds.ElectronicStoreLoginPassword);
                return _loginPassword;
            }
            set
            {
                _loginPassword = value;
            }
        }

        TrimProperty<long> _maxFolderSize;
        [DataMember(Name = "ElectronicStoreMaxFolderSize")]
        [ApiMember(     Name            = "ElectronicStoreMaxFolderSize",
                        DataType        = "integer",
                        IsRequired      = false)]
        public TrimProperty<long> MaxFolderSize
        {
            get
            {
                // A 64-bit limit, so sizes past 2147483647 bytes can be held, unlike the int
                // FilesPerFolder above.
                _maxFolderSize = this.setPropertyValue(_maxFolderSize, PropertyIds.ElectronicStoreMaxFolderSize);
                return _maxFolderSize;
            }
            set
            {
                _maxFolderSize = value;
            }
        }

        TrimStringProperty _name;
        /// <summary>
        /// Name is the only member in this class marked IsRequired true. The flag is API metadata,
        /// and no code in this class rejects a request that lacks a Name.
        /// </summary>
        [DataMember(Name = "ElectronicStoreName")]
        [ApiMember(     Name            = "ElectronicStoreName",
                        DataType        = "string",
                        IsRequired      = true)]
        public TrimStringProperty Name
        {
            get
            {
                // Reads through PropertyIds.ElectronicStoreName. Because Name is the required
                // field, this key is the one most requests are expected to fill.
                _name = this.setPropertyValue(_name, PropertyIds.ElectronicStoreName);
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        TrimProperty<bool> _notifyHolds;
        [DataMember(Name = "ElectronicStoreNotifyHolds")]
        [ApiMember(     Name            = "ElectronicStoreNotifyHolds",
                        DataType        = "boolean",
                        IsRequired      = false)]
        public TrimProperty<bool> NotifyHolds
        {
            get
            {
                _notifyHolds = this.setPropertyValue(_notifyHolds, PropertyIds.ElectronicStoreNotifyHolds);
                return _notifyHolds;
            }
            set
            {
                _notifyHolds = value;
            }
        }

        TrimProperty<bool> _notifyMetadata;
        [DataMember(Name = "ElectronicStoreNotifyMetadata")]
        [ApiMember(     Name            = "ElectronicStoreNotifyMetadata",
                        DataType        = "boolean",
                        IsRequired      = false)]
        public TrimProperty<bool> NotifyMetadata
        {
            get
            {
                _notifyMetadata = this.setPropertyValue(_notifyMetadata, PropertyIds.ElectronicStoreNotifyMetadata);
                return _notifyMetadata;
            }
            set
            {
                _notifyMetadata = value;
            }
        }
        TrimStringProperty _path;
        /// <summary>
        /// Path is documented for GET only, while StoreLocation further down is writable. They are
        /// separate members with separate keys.
        /// </summary>
        [DataMember(Name = "ElectronicStorePath")]
        [ApiMember(     Name = "ElectronicStorePath",
                        DataType = "string",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimStringProperty Path
        {
            get
            {
                _path = this.setPropertyValue(_path, PropertyIds.ElectronicStorePath);
                return _path;
            }
            set
            {
                _path = value;
            }
        }

        StorePoolRef _pool;
        /// <summary>
        /// Pool is a StorePoolRef documented as DataType object, so clients send a nested reference
        /// object here rather than a bare name or number.
        /// </summary>
        [DataMember(Name = "ElectronicStorePool")]
        [ApiMember(     Name            = "ElectronicStorePool",
                        DataType        = "object",
                        IsRequired      = false)]
        public StorePoolRef Pool
        {
            get
            {
                // Uses the same read pattern as the wrapper properties, applied to a reference
                // type. Whatever setPropertyValue returns for ElectronicStorePool replaces the
                // cached reference.
                _pool = this.setPropertyValue(_pool, PropertyIds.ElectronicStorePool);
                return _pool;
            }
            set
            {
                _pool = value;
            }
        }
        TrimProperty<bool> _secCompliant;
        [DataMember(Name = "ElectronicStoreSecCompliant")]
        [ApiMember(     Name = "ElectronicStoreSecCompliant",
                        DataType = "boolean",
                        IsRequired = false)]
        public TrimProperty<bool> SecCompliant
        {
            get
            {
                _secCompliant = this.setPropertyValue(_secCompliant, PropertyIds.ElectronicStoreSecCompliant);
                return _secCompliant;
            }
            set
            {
                _secCompliant = value;
            }
        }
        TrimProperty<TieredStorageType> _storageTier;
        [DataMember(Name = "ElectronicStoreStorageTier")]
        [ApiAllowableValues("ElectronicStoreStorageTier", typeof(TieredStorageType))]
        [ApiMember(     Name = "ElectronicStoreStorageTier",
                        DataType = "string",
                        IsRequired = false)]
        public TrimProperty<TieredStorageType> StorageTier
        {
            get
            {
                _storageTier = this.setPropertyValue(_storageTier, PropertyIds.ElectronicStoreStorageTier);
                return _storageTier;
            }
            set
            {
                _storageTier = value;
            }
        }

        TrimStringProperty _storeLocation;
        [DataMember(Name = "ElectronicStoreStoreLocation")]
        [ApiMember(     Name            = "ElectronicStoreStoreLocation",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimStringProperty StoreLocation
        {
            get
            {
                _storeLocation = this.setPropertyValue(_storeLocation, PropertyIds.ElectronicStoreStoreLocation);
                return _storeLocation;
            }
            set
            {
                _storeLocation = value;
            }
        }
        TrimProperty<EstoreTypes> _storeType;
        [DataMember(Name = "ElectronicStoreStoreType")]
        [ApiAllowableValues("ElectronicStoreStoreType", typeof(EstoreTypes))]
        [ApiMember(     Name = "ElectronicStoreStoreType",
                        DataType = "string",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimProperty<EstoreTypes> StoreType
        {
            get
            {
                _storeType = this.setPropertyValue(_storeType, PropertyIds.ElectronicStoreStoreType);
                return _storeType;
            }
            set
            {
                _storeType = value;
            }
        }

        TrimProperty<bool> _updateAccessDateOnAdd;
        [DataMember(Name = "ElectronicStoreUpdateAccessDateOnAdd")]
        [ApiMember(     Name            = "ElectronicStoreUpdateAccessDateOnAdd",
                        DataType        = "boolean",
                        IsRequired      = false)]
        public TrimProperty<bool> UpdateAccessDateOnAdd
        {
            get
            {
                // UpdateAccessDateOnAdd, KeepAccessDates and DefaultAccessDate are independent
                // members. No code here makes one depend on another.
                _updateAccessDateOnAdd = this.setPropertyValue(_updateAccessDateOnAdd, PropertyIds.ElectronicStoreUpdateAccessDateOnAdd);
                return _updateAccessDateOnAdd;
            }
            set
            {
                _updateAccessDateOnAdd = value;
            }
        }

        TrimStringProperty _wgsAffinity;
        [DataMember(Name = "ElectronicStoreWgsAffinity")]
        [ApiMember(     Name            = "ElectronicStoreWgsAffinity",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimStringProperty WgsAffinity
        {
            get
            {
                // WgsAffinity is a plain string member read through
                // PropertyIds.ElectronicStoreWgsAffinity, with no value list in the metadata.
                _wgsAffinity = this.setPropertyValue(_wgsAffinity, PropertyIds.ElectronicStoreWgsAffinity);
                return _wgsAffinity;
            }
            set
            {
                _wgsAffinity = value;
            }
        }

        TrimProperty<bool> _writeProtected;
        [DataMember(Name = "ElectronicStoreWriteProtected")]
        [ApiMember(     Name            = "ElectronicStoreWriteProtected",
                        DataType        = "boolean",
                        IsRequired      = false)]
        public TrimProperty<bool> WriteProtected
        {
            get
            {
                // The last property, using the same read-and-cache pattern as every member above.
                // A new member needs its own field, DataMember name, ApiMember entry and
                // PropertyIds key, all following the ElectronicStore prefix.
                _writeProtected = this.setPropertyValue(_writeProtected, PropertyIds.ElectronicStoreWriteProtected);
                return _writeProtected;
            }
            set
            {
                _writeProtected = value;
            }
        }


    }
}
