/*
 * Defines the Space data contract that the service accepts at /Space by POST and that also carries
 * Space values as a serialized object. Four nested action objects let one posted Space request
 * user-label and ordering changes. Four plain nullable integers carry options for creating new
 * lower-level spaces. Each remaining member wraps one Space property: a private backing field, a
 * setter that stores the value, and a getter that passes the current field and a key to the
 * inherited setPropertyValue, then stores the result back before returning it.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Route plus IReturn&lt;SpacesResponse&gt; make this class a ServiceStack request DTO, so a
    /// typed client posting a Space to /Space expects a SpacesResponse back. Because the class is a
    /// DataContract, DataContractSerializer only includes members marked DataMember, and every
    /// public property here carries one. The getters write their fields, so any code that reads
    /// them, including that serializer, changes the object's state as it reads.
    /// </summary>
    [Route("/Space", "POST")]
    [Api(Description="Update a Space object.", BodyParameter=GenerateBodyParameter.Always)]
    [DataContract]
    public class Space : TrimMainObject, IReturn<SpacesResponse>, ITrimAccessControl
    {
        /// <summary>
        /// One of four optional action properties, each a nested object with the same pair of
        /// custom attributes. Nothing in this class reads them, and a request may leave any of them
        /// null.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name="SetUserLabel", Description="Allows for the setting of a user label.", Verb="POST", DataType="object", IsRequired=false)]
        [MainActionRoute]
        public IXVEVO.GARROLOR.ServiceModel.SetUserLabel SetUserLabel { get; set; }

        /// <summary>
        /// Same shape as SetUserLabel but carries a RemoveUserLabel object. The two are independent
        /// properties, so a single request can set both.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name="RemoveUserLabel", Description="Allows for the removal of an object from a user label.", Verb="POST", DataType="object", IsRequired=false)]
        [MainActionRoute]
        public IXVEVO.GARROLOR.ServiceModel.RemoveUserLabel RemoveUserLabel { get; set; }

        /// <summary>
        /// Paired with ChangePositionWithinUserLabel below. One carries a position change among
        /// favorites and the other a position change within a user label, each as its own optional
        /// nested object.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name="ChangePositionWithinFavorites", Description="When search for favorites they wil be returned in this order unless another sort is used.", Verb="POST", DataType="object", IsRequired=false)]
        [MainActionRoute]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }

        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name="ChangePositionWithinUserLabel", Description="When search by UserLabel they wil be returned in this order unless another sort is used.", Verb="POST", DataType="object", IsRequired=false)]
        [MainActionRoute]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }

        /// <summary>
        /// These four creation options differ from every other data member. They are plain nullable
        /// ints with no setPropertyValue call, so a getter returns exactly what was last set, or
        /// null when a request omitted the value. Their DataMember names equal the property names,
        /// so the wire names need no Space prefix.
        /// </summary>
        private int? _nbrOfSpacesToCreate;
        [DataMember(Name="NbrOfSpacesToCreate")]
        [ApiMember(Name="NbrOfSpacesToCreate", Description="If you are creating new lower levels then set the number to create here.", IsRequired=false, Verb="POST")]
        public int? NbrOfSpacesToCreate
        {
            get => _nbrOfSpacesToCreate;
            set => _nbrOfSpacesToCreate = value;
        }

        private int? _capacityOfEachSpace;
        [DataMember(Name="CapacityOfEachSpace")]
        [ApiMember(Name="CapacityOfEachSpace", Description="The capacity of each new space created (see NbrOfSpacesToCreate).", IsRequired=false, Verb="POST")]
        public int? CapacityOfEachSpace
        {
            get => _capacityOfEachSpace;
            set => _capacityOfEachSpace = value;
        }

        private int? _startNumberingFrom;
        [DataMember(Name="StartNumberingFrom")]
        [ApiMember(Name="StartNumberingFrom", Description="Where to start numbering for newly created lower levels (see NbrOfSpacesToCreate).", IsRequired=false, Verb="POST")]
        public int? StartNumberingFrom
        {
            get => _startNumberingFrom;
            set => _startNumberingFrom = value;
        }

        /// <summary>
        /// Nothing here links the four creation options. No code checks that CapacityOfEachSpace,
        /// StartNumberingFrom or CreateAtLevel are set only together with NbrOfSpacesToCreate, or
        /// that any of them is positive. A request with NbrOfSpacesToCreate = 0 and
        /// CapacityOfEachSpace = -5 is stored unchanged.
        /// </summary>
        private int? _createAtLevel;
        [DataMember(Name="CreateAtLevel")]
        [ApiMember(Name="CreateAtLevel", Description="The level at which to create new spaces (see NbrOfSpacesToCreate).", IsRequired=false, Verb="POST")]
        public int? CreateAtLevel
        {
            get => _createAtLevel;
            set => _createAtLevel = value;
        }

        /// <summary>
        /// SecurityProfile, AccessControlList, AllowedAccessControls and AccessControl pass a
        /// string key to setPropertyValue, while the Space-specific members further down pass a
        /// PropertyIds constant. A typo in one of these literals still compiles and simply sends a
        /// different key to the base method. None of these four carries an ApiMember attribute.
        /// </summary>
        private TrimSecurityProfile _securityProfile;
        [DataMember(Name="SecurityProfile")]
        public TrimSecurityProfile SecurityProfile
        {
            // Each read overwrites _securityProfile with the method's return value. On a fresh
            // object with no setter call, the first read passes in null. Later reads pass in
            // whatever the previous read returned or the setter last stored.
            get => _securityProfile = base.setPropertyValue(_securityProfile, "SecurityProfile");
            set => _securityProfile = value;
        }
        /// <summary>
        /// Overrides the base hook with the fixed BaseObjectTypes.Space value. It uses no instance
        /// state, so every Space instance reports the same type.
        /// </summary>
        protected override BaseObjectTypes getTrimType() => BaseObjectTypes.Space;

        private TrimAccessControlList _accessControlList;
        [DataMember(Name="AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get => _accessControlList = base.setPropertyValue(_accessControlList, "AccessControlList");
            set => _accessControlList = value;
        }

        /// <summary>
        /// The getter returns the very array reference it just stored in _allowedAccessControls. A
        /// caller that changes elements of the returned array therefore changes the array held by
        /// this object.
        /// </summary>
        private string[] _allowedAccessControls;
        [DataMember(Name="AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get => _allowedAccessControls = base.setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
            set => _allowedAccessControls = value;
        }

        private TrimStringProperty _accessControl;
        /// <summary>
        /// The wire name is SpaceAccessControl, while the key passed to setPropertyValue is the
        /// unprefixed "AccessControl". Clients must use the prefixed name in serialized data.
        /// </summary>
        [DataMember(Name="SpaceAccessControl")]
        public TrimStringProperty AccessControl
        {
            get => _accessControl = base.setPropertyValue(_accessControl, "AccessControl");
            set => _accessControl = value;
        }

        /// <summary>
        /// From here to the end, each member uses a Space-prefixed DataMember name and the matching
        /// PropertyIds constant as its key. For example, AdministeredBy is sent as
        /// SpaceAdministeredBy and passes PropertyIds.SpaceAdministeredBy. Most carry Verb="GET" in
        /// ApiMember, but Administrator, Capacity, ForeignBarcode, HasHoldingBay and NickName carry
        /// no Verb.
        /// </summary>
        private LocationRef _administeredBy;
        [DataMember(Name="SpaceAdministeredBy")]
        [ApiMember(DataType="object", IsRequired=false, Name="SpaceAdministeredBy", Verb="GET")]
        public LocationRef AdministeredBy
        {
            get => _administeredBy = base.setPropertyValue(_administeredBy, PropertyIds.SpaceAdministeredBy);
            set => _administeredBy = value;
        }

        /// <summary>
        /// Same LocationRef type as AdministeredBy but a separate field and key. Setting one leaves
        /// the other untouched.
        /// </summary>
        private LocationRef _administrator;
        [DataMember(Name="SpaceAdministrator")]
        [ApiMember(DataType="object", IsRequired=false, Name="SpaceAdministrator")]
        public LocationRef Administrator
        {
            get => _administrator = base.setPropertyValue(_administrator, PropertyIds.SpaceAdministrator);
            set => _administrator = value;
        }

        /// <summary>
        /// AdvancedUsageDetails and UsageDetails further down are separate string properties with
        /// their own keys. Nothing in this class derives one from the other.
        /// </summary>
        private TrimStringProperty _advancedUsageDetails;
        [DataMember(Name="SpaceAdvancedUsageDetails")]
        [ApiMember(DataType="string", IsRequired=false, Name="SpaceAdvancedUsageDetails", Verb="GET")]
        public TrimStringProperty AdvancedUsageDetails
        {
            get => _advancedUsageDetails = base.setPropertyValue(_advancedUsageDetails, PropertyIds.SpaceAdvancedUsageDetails);
            set => _advancedUsageDetails = value;
        }

        /// <summary>
        /// Counts use TrimProperty&lt;long&gt; and are documented to the API as integer. Available,
        /// Capacity and Used are not related by any code here. Setting Capacity to 100 and Used to
        /// 40 does not make Available 60; Available is still whatever its own getter's
        /// setPropertyValue call returns.
        /// </summary>
        private TrimProperty<long> _available;
        [DataMember(Name="SpaceAvailable")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceAvailable", Verb="GET")]
        public TrimProperty<long> Available
        {
            get => _available = base.setPropertyValue(_available, PropertyIds.SpaceAvailable);
            set => _available = value;
        }

        /// <summary>
        /// Barcode and ForeignBarcode are stored and keyed independently. Setting one never fills
        /// or clears the other.
        /// </summary>
        private TrimStringProperty _barcode;
        [DataMember(Name="SpaceBarcode")]
        [ApiMember(DataType="string", IsRequired=false, Name="SpaceBarcode", Verb="GET")]
        public TrimStringProperty Barcode
        {
            get => _barcode = base.setPropertyValue(_barcode, PropertyIds.SpaceBarcode);
            set => _barcode = value;
        }

        /// <summary>
        /// Capacity is a long property, while CapacityOfEachSpace above is a plain int?. Setting
        /// CapacityOfEachSpace does not change this value.
        /// </summary>
        private TrimProperty<long> _capacity;
        [DataMember(Name="SpaceCapacity")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceCapacity")]
        public TrimProperty<long> Capacity
        {
            get => _capacity = base.setPropertyValue(_capacity, PropertyIds.SpaceCapacity);
            set => _capacity = value;
        }

        /// <summary>
        /// Description and FullDescription are two independent string properties. FullDescription
        /// is not built from Description here.
        /// </summary>
        private TrimStringProperty _description;
        [DataMember(Name="SpaceDescription")]
        [ApiMember(DataType="string", IsRequired=false, Name="SpaceDescription", Verb="GET")]
        public TrimStringProperty Description
        {
            get => _description = base.setPropertyValue(_description, PropertyIds.SpaceDescription);
            set => _description = value;
        }

        /// <summary>
        /// The three Destroyed counts are separate fields and keys. DestroyedAllBays is not summed
        /// from DestroyedInBay or any other member in this class.
        /// </summary>
        private TrimProperty<long> _destroyedAllBays;
        [DataMember(Name="SpaceDestroyedAllBays")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceDestroyedAllBays", Verb="GET")]
        public TrimProperty<long> DestroyedAllBays
        {
            get => _destroyedAllBays = base.setPropertyValue(_destroyedAllBays, PropertyIds.SpaceDestroyedAllBays);
            set => _destroyedAllBays = value;
        }

        private TrimProperty<long> _destroyedInBay;
        [DataMember(Name="SpaceDestroyedInBay")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceDestroyedInBay", Verb="GET")]
        public TrimProperty<long> DestroyedInBay
        {
            get => _destroyedInBay = base.setPropertyValue(_destroyedInBay, PropertyIds.SpaceDestroyedInBay);
            set => _destroyedInBay = value;
        }

        private TrimProperty<long> _destroyedRecords;
        [DataMember(Name="SpaceDestroyedRecords")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceDestroyedRecords", Verb="GET")]
        public TrimProperty<long> DestroyedRecords
        {
            get => _destroyedRecords = base.setPropertyValue(_destroyedRecords, PropertyIds.SpaceDestroyedRecords);
            set => _destroyedRecords = value;
        }

        private TrimStringProperty _foreignBarcode;
        [DataMember(Name="SpaceForeignBarcode")]
        [ApiMember(DataType="string", IsRequired=false, Name="SpaceForeignBarcode")]
        public TrimStringProperty ForeignBarcode
        {
            get => _foreignBarcode = base.setPropertyValue(_foreignBarcode, PropertyIds.SpaceForeignBarcode);
            set => _foreignBarcode = value;
        }

        /// <summary>
        /// Like every wrapped member, reading FullDescription replaces _fullDescription with the
        /// returned wrapper. An assignment followed by a read may therefore yield a different
        /// object than the one assigned.
        /// </summary>
        private TrimStringProperty _fullDescription;
        [DataMember(Name="SpaceFullDescription")]
        [ApiMember(DataType="string", IsRequired=false, Name="SpaceFullDescription", Verb="GET")]
        public TrimStringProperty FullDescription
        {
            get => _fullDescription = base.setPropertyValue(_fullDescription, PropertyIds.SpaceFullDescription);
            set => _fullDescription = value;
        }

        /// <summary>
        /// Boolean members wrap TrimProperty&lt;bool&gt; and are documented as boolean. An unset
        /// field passes null into setPropertyValue on first read, the same as the numeric members.
        /// </summary>
        private TrimProperty<bool> _hasHoldingBay;
        [DataMember(Name="SpaceHasHoldingBay")]
        [ApiMember(DataType="boolean", IsRequired=false, Name="SpaceHasHoldingBay")]
        public TrimProperty<bool> HasHoldingBay
        {
            get => _hasHoldingBay = base.setPropertyValue(_hasHoldingBay, PropertyIds.SpaceHasHoldingBay);
            set => _hasHoldingBay = value;
        }

        private TrimProperty<bool> _isCaptioned;
        [DataMember(Name="SpaceIsCaptioned")]
        [ApiMember(DataType="boolean", IsRequired=false, Name="SpaceIsCaptioned", Verb="GET")]
        public TrimProperty<bool> IsCaptioned
        {
            get => _isCaptioned = base.setPropertyValue(_isCaptioned, PropertyIds.SpaceIsCaptioned);
            set => _isCaptioned = value;
        }

        /// <summary>
        /// IsLowestLevel is not computed from Level. The two can be set to values that disagree
        /// without any check here.
        /// </summary>
        private TrimProperty<bool> _isLowestLevel;
        [DataMember(Name="SpaceIsLowestLevel")]
        [ApiMember(DataType="boolean", IsRequired=false, Name="SpaceIsLowestLevel", Verb="GET")]
        public TrimProperty<bool> IsLowestLevel
        {
            get => _isLowestLevel = base.setPropertyValue(_isLowestLevel, PropertyIds.SpaceIsLowestLevel);
            set => _isLowestLevel = value;
        }

        /// <summary>
        /// Level wraps the SpaceLevel enum but is documented as a string. ApiAllowableValues takes
        /// the allowed values from the SpaceLevel enum, so API metadata lists the enum member names
        /// as the accepted strings.
        /// </summary>
        private TrimProperty<SpaceLevel> _level;
        [DataMember(Name="SpaceLevel")]
        [ApiMember(DataType="string", IsRequired=false, Name="SpaceLevel", Verb="GET")]
        [ApiAllowableValues("SpaceLevel", typeof(SpaceLevel))]
        public TrimProperty<SpaceLevel> Level
        {
            get => _level = base.setPropertyValue(_level, PropertyIds.SpaceLevel);
            set => _level = value;
        }

        private TrimStringProperty _nickName;
        [DataMember(Name="SpaceNickName")]
        [ApiMember(DataType="string", IsRequired=false, Name="SpaceNickName")]
        public TrimStringProperty NickName
        {
            get => _nickName = base.setPropertyValue(_nickName, PropertyIds.SpaceNickName);
            set => _nickName = value;
        }

        /// <summary>
        /// The node counts mirror Available, Capacity and Used at node scope. They are three
        /// separate fields, and NodeAvailable is not derived from NodeCapacity minus NodeUsed.
        /// </summary>
        private TrimProperty<long> _nodeAvailable;
        [DataMember(Name="SpaceNodeAvailable")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceNodeAvailable", Verb="GET")]
        public TrimProperty<long> NodeAvailable
        {
            get => _nodeAvailable = base.setPropertyValue(_nodeAvailable, PropertyIds.SpaceNodeAvailable);
            set => _nodeAvailable = value;
        }

        private TrimProperty<long> _nodeCapacity;
        [DataMember(Name="SpaceNodeCapacity")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceNodeCapacity", Verb="GET")]
        public TrimProperty<long> NodeCapacity
        {
            get => _nodeCapacity = base.setPropertyValue(_nodeCapacity, PropertyIds.SpaceNodeCapacity);
            set => _nodeCapacity = value;
        }

        private TrimProperty<long> _nodeUsed;
        [DataMember(Name="SpaceNodeUsed")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceNodeUsed", Verb="GET")]
        public TrimProperty<long> NodeUsed
        {
            get => _nodeUsed = base.setPropertyValue(_nodeUsed, PropertyIds.SpaceNodeUsed);
            set => _nodeUsed = value;
        }

        /// <summary>
        /// Number is a string property, unlike the int StartNumberingFrom option above. Nothing
        /// converts between them in this class.
        /// </summary>
        private TrimStringProperty _number;
        [DataMember(Name="SpaceNumber")]
        [ApiMember(DataType="string", IsRequired=false, Name="SpaceNumber", Verb="GET")]
        public TrimStringProperty Number
        {
            get => _number = base.setPropertyValue(_number, PropertyIds.SpaceNumber);
            set => _number = value;
        }

        /// <summary>
        /// Each record count below keeps its own cached field and PropertyIds key. Totals such as
        /// RecordsAllBays are stored values, not sums of RecordsAtHome, RecordsOut or the per-bay
        /// counts.
        /// </summary>
        private TrimProperty<long> _recordsActualAllBays;
        [DataMember(Name="SpaceRecordsActualAllBays")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsActualAllBays", Verb="GET")]
        public TrimProperty<long> RecordsActualAllBays
        {
            get => _recordsActualAllBays = base.setPropertyValue(_recordsActualAllBays, PropertyIds.SpaceRecordsActualAllBays);
            set => _recordsActualAllBays = value;
        }

        private TrimProperty<long> _recordsActuallyAtHome;
        [DataMember(Name="SpaceRecordsActuallyAtHome")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsActuallyAtHome", Verb="GET")]
        public TrimProperty<long> RecordsActuallyAtHome
        {
            get => _recordsActuallyAtHome = base.setPropertyValue(_recordsActuallyAtHome, PropertyIds.SpaceRecordsActuallyAtHome);
            set => _recordsActuallyAtHome = value;
        }

        private TrimProperty<long> _recordsActuallyInBay;
        [DataMember(Name="SpaceRecordsActuallyInBay")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsActuallyInBay", Verb="GET")]
        public TrimProperty<long> RecordsActuallyInBay
        {
            get => _recordsActuallyInBay = base.setPropertyValue(_recordsActuallyInBay, PropertyIds.SpaceRecordsActuallyInBay);
            set => _recordsActuallyInBay = value;
        }

        /// <summary>
        /// The three yearly counts are separate values. This class does not shift
        /// RecordsAddedThisYear into RecordsAddedLastYear or compute either from a date.
        /// </summary>
        private TrimProperty<long> _recordsAdded2YearsAgo;
        [DataMember(Name="SpaceRecordsAdded2YearsAgo")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsAdded2YearsAgo", Verb="GET")]
        public TrimProperty<long> RecordsAdded2YearsAgo
        {
            get => _recordsAdded2YearsAgo = base.setPropertyValue(_recordsAdded2YearsAgo, PropertyIds.SpaceRecordsAdded2YearsAgo);
            set => _recordsAdded2YearsAgo = value;
        }

        private TrimProperty<long> _recordsAddedLastYear;
        [DataMember(Name="SpaceRecordsAddedLastYear")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsAddedLastYear", Verb="GET")]
        public TrimProperty<long> RecordsAddedLastYear
        {
            get => _recordsAddedLastYear = base.setPropertyValue(_recordsAddedLastYear, PropertyIds.SpaceRecordsAddedLastYear);
            set => _recordsAddedLastYear = value;
        }

        private TrimProperty<long> _recordsAddedThisYear;
        [DataMember(Name="SpaceRecordsAddedThisYear")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsAddedThisYear", Verb="GET")]
        public TrimProperty<long> RecordsAddedThisYear
        {
            get => _recordsAddedThisYear = base.setPropertyValue(_recordsAddedThisYear, PropertyIds.SpaceRecordsAddedThisYear);
            set => _recordsAddedThisYear = value;
        }

        private TrimProperty<long> _recordsAllBays;
        [DataMember(Name="SpaceRecordsAllBays")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsAllBays", Verb="GET")]
        public TrimProperty<long> RecordsAllBays
        {
            get => _recordsAllBays = base.setPropertyValue(_recordsAllBays, PropertyIds.SpaceRecordsAllBays);
            set => _recordsAllBays = value;
        }

        private TrimProperty<long> _recordsAtHome;
        [DataMember(Name="SpaceRecordsAtHome")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsAtHome", Verb="GET")]
        public TrimProperty<long> RecordsAtHome
        {
            get => _recordsAtHome = base.setPropertyValue(_recordsAtHome, PropertyIds.SpaceRecordsAtHome);
            set => _recordsAtHome = value;
        }

        /// <summary>
        /// RecordsInHoldingBay is independent of HasHoldingBay. A false HasHoldingBay does not
        /// force this count to zero here.
        /// </summary>
        private TrimProperty<long> _recordsInHoldingBay;
        [DataMember(Name="SpaceRecordsInHoldingBay")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsInHoldingBay", Verb="GET")]
        public TrimProperty<long> RecordsInHoldingBay
        {
            get => _recordsInHoldingBay = base.setPropertyValue(_recordsInHoldingBay, PropertyIds.SpaceRecordsInHoldingBay);
            set => _recordsInHoldingBay = value;
        }

        private TrimProperty<long> _recordsLoanAllBays;
        [DataMember(Name="SpaceRecordsLoanAllBays")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsLoanAllBays", Verb="GET")]
        public TrimProperty<long> RecordsLoanAllBays
        {
            get => _recordsLoanAllBays = base.setPropertyValue(_recordsLoanAllBays, PropertyIds.SpaceRecordsLoanAllBays);
            set => _recordsLoanAllBays = value;
        }

        private TrimProperty<long> _recordsOut;
        [DataMember(Name="SpaceRecordsOut")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsOut", Verb="GET")]
        public TrimProperty<long> RecordsOut
        {
            get => _recordsOut = base.setPropertyValue(_recordsOut, PropertyIds.SpaceRecordsOut);
            set => _recordsOut = value;
        }

        private TrimProperty<long> _recordsOutOfBay;
        [DataMember(Name="SpaceRecordsOutOfBay")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceRecordsOutOfBay", Verb="GET")]
        public TrimProperty<long> RecordsOutOfBay
        {
            get => _recordsOutOfBay = base.setPropertyValue(_recordsOutOfBay, PropertyIds.SpaceRecordsOutOfBay);
            set => _recordsOutOfBay = value;
        }

        /// <summary>
        /// UsageDetails follows the same read-writes-field pattern as AdvancedUsageDetails, under
        /// its own key SpaceUsageDetails.
        /// </summary>
        private TrimStringProperty _usageDetails;
        [DataMember(Name="SpaceUsageDetails")]
        [ApiMember(DataType="string", IsRequired=false, Name="SpaceUsageDetails", Verb="GET")]
        public TrimStringProperty UsageDetails
        {
            get => _usageDetails = base.setPropertyValue(_usageDetails, PropertyIds.SpaceUsageDetails);
            set => _usageDetails = value;
        }

        /// <summary>
        /// Used is the last of the capacity trio. As with Available, no code here recomputes it
        /// when Capacity changes.
        /// </summary>
        private TrimProperty<long> _used;
        [DataMember(Name="SpaceUsed")]
        [ApiMember(DataType="integer", IsRequired=false, Name="SpaceUsed", Verb="GET")]
        public TrimProperty<long> Used
        {
            get => _used = base.setPropertyValue(_used, PropertyIds.SpaceUsed);
            set => _used = value;
        }

        /// <summary>
        /// Within is the only member typed as SpaceRef, so it holds a reference to another space
        /// rather than a nested Space object. Reading it replaces _within like every other wrapped
        /// member.
        /// </summary>
        private SpaceRef _within;
        [DataMember(Name="SpaceWithin")]
        [ApiMember(DataType="object", IsRequired=false, Name="SpaceWithin", Verb="GET")]
        public SpaceRef Within
        {
            get => _within = base.setPropertyValue(_within, PropertyIds.SpaceWithin);
            set => _within = value;
        }
    }
}
