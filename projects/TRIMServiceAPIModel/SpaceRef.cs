/*
 * Defines the serializable reference model for a space object, whose getTrimType override reports
 * BaseObjectTypes.Space. Each value sits in a private backing field behind a property. The getter
 * passes that field, plus a key, to the inherited setPropertyValue. The key is a PropertyIds
 * member, or a plain string for the three access-control members. The getter stores whatever comes
 * back in the field and returns it, while the setter writes the field directly. DataMember names
 * fix the serialized keys, most of them prefixed with Space. ApiMember attributes describe most
 * members in ServiceStack's API metadata.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;

// ReSharper disable InconsistentNaming

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// With DataContract on the class, only members marked DataMember belong to the contract, and
    /// each is written under the Name given in its attribute rather than under its C# property
    /// name.
    /// </summary>
    [DataContract]
    public class SpaceRef : TrimMainObjectRef
    {
        /// <summary>
        /// Fills in the base class's type hook for this reference. StopWordRef and StorePoolRef
        /// override the same member to return their own BaseObjectTypes values.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Space;
        }

        /// <summary>
        /// Backing store for AccessControlList; it is written both by the setter and by every read
        /// of the property.
        /// </summary>
        private TrimAccessControlList _accessControlList;

        /// <summary>
        /// No ApiMember attribute is declared here. Like AllowedAccessControls, its wire key has no
        /// Space prefix.
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                // Reading has a side effect: the field is replaced by what setPropertyValue
                // returns for the string key AccessControlList. A value assigned through the
                // setter is therefore only the input to that call on the next read. Serializers
                // read through this getter, so they see the returned value.
                _accessControlList = base.setPropertyValue(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set
            {
                // Stores the value as given, with no call to the base, so it takes effect as the
                // argument of the next getter call.
                this._accessControlList = value;
            }
        }

        /// <summary>
        /// A reference-type array field, so it is null until the setter or a getter call assigns
        /// it.
        /// </summary>
        private string[] _allowedAccessControls;

        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                // Looked up by the string AllowedAccessControls rather than a PropertyIds member.
                // The array reference that setPropertyValue returns replaces the field.
                _allowedAccessControls = base.setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set
            {
                this._allowedAccessControls = value;
            }
        }

        private TrimStringProperty _accessControl;

        /// <summary>
        /// The wire key is SpaceAccessControl, while the getter asks setPropertyValue for the
        /// unprefixed string AccessControl. The two change different things: the DataMember name
        /// changes the serialized key, and the string changes which value is requested.
        /// </summary>
        [DataMember(Name = "SpaceAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                _accessControl = base.setPropertyValue(_accessControl, "AccessControl");
                return _accessControl;
            }
            set
            {
                this._accessControl = value;
            }
        }

        private TrimStringProperty _advancedUsageDetails;

        /// <summary>
        /// From here on, each ApiMember repeats the DataMember name, so the documented key matches
        /// the serialized one, and each getter passes a PropertyIds member of the same name.
        /// DataType string documents the TrimStringProperty wrapper as text.
        /// </summary>
        [DataMember(Name = "SpaceAdvancedUsageDetails")]
        [ApiMember(Name = "SpaceAdvancedUsageDetails", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty AdvancedUsageDetails
        {
            get
            {
                // Trace of a read: the field holds its current value, which goes to
                // setPropertyValue with PropertyIds.SpaceAdvancedUsageDetails. The result is kept
                // and returned, and the next read passes that result back in.
                _advancedUsageDetails = base.setPropertyValue(_advancedUsageDetails, PropertyIds.SpaceAdvancedUsageDetails);
                return _advancedUsageDetails;
            }
            set
            {
                this._advancedUsageDetails = value;
            }
        }

        private TrimProperty<long> _available;

        /// <summary>
        /// TrimProperty&lt;long&gt; is documented with DataType integer. Verb = GET ties this
        /// parameter in the metadata to GET requests, as on most members below.
        /// </summary>
        [DataMember(Name = "SpaceAvailable")]
        [ApiMember(Name = "SpaceAvailable", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> Available
        {
            get
            {
                // The call runs on every read, not only the first, so repeated reads each go
                // through the base.
                _available = base.setPropertyValue(_available, PropertyIds.SpaceAvailable);
                return _available;
            }
            set
            {
                this._available = value;
            }
        }

        private TrimStringProperty _barcode;

        /// <summary>
        /// Same pattern as the other string members, keyed by SpaceBarcode for wire name,
        /// documentation and lookup alike.
        /// </summary>
        [DataMember(Name = "SpaceBarcode")]
        [ApiMember(Name = "SpaceBarcode", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Barcode
        {
            get
            {
                _barcode = base.setPropertyValue(_barcode, PropertyIds.SpaceBarcode);
                return _barcode;
            }
            set
            {
                this._barcode = value;
            }
        }

        private TrimProperty<long> _capacity;

        /// <summary>
        /// This ApiMember sets no Verb, so the metadata does not tie it to GET. Capacity,
        /// ForeignBarcode, HasHoldingBay and NickName are the only ApiMember-annotated members here
        /// declared this way.
        /// </summary>
        [DataMember(Name = "SpaceCapacity")]
        [ApiMember(Name = "SpaceCapacity", DataType = "integer", IsRequired = false)]
        public TrimProperty<long> Capacity
        {
            get
            {
                _capacity = base.setPropertyValue(_capacity, PropertyIds.SpaceCapacity);
                return _capacity;
            }
            set
            {
                this._capacity = value;
            }
        }

        private TrimStringProperty _description;

        /// <summary>
        /// Documented as a GET string parameter named SpaceDescription, matching the DataMember key
        /// and PropertyIds.SpaceDescription.
        /// </summary>
        [DataMember(Name = "SpaceDescription")]
        [ApiMember(Name = "SpaceDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = base.setPropertyValue(_description, PropertyIds.SpaceDescription);
                return _description;
            }
            set
            {
                this._description = value;
            }
        }

        private TrimProperty<long> _destroyedAllBays;

        /// <summary>
        /// One of several long counters sharing the same shape; each must keep its DataMember name,
        /// ApiMember name and PropertyIds member identical.
        /// </summary>
        [DataMember(Name = "SpaceDestroyedAllBays")]
        [ApiMember(Name = "SpaceDestroyedAllBays", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> DestroyedAllBays
        {
            get
            {
                _destroyedAllBays = base.setPropertyValue(_destroyedAllBays, PropertyIds.SpaceDestroyedAllBays);
                return _destroyedAllBays;
            }
            set
            {
                this._destroyedAllBays = value;
            }
        }

        private TrimProperty<long> _destroyedInBay;

        /// <summary>
        /// Keyed by SpaceDestroyedInBay in all three places.
        /// </summary>
        [DataMember(Name = "SpaceDestroyedInBay")]
        [ApiMember(Name = "SpaceDestroyedInBay", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> DestroyedInBay
        {
            get
            {
                _destroyedInBay = base.setPropertyValue(_destroyedInBay, PropertyIds.SpaceDestroyedInBay);
                return _destroyedInBay;
            }
            set
            {
                this._destroyedInBay = value;
            }
        }

        private TrimProperty<long> _destroyedRecords;

        /// <summary>
        /// Keyed by SpaceDestroyedRecords in all three places.
        /// </summary>
        [DataMember(Name = "SpaceDestroyedRecords")]
        [ApiMember(Name = "SpaceDestroyedRecords", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> DestroyedRecords
        {
            get
            {
                _destroyedRecords = base.setPropertyValue(_destroyedRecords, PropertyIds.SpaceDestroyedRecords);
                return _destroyedRecords;
            }
            set
            {
                this._destroyedRecords = value;
            }
        }

        private TrimStringProperty _foreignBarcode;

        /// <summary>
        /// A string member with no Verb on its ApiMember, unlike Barcode above.
        /// </summary>
        [DataMember(Name = "SpaceForeignBarcode")]
        [ApiMember(Name = "SpaceForeignBarcode", DataType = "string", IsRequired = false)]
        public TrimStringProperty ForeignBarcode
        {
            get
            {
                _foreignBarcode = base.setPropertyValue(_foreignBarcode, PropertyIds.SpaceForeignBarcode);
                return _foreignBarcode;
            }
            set
            {
                this._foreignBarcode = value;
            }
        }

        private TrimStringProperty _fullDescription;

        /// <summary>
        /// Documented as a GET string under SpaceFullDescription.
        /// </summary>
        [DataMember(Name = "SpaceFullDescription")]
        [ApiMember(Name = "SpaceFullDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty FullDescription
        {
            get
            {
                _fullDescription = base.setPropertyValue(_fullDescription, PropertyIds.SpaceFullDescription);
                return _fullDescription;
            }
            set
            {
                this._fullDescription = value;
            }
        }

        private TrimProperty<bool> _hasHoldingBay;

        /// <summary>
        /// TrimProperty&lt;bool&gt; is documented with DataType boolean. This member also has no
        /// Verb.
        /// </summary>
        [DataMember(Name = "SpaceHasHoldingBay")]
        [ApiMember(Name = "SpaceHasHoldingBay", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> HasHoldingBay
        {
            get
            {
                _hasHoldingBay = base.setPropertyValue(_hasHoldingBay, PropertyIds.SpaceHasHoldingBay);
                return _hasHoldingBay;
            }
            set
            {
                this._hasHoldingBay = value;
            }
        }

        private TrimProperty<bool> _isCaptioned;

        /// <summary>
        /// Boolean wrapper documented for GET under SpaceIsCaptioned.
        /// </summary>
        [DataMember(Name = "SpaceIsCaptioned")]
        [ApiMember(Name = "SpaceIsCaptioned", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsCaptioned
        {
            get
            {
                _isCaptioned = base.setPropertyValue(_isCaptioned, PropertyIds.SpaceIsCaptioned);
                return _isCaptioned;
            }
            set
            {
                this._isCaptioned = value;
            }
        }

        private TrimProperty<bool> _isLowestLevel;

        /// <summary>
        /// Boolean wrapper keyed by SpaceIsLowestLevel.
        /// </summary>
        [DataMember(Name = "SpaceIsLowestLevel")]
        [ApiMember(Name = "SpaceIsLowestLevel", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsLowestLevel
        {
            get
            {
                _isLowestLevel = base.setPropertyValue(_isLowestLevel, PropertyIds.SpaceIsLowestLevel);
                return _isLowestLevel;
            }
            set
            {
                this._isLowestLevel = value;
            }
        }

        private TrimProperty<SpaceLevel> _level;

        /// <summary>
        /// ApiAllowableValues draws its list from the SpaceLevel enum, so adding or renaming an
        /// enum member changes the documented allowed values. DataType string documents the enum as
        /// text.
        /// </summary>
        [DataMember(Name = "SpaceLevel")]
        [ApiMember(Name = "SpaceLevel", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("SpaceLevel", typeof(SpaceLevel))]
        public TrimProperty<SpaceLevel> Level
        {
            get
            {
                // The enum-typed wrapper goes through the same setPropertyValue path as the
                // numeric and string ones.
                _level = base.setPropertyValue(_level, PropertyIds.SpaceLevel);
                return _level;
            }
            set
            {
                this._level = value;
            }
        }

        private TrimStringProperty _nickName;

        /// <summary>
        /// String member with no Verb, keyed by SpaceNickName.
        /// </summary>
        [DataMember(Name = "SpaceNickName")]
        [ApiMember(Name = "SpaceNickName", DataType = "string", IsRequired = false)]
        public TrimStringProperty NickName
        {
            get
            {
                _nickName = base.setPropertyValue(_nickName, PropertyIds.SpaceNickName);
                return _nickName;
            }
            set
            {
                this._nickName = value;
            }
        }

        private TrimProperty<long> _nodeAvailable;

        /// <summary>
        /// Long counter documented for GET; it starts a group of three Node members keyed the same
        /// way.
        /// </summary>
        [DataMember(Name = "SpaceNodeAvailable")]
        [ApiMember(Name = "SpaceNodeAvailable", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NodeAvailable
        {
            get
            {
                _nodeAvailable = base.setPropertyValue(_nodeAvailable, PropertyIds.SpaceNodeAvailable);
                return _nodeAvailable;
            }
            set
            {
                this._nodeAvailable = value;
            }
        }

        private TrimProperty<long> _nodeCapacity;

        /// <summary>
        /// Keyed by SpaceNodeCapacity.
        /// </summary>
        [DataMember(Name = "SpaceNodeCapacity")]
        [ApiMember(Name = "SpaceNodeCapacity", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NodeCapacity
        {
            get
            {
                _nodeCapacity = base.setPropertyValue(_nodeCapacity, PropertyIds.SpaceNodeCapacity);
                return _nodeCapacity;
            }
            set
            {
                this._nodeCapacity = value;
            }
        }

        private TrimProperty<long> _nodeUsed;

        /// <summary>
        /// Keyed by SpaceNodeUsed.
        /// </summary>
        [DataMember(Name = "SpaceNodeUsed")]
        [ApiMember(Name = "SpaceNodeUsed", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NodeUsed
        {
            get
            {
                _nodeUsed = base.setPropertyValue(_nodeUsed, PropertyIds.SpaceNodeUsed);
                return _nodeUsed;
            }
            set
            {
                this._nodeUsed = value;
            }
        }

        private TrimStringProperty _number;

        /// <summary>
        /// Despite the name, this is a TrimStringProperty documented with DataType string, not an
        /// integer.
        /// </summary>
        [DataMember(Name = "SpaceNumber")]
        [ApiMember(Name = "SpaceNumber", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Number
        {
            get
            {
                _number = base.setPropertyValue(_number, PropertyIds.SpaceNumber);
                return _number;
            }
            set
            {
                this._number = value;
            }
        }

        private TrimProperty<long> _recordsActualAllBays;

        /// <summary>
        /// Spelled Actual here but Actually in the next two members. Each property, DataMember name
        /// and PropertyIds member is paired exactly as written, so a spelling change has to be made
        /// in all three to stay consistent.
        /// </summary>
        [DataMember(Name = "SpaceRecordsActualAllBays")]
        [ApiMember(Name = "SpaceRecordsActualAllBays", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsActualAllBays
        {
            get
            {
                _recordsActualAllBays = base.setPropertyValue(_recordsActualAllBays, PropertyIds.SpaceRecordsActualAllBays);
                return _recordsActualAllBays;
            }
            set
            {
                this._recordsActualAllBays = value;
            }
        }

        private TrimProperty<long> _recordsActuallyAtHome;

        /// <summary>
        /// Keyed by SpaceRecordsActuallyAtHome.
        /// </summary>
        [DataMember(Name = "SpaceRecordsActuallyAtHome")]
        [ApiMember(Name = "SpaceRecordsActuallyAtHome", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsActuallyAtHome
        {
            get
            {
                _recordsActuallyAtHome = base.setPropertyValue(_recordsActuallyAtHome, PropertyIds.SpaceRecordsActuallyAtHome);
                return _recordsActuallyAtHome;
            }
            set
            {
                this._recordsActuallyAtHome = value;
            }
        }

        private TrimProperty<long> _recordsActuallyInBay;

        /// <summary>
        /// Keyed by SpaceRecordsActuallyInBay.
        /// </summary>
        [DataMember(Name = "SpaceRecordsActuallyInBay")]
        [ApiMember(Name = "SpaceRecordsActuallyInBay", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsActuallyInBay
        {
            get
            {
                _recordsActuallyInBay = base.setPropertyValue(_recordsActuallyInBay, PropertyIds.SpaceRecordsActuallyInBay);
                return _recordsActuallyInBay;
            }
            set
            {
                this._recordsActuallyInBay = value;
            }
        }

        private TrimProperty<long> _recordsAdded2YearsAgo;

        /// <summary>
        /// The digit in the name carries into the DataMember key, the ApiMember key and the
        /// PropertyIds member alike.
        /// </summary>
        [DataMember(Name = "SpaceRecordsAdded2YearsAgo")]
        [ApiMember(Name = "SpaceRecordsAdded2YearsAgo", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsAdded2YearsAgo
        {
            get
            {
                _recordsAdded2YearsAgo = base.setPropertyValue(_recordsAdded2YearsAgo, PropertyIds.SpaceRecordsAdded2YearsAgo);
                return _recordsAdded2YearsAgo;
            }
            set
            {
                this._recordsAdded2YearsAgo = value;
            }
        }

        private TrimProperty<long> _recordsAddedLastYear;

        /// <summary>
        /// Keyed by SpaceRecordsAddedLastYear.
        /// </summary>
        [DataMember(Name = "SpaceRecordsAddedLastYear")]
        [ApiMember(Name = "SpaceRecordsAddedLastYear", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsAddedLastYear
        {
            get
            {
                _recordsAddedLastYear = base.setPropertyValue(_recordsAddedLastYear, PropertyIds.SpaceRecordsAddedLastYear);
                return _recordsAddedLastYear;
            }
            set
            {
                this._recordsAddedLastYear = value;
            }
        }

        private TrimProperty<long> _recordsAddedThisYear;

        /// <summary>
        /// Keyed by SpaceRecordsAddedThisYear.
        /// </summary>
        [DataMember(Name = "SpaceRecordsAddedThisYear")]
        [ApiMember(Name = "SpaceRecordsAddedThisYear", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsAddedThisYear
        {
            get
            {
                _recordsAddedThisYear = base.setPropertyValue(_recordsAddedThisYear, PropertyIds.SpaceRecordsAddedThisYear);
                return _recordsAddedThisYear;
            }
            set
            {
                this._recordsAddedThisYear = value;
            }
        }

        private TrimProperty<long> _recordsAllBays;

        /// <summary>
        /// Keyed by SpaceRecordsAllBays.
        /// </summary>
        [DataMember(Name = "SpaceRecordsAllBays")]
        [ApiMember(Name = "SpaceRecordsAllBays", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsAllBays
        {
            get
            {
                _recordsAllBays = base.setPropertyValue(_recordsAllBays, PropertyIds.SpaceRecordsAllBays);
                return _recordsAllBays;
            }
            set
            {
                this._recordsAllBays = value;
            }
        }

        private TrimProperty<long> _recordsAtHome;

        /// <summary>
        /// Keyed by SpaceRecordsAtHome.
        /// </summary>
        [DataMember(Name = "SpaceRecordsAtHome")]
        [ApiMember(Name = "SpaceRecordsAtHome", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsAtHome
        {
            get
            {
                _recordsAtHome = base.setPropertyValue(_recordsAtHome, PropertyIds.SpaceRecordsAtHome);
                return _recordsAtHome;
            }
            set
            {
                this._recordsAtHome = value;
            }
        }

        private TrimProperty<long> _recordsInHoldingBay;

        /// <summary>
        /// Keyed by SpaceRecordsInHoldingBay.
        /// </summary>
        [DataMember(Name = "SpaceRecordsInHoldingBay")]
        [ApiMember(Name = "SpaceRecordsInHoldingBay", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsInHoldingBay
        {
            get
            {
                _recordsInHoldingBay = base.setPropertyValue(_recordsInHoldingBay, PropertyIds.SpaceRecordsInHoldingBay);
                return _recordsInHoldingBay;
            }
            set
            {
                this._recordsInHoldingBay = value;
            }
        }

        private TrimProperty<long> _recordsLoanAllBays;

        /// <summary>
        /// Keyed by SpaceRecordsLoanAllBays.
        /// </summary>
        [DataMember(Name = "SpaceRecordsLoanAllBays")]
        [ApiMember(Name = "SpaceRecordsLoanAllBays", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsLoanAllBays
        {
            get
            {
                _recordsLoanAllBays = base.setPropertyValue(_recordsLoanAllBays, PropertyIds.SpaceRecordsLoanAllBays);
                return _recordsLoanAllBays;
            }
            set
            {
                this._recordsLoanAllBays = value;
            }
        }

        private TrimProperty<long> _recordsOut;

        /// <summary>
        /// Keyed by SpaceRecordsOut.
        /// </summary>
        [DataMember(Name = "SpaceRecordsOut")]
        [ApiMember(Name = "SpaceRecordsOut", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsOut
        {
            get
            {
                _recordsOut = base.setPropertyValue(_recordsOut, PropertyIds.SpaceRecordsOut);
                return _recordsOut;
            }
            set
            {
                this._recordsOut = value;
            }
        }

        private TrimProperty<long> _recordsOutOfBay;

        /// <summary>
        /// Keyed by SpaceRecordsOutOfBay.
        /// </summary>
        [DataMember(Name = "SpaceRecordsOutOfBay")]
        [ApiMember(Name = "SpaceRecordsOutOfBay", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsOutOfBay
        {
            get
            {
                _recordsOutOfBay = base.setPropertyValue(_recordsOutOfBay, PropertyIds.SpaceRecordsOutOfBay);
                return _recordsOutOfBay;
            }
            set
            {
                this._recordsOutOfBay = value;
            }
        }

        private TrimStringProperty _usageDetails;

        /// <summary>
        /// String member documented for GET, keyed by SpaceUsageDetails.
        /// </summary>
        [DataMember(Name = "SpaceUsageDetails")]
        [ApiMember(Name = "SpaceUsageDetails", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty UsageDetails
        {
            get
            {
                _usageDetails = base.setPropertyValue(_usageDetails, PropertyIds.SpaceUsageDetails);
                return _usageDetails;
            }
            set
            {
                this._usageDetails = value;
            }
        }

        private TrimProperty<long> _used;

        /// <summary>
        /// Last Space member, a long counter documented for GET under SpaceUsed.
        /// </summary>
        [DataMember(Name = "SpaceUsed")]
        [ApiMember(Name = "SpaceUsed", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> Used
        {
            get
            {
                // As with every getter above, the field is overwritten before it is returned, so
                // the getter and setter do not round-trip unchanged by themselves.
                _used = base.setPropertyValue(_used, PropertyIds.SpaceUsed);
                return _used;
            }
            set
            {
                this._used = value;
            }
        }
    }
}
