/*
 * Declares two data-contract reference types, one for electronic stores and one for external
 * icons, each derived from TrimMainObjectRef and exposing typed property wrappers. Every property
 * has the same shape: the getter hands its backing field and a PropertyIds value to the inherited
 * setPropertyValue, stores what comes back in that field and returns it, while the setter writes
 * the field directly. DataMember names fix each property's serialized key, and the ServiceStack
 * ApiMember and ApiAllowableValues attributes describe the same keys, their documented data types
 * and, where given, the verb they are documented for. Each class overrides getTrimType to report
 * which BaseObjectTypes member it represents.
 */
using System;
using System.Runtime.Serialization;
using IXVEVO.TRIMWS.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Reference to an electronic store object, serialized through the DataContract serializer, so
    /// only members marked DataMember take part in the payload. Each serialized key is the property
    /// name prefixed with "ElectronicStore", and the same text is used for the PropertyIds member
    /// the getter passes on. For example, AlertLevel is sent as "ElectronicStoreAlertLevel" and
    /// looked up with PropertyIds.ElectronicStoreAlertLevel. Renaming a C# property therefore
    /// leaves the wire key unchanged, but editing one of these three names without the others
    /// separates the payload key, the documented key and the looked-up id.
    /// </summary>
    [DataContract]
    public class ElectronicStoreRef : TrimMainObjectRef
    {

        /// <summary>
        /// ApiMember only documents the member for ServiceStack's API metadata, so DataType
        /// "integer" and IsRequired false are descriptive and do not validate a request. Int32 and
        /// Int64 wrappers are both documented as "integer".
        /// </summary>
        [DataMember(Name = "ElectronicStoreAlertLevel")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreAlertLevel", DataType = "integer", IsRequired = false)]
        public TrimProperty<System.Int32> AlertLevel
        {
            get
            {
                // The field is overwritten with whatever setPropertyValue returns for this id. A
                // value stored through the setter is therefore passed in as the current value on
                // the next read, and the returned result is what the caller sees, not necessarily
                // the assigned object.
                _alertLevel = this.setPropertyValue(_alertLevel, PropertyIds.ElectronicStoreAlertLevel);
                // Returning the field rather than the call's result directly keeps the field and
                // the returned value the same object, so later reads start from it.
                return _alertLevel;
            }
            // The setter bypasses setPropertyValue entirely and stores the value as given,
            // including null. Any work done with the property id happens only on the next get.
            set { _alertLevel = value; }
        }
        /// <summary>
        /// Backing field shared by the getter and the setter; it is not itself a DataMember, so
        /// only the AlertLevel property is serialized.
        /// </summary>
        private TrimProperty<System.Int32> _alertLevel;

        [DataMember(Name = "ElectronicStoreAutnGroup")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreAutnGroup", DataType = "string", IsRequired = false)]
        public TrimStringProperty AutnGroup
        {
            get
            {
                _autnGroup = this.setPropertyValue(_autnGroup, PropertyIds.ElectronicStoreAutnGroup);
                return _autnGroup;
            }
            set { _autnGroup = value; }
        }
        private TrimStringProperty _autnGroup;

        /// <summary>
        /// Verb = "GET" limits this documentation entry to the GET verb in ServiceStack's metadata.
        /// It does not stop the setter from being called, and the property still serializes in both
        /// directions because DataMember has no verb.
        /// </summary>
        [DataMember(Name = "ElectronicStoreBytesRemaining")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreBytesRemaining", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<System.Int64> BytesRemaining
        {
            get
            {
                _bytesRemaining = this.setPropertyValue(_bytesRemaining, PropertyIds.ElectronicStoreBytesRemaining);
                return _bytesRemaining;
            }
            set { _bytesRemaining = value; }
        }
        private TrimProperty<System.Int64> _bytesRemaining;

        /// <summary>
        /// Documented for GET only, like BytesRemaining; both are Int64 wrappers, so byte counts
        /// above the Int32 range fit.
        /// </summary>
        [DataMember(Name = "ElectronicStoreBytesUsed")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreBytesUsed", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<System.Int64> BytesUsed
        {
            get
            {
                _bytesUsed = this.setPropertyValue(_bytesUsed, PropertyIds.ElectronicStoreBytesUsed);
                return _bytesUsed;
            }
            set { _bytesUsed = value; }
        }
        private TrimProperty<System.Int64> _bytesUsed;

        /// <summary>
        /// Capacity has no Verb, so it is documented for every verb, unlike BytesUsed and
        /// BytesRemaining, which share its Int64 type.
        /// </summary>
        [DataMember(Name = "ElectronicStoreCapacity")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreCapacity", DataType = "integer", IsRequired = false)]
        public TrimProperty<System.Int64> Capacity
        {
            get
            {
                _capacity = this.setPropertyValue(_capacity, PropertyIds.ElectronicStoreCapacity);
                return _capacity;
            }
            set { _capacity = value; }
        }
        private TrimProperty<System.Int64> _capacity;

        [DataMember(Name = "ElectronicStoreCompress")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreCompress", DataType = "boolean", IsRequired = false)]
        public TrimProperty<System.Boolean> Compress
        {
            get
            {
                _compress = this.setPropertyValue(_compress, PropertyIds.ElectronicStoreCompress);
                return _compress;
            }
            set { _compress = value; }
        }
        private TrimProperty<System.Boolean> _compress;

        /// <summary>
        /// TrimDateTime is documented with DataType "object" rather than a date or string type, so
        /// API metadata shows it as a nested structure.
        /// </summary>
        [DataMember(Name = "ElectronicStoreDefaultAccessDate")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreDefaultAccessDate", DataType = "object", IsRequired = false)]
        public TrimDateTime DefaultAccessDate
        {
            get
            {
                _defaultAccessDate = this.setPropertyValue(_defaultAccessDate, PropertyIds.ElectronicStoreDefaultAccessDate);
                return _defaultAccessDate;
            }
            set { _defaultAccessDate = value; }
        }
        private TrimDateTime _defaultAccessDate;

        [DataMember(Name = "ElectronicStoreDeleteRetriesQueued")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreDeleteRetriesQueued", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<System.Int64> DeleteRetriesQueued
        {
            get
            {
                _deleteRetriesQueued = this.setPropertyValue(_deleteRetriesQueued, PropertyIds.ElectronicStoreDeleteRetriesQueued);
                return _deleteRetriesQueued;
            }
            set { _deleteRetriesQueued = value; }
        }
        private TrimProperty<System.Int64> _deleteRetriesQueued;

        /// <summary>
        /// ApiAllowableValues lists the members of the StoreStatus enum as the permitted values in
        /// API metadata, which is why DataType is "string" for this enum-typed wrapper; the enum is
        /// presented by name.
        /// </summary>
        [DataMember(Name = "ElectronicStoreDeploymentStatus")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreDeploymentStatus", DataType = "string", IsRequired = false), ServiceStack.ApiAllowableValues("ElectronicStoreDeploymentStatus", typeof(StoreStatus))]
        public TrimProperty<StoreStatus> DeploymentStatus
        {
            get
            {
                _deploymentStatus = this.setPropertyValue(_deploymentStatus, PropertyIds.ElectronicStoreDeploymentStatus);
                return _deploymentStatus;
            }
            set { _deploymentStatus = value; }
        }
        private TrimProperty<StoreStatus> _deploymentStatus;

        [DataMember(Name = "ElectronicStoreEncrypt")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreEncrypt", DataType = "boolean", IsRequired = false)]
        public TrimProperty<System.Boolean> Encrypt
        {
            get
            {
                _encrypt = this.setPropertyValue(_encrypt, PropertyIds.ElectronicStoreEncrypt);
                return _encrypt;
            }
            set { _encrypt = value; }
        }
        private TrimProperty<System.Boolean> _encrypt;

        /// <summary>
        /// Plain string wrapper; nothing here checks its content, and any format rules belong to
        /// whatever reads the value behind this PropertyIds member.
        /// </summary>
        [DataMember(Name = "ElectronicStoreExternalConfig")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreExternalConfig", DataType = "string", IsRequired = false)]
        public TrimStringProperty ExternalConfig
        {
            get
            {
                _externalConfig = this.setPropertyValue(_externalConfig, PropertyIds.ElectronicStoreExternalConfig);
                return _externalConfig;
            }
            set { _externalConfig = value; }
        }
        private TrimStringProperty _externalConfig;

        [DataMember(Name = "ElectronicStoreExternalProgId")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreExternalProgId", DataType = "string", IsRequired = false)]
        public TrimStringProperty ExternalProgId
        {
            get
            {
                _externalProgId = this.setPropertyValue(_externalProgId, PropertyIds.ElectronicStoreExternalProgId);
                return _externalProgId;
            }
            set { _externalProgId = value; }
        }
        private TrimStringProperty _externalProgId;

        /// <summary>
        /// Documented as a plain integer with no allowable values or range, so zero or negative
        /// counts are not rejected by anything in this class.
        /// </summary>
        [DataMember(Name = "ElectronicStoreFilesPerFolder")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreFilesPerFolder", DataType = "integer", IsRequired = false)]
        public TrimProperty<System.Int32> FilesPerFolder
        {
            get
            {
                _filesPerFolder = this.setPropertyValue(_filesPerFolder, PropertyIds.ElectronicStoreFilesPerFolder);
                return _filesPerFolder;
            }
            set { _filesPerFolder = value; }
        }
        private TrimProperty<System.Int32> _filesPerFolder;

        /// <summary>
        /// Flag documented for GET only; the same attribute pattern repeats for IsManagedInPlace
        /// below.
        /// </summary>
        [DataMember(Name = "ElectronicStoreInPool")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreInPool", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<System.Boolean> InPool
        {
            get
            {
                _inPool = this.setPropertyValue(_inPool, PropertyIds.ElectronicStoreInPool);
                return _inPool;
            }
            set { _inPool = value; }
        }
        private TrimProperty<System.Boolean> _inPool;

        [DataMember(Name = "ElectronicStoreIsManagedInPlace")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreIsManagedInPlace", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<System.Boolean> IsManagedInPlace
        {
            get
            {
                _isManagedInPlace = this.setPropertyValue(_isManagedInPlace, PropertyIds.ElectronicStoreIsManagedInPlace);
                return _isManagedInPlace;
            }
            set { _isManagedInPlace = value; }
        }
        private TrimProperty<System.Boolean> _isManagedInPlace;

        /// <summary>
        /// Enum wrapper that is both GET-documented and restricted to the ItemStorageSystem names
        /// in API metadata; the two ApiMember and ApiAllowableValues attributes share one attribute
        /// list.
        /// </summary>
        [DataMember(Name = "ElectronicStoreItemFormat")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreItemFormat", DataType = "string", IsRequired = false, Verb = "GET"), ServiceStack.ApiAllowableValues("ElectronicStoreItemFormat", typeof(ItemStorageSystem))]
        public TrimProperty<ItemStorageSystem> ItemFormat
        {
            get
            {
                _itemFormat = this.setPropertyValue(_itemFormat, PropertyIds.ElectronicStoreItemFormat);
                return _itemFormat;
            }
            set { _itemFormat = value; }
        }
        private TrimProperty<ItemStorageSystem> _itemFormat;

        [DataMember(Name = "ElectronicStoreKeepAccessDates")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreKeepAccessDates", DataType = "boolean", IsRequired = false)]
        public TrimProperty<System.Boolean> KeepAccessDates
        {
            get
            {
                _keepAccessDates = this.setPropertyValue(_keepAccessDates, PropertyIds.ElectronicStoreKeepAccessDates);
                return _keepAccessDates;
            }
            set { _keepAccessDates = value; }
        }
        private TrimProperty<System.Boolean> _keepAccessDates;

        [DataMember(Name = "ElectronicStoreLoginName")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreLoginName", DataType = "string", IsRequired = false)]
        public TrimStringProperty LoginName
        {
            get
            {
                _loginName = this.setPropertyValue(_loginName, PropertyIds.ElectronicStoreLoginName);
                return _loginName;
            }
            set { _loginName = value; }
        }
        private TrimStringProperty _loginName;

        /// <summary>
        /// Documented as an ordinary string member with the same serialization as every other
        /// property here; the attributes add no masking or exclusion.
        /// </summary>
        [DataMember(Name = "ElectronicStoreLoginPassword")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreLoginPassword", DataType = "string", IsRequired = false)]
        public TrimStringProperty LoginPassword
        {
            get
            {
                _loginPassword = this.setPropertyValue(_loginPassword, PropertyIds.ElectronicStoreLoginPassword);
                return _loginPassword;
            }
            set { _loginPassword = value; }
        }
        private TrimStringProperty _loginPassword;

        [DataMember(Name = "ElectronicStoreMaxFolderSize")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreMaxFolderSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<System.Int64> MaxFolderSize
        {
            get
            {
                _maxFolderSize = this.setPropertyValue(_maxFolderSize, PropertyIds.ElectronicStoreMaxFolderSize);
                return _maxFolderSize;
            }
            set { _maxFolderSize = value; }
        }
        private TrimProperty<System.Int64> _maxFolderSize;

        /// <summary>
        /// Name is the only ElectronicStoreRef member documented with IsRequired true. This flag
        /// appears in metadata only; a missing Name is not rejected by the getter or the setter.
        /// </summary>
        [DataMember(Name = "ElectronicStoreName")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = this.setPropertyValue(_name, PropertyIds.ElectronicStoreName);
                return _name;
            }
            set { _name = value; }
        }
        private TrimStringProperty _name;

        [DataMember(Name = "ElectronicStoreNotifyHolds")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreNotifyHolds", DataType = "boolean", IsRequired = false)]
        public TrimProperty<System.Boolean> NotifyHolds
        {
            get
            {
                _notifyHolds = this.setPropertyValue(_notifyHolds, PropertyIds.ElectronicStoreNotifyHolds);
                return _notifyHolds;
            }
            set { _notifyHolds = value; }
        }
        private TrimProperty<System.Boolean> _notifyHolds;

        [DataMember(Name = "ElectronicStoreNotifyMetadata")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreNotifyMetadata", DataType = "boolean", IsRequired = false)]
        public TrimProperty<System.Boolean> NotifyMetadata
        {
            get
            {
                _notifyMetadata = this.setPropertyValue(_notifyMetadata, PropertyIds.ElectronicStoreNotifyMetadata);
                return _notifyMetadata;
            }
            set { _notifyMetadata = value; }
        }
        private TrimProperty<System.Boolean> _notifyMetadata;

        /// <summary>
        /// Path is documented for GET only, while StoreLocation below, also a string wrapper, is
        /// documented for all verbs.
        /// </summary>
        [DataMember(Name = "ElectronicStorePath")]
        [ServiceStack.ApiMember(Name = "ElectronicStorePath", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Path
        {
            get
            {
                _path = this.setPropertyValue(_path, PropertyIds.ElectronicStorePath);
                return _path;
            }
            set { _path = value; }
        }
        private TrimStringProperty _path;

        [DataMember(Name = "ElectronicStoreSecCompliant")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreSecCompliant", DataType = "boolean", IsRequired = false)]
        public TrimProperty<System.Boolean> SecCompliant
        {
            get
            {
                _secCompliant = this.setPropertyValue(_secCompliant, PropertyIds.ElectronicStoreSecCompliant);
                return _secCompliant;
            }
            set { _secCompliant = value; }
        }
        private TrimProperty<System.Boolean> _secCompliant;

        /// <summary>
        /// Documented with the TieredStorageType enum names as its allowable values and, unlike
        /// StoreType, without a verb restriction.
        /// </summary>
        [DataMember(Name = "ElectronicStoreStorageTier")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreStorageTier", DataType = "string", IsRequired = false), ServiceStack.ApiAllowableValues("ElectronicStoreStorageTier", typeof(TieredStorageType))]
        public TrimProperty<TieredStorageType> StorageTier
        {
            get
            {
                _storageTier = this.setPropertyValue(_storageTier, PropertyIds.ElectronicStoreStorageTier);
                return _storageTier;
            }
            set { _storageTier = value; }
        }
        private TrimProperty<TieredStorageType> _storageTier;

        [DataMember(Name = "ElectronicStoreStoreLocation")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreStoreLocation", DataType = "string", IsRequired = false)]
        public TrimStringProperty StoreLocation
        {
            get
            {
                _storeLocation = this.setPropertyValue(_storeLocation, PropertyIds.ElectronicStoreStoreLocation);
                return _storeLocation;
            }
            set { _storeLocation = value; }
        }
        private TrimStringProperty _storeLocation;

        /// <summary>
        /// StoreType combines a GET-only entry with the EstoreTypes names as allowable values; the
        /// generic argument and the typeof in ApiAllowableValues must name the same enum for the
        /// documented values to match.
        /// </summary>
        [DataMember(Name = "ElectronicStoreStoreType")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreStoreType", DataType = "string", IsRequired = false, Verb = "GET"), ServiceStack.ApiAllowableValues("ElectronicStoreStoreType", typeof(EstoreTypes))]
        public TrimProperty<EstoreTypes> StoreType
        {
            get
            {
                _storeType = this.setPropertyValue(_storeType, PropertyIds.ElectronicStoreStoreType);
                return _storeType;
            }
            set { _storeType = value; }
        }
        private TrimProperty<EstoreTypes> _storeType;

        [DataMember(Name = "ElectronicStoreUpdateAccessDateOnAdd")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreUpdateAccessDateOnAdd", DataType = "boolean", IsRequired = false)]
        public TrimProperty<System.Boolean> UpdateAccessDateOnAdd
        {
            get
            {
                _updateAccessDateOnAdd = this.setPropertyValue(_updateAccessDateOnAdd, PropertyIds.ElectronicStoreUpdateAccessDateOnAdd);
                return _updateAccessDateOnAdd;
            }
            set { _updateAccessDateOnAdd = value; }
        }
        private TrimProperty<System.Boolean> _updateAccessDateOnAdd;

        /// <summary>
        /// String wrapper documented for all verbs and optional, like the other string members
        /// apart from Name and Path.
        /// </summary>
        [DataMember(Name = "ElectronicStoreWgsAffinity")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreWgsAffinity", DataType = "string", IsRequired = false)]
        public TrimStringProperty WgsAffinity
        {
            get
            {
                _wgsAffinity = this.setPropertyValue(_wgsAffinity, PropertyIds.ElectronicStoreWgsAffinity);
                return _wgsAffinity;
            }
            set { _wgsAffinity = value; }
        }
        private TrimStringProperty _wgsAffinity;

        /// <summary>
        /// Last ElectronicStoreRef property; it follows the same getter, setter and backing field
        /// pattern as those above.
        /// </summary>
        [DataMember(Name = "ElectronicStoreWriteProtected")]
        [ServiceStack.ApiMember(Name = "ElectronicStoreWriteProtected", DataType = "boolean", IsRequired = false)]
        public TrimProperty<System.Boolean> WriteProtected
        {
            get
            {
                _writeProtected = this.setPropertyValue(_writeProtected, PropertyIds.ElectronicStoreWriteProtected);
                return _writeProtected;
            }
            set { _writeProtected = value; }
        }
        private TrimProperty<System.Boolean> _writeProtected;

        /// <summary>
        /// Override used by the base class to learn which BaseObjectTypes member this reference
        /// represents; it returns a constant and does not depend on any property value.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ElectronicStore;
        }
    }

    /// <summary>
    /// Reference to an external icon object, built like ElectronicStoreRef with keys and
    /// PropertyIds members prefixed "ExternalIcon". For example, FileName is sent as
    /// "ExternalIconFileName" and looked up with PropertyIds.ExternalIconFileName.
    /// </summary>
    [DataContract]
    public class ExternalIconRef : TrimMainObjectRef
    {

        /// <summary>
        /// GET-only TrimDateTime, documented as "object" in the same way as DefaultAccessDate on
        /// the electronic store reference.
        /// </summary>
        [DataMember(Name = "ExternalIconDateModified")]
        [ServiceStack.ApiMember(Name = "ExternalIconDateModified", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateModified
        {
            get
            {
                _dateModified = this.setPropertyValue(_dateModified, PropertyIds.ExternalIconDateModified);
                return _dateModified;
            }
            set { _dateModified = value; }
        }
        private TrimDateTime _dateModified;

        /// <summary>
        /// Int64 size documented for GET only; Extension and Hash below also carry the GET verb.
        /// </summary>
        [DataMember(Name = "ExternalIconDocumentSize")]
        [ServiceStack.ApiMember(Name = "ExternalIconDocumentSize", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<System.Int64> DocumentSize
        {
            get
            {
                _documentSize = this.setPropertyValue(_documentSize, PropertyIds.ExternalIconDocumentSize);
                return _documentSize;
            }
            set { _documentSize = value; }
        }
        private TrimProperty<System.Int64> _documentSize;

        [DataMember(Name = "ExternalIconExtension")]
        [ServiceStack.ApiMember(Name = "ExternalIconExtension", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Extension
        {
            get
            {
                _extension = this.setPropertyValue(_extension, PropertyIds.ExternalIconExtension);
                return _extension;
            }
            set { _extension = value; }
        }
        private TrimStringProperty _extension;

        /// <summary>
        /// FileName has no verb restriction, unlike DocumentSize and Extension beside it, so it is
        /// documented for every verb.
        /// </summary>
        [DataMember(Name = "ExternalIconFileName")]
        [ServiceStack.ApiMember(Name = "ExternalIconFileName", DataType = "string", IsRequired = false)]
        public TrimStringProperty FileName
        {
            get
            {
                _fileName = this.setPropertyValue(_fileName, PropertyIds.ExternalIconFileName);
                return _fileName;
            }
            set { _fileName = value; }
        }
        private TrimStringProperty _fileName;

        /// <summary>
        /// Hash is an Int64 wrapper documented as "integer"; nothing in this class derives or
        /// checks it, and the value held is whatever setPropertyValue or the setter last put in the
        /// field.
        /// </summary>
        [DataMember(Name = "ExternalIconHash")]
        [ServiceStack.ApiMember(Name = "ExternalIconHash", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<System.Int64> Hash
        {
            get
            {
                _hash = this.setPropertyValue(_hash, PropertyIds.ExternalIconHash);
                return _hash;
            }
            set { _hash = value; }
        }
        private TrimProperty<System.Int64> _hash;

        /// <summary>
        /// Name is the only ExternalIconRef member documented with IsRequired true, matching
        /// ElectronicStoreRef.Name; as there, the flag is metadata and is not enforced here.
        /// </summary>
        [DataMember(Name = "ExternalIconName")]
        [ServiceStack.ApiMember(Name = "ExternalIconName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = this.setPropertyValue(_name, PropertyIds.ExternalIconName);
                return _name;
            }
            set { _name = value; }
        }
        private TrimStringProperty _name;

        /// <summary>
        /// String wrapper documented for all verbs; StoreID below is GET-only.
        /// </summary>
        [DataMember(Name = "ExternalIconSource")]
        [ServiceStack.ApiMember(Name = "ExternalIconSource", DataType = "string", IsRequired = false)]
        public TrimStringProperty Source
        {
            get
            {
                _source = this.setPropertyValue(_source, PropertyIds.ExternalIconSource);
                return _source;
            }
            set { _source = value; }
        }
        private TrimStringProperty _source;

        /// <summary>
        /// GET-only string; its name suggests a store identifier, but nothing in this class
        /// connects it to ElectronicStoreRef.
        /// </summary>
        [DataMember(Name = "ExternalIconStoreID")]
        [ServiceStack.ApiMember(Name = "ExternalIconStoreID", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty StoreID
        {
            get
            {
                _storeID = this.setPropertyValue(_storeID, PropertyIds.ExternalIconStoreID);
                return _storeID;
            }
            set { _storeID = value; }
        }
        private TrimStringProperty _storeID;

        /// <summary>
        /// Returns the constant BaseObjectTypes.ExternalIcon, the counterpart of
        /// ElectronicStoreRef's override; each reference class supplies its own value.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ExternalIcon;
        }
    }

}
