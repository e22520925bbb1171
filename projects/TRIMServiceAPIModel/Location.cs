/*
 * Defines the Location request and data object for a ServiceStack web service: a client POSTs it
 * to /Location and gets a LocationsResponse back. Nearly every data property follows one pattern.
 * A private backing field holds the value, the setter stores whatever it is given, and the getter
 * passes the current field and a property key to the inherited setPropertyValue, writes the result
 * back into the field and returns it. The keys are string literals for the first group of
 * properties and PropertyIds members from ActualBarcode onward. A block of plain action properties
 * such as DeleteLocation or AddRelationship lets the same POST body carry operations alongside
 * field values. DataMember names fix the wire names, most of them prefixed with "Location".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ServiceStack;



namespace IXVEVO.GARROLOR.ServiceModel
{
	  /// <summary>
	  /// Registers the class as the body of POST /Location, and IReturn&lt;LocationsResponse&gt;
	  /// types ServiceStack clients that send it to expect a LocationsResponse in return. The Api
	  /// description feeds the service's metadata; DataContract makes the serializer use the
	  /// DataMember names below instead of the C# property names.
	  /// </summary>
	  [Route("/Location", "POST")]
	  [Api("Update a Location object.", BodyParameter = 0)]
	  [DataContract]
  	public class Location : TrimMainObject, IReturn<LocationsResponse>, INewCopy, ITrimNotes, ITrimAccessControl
  	{
        /// <summary>
        /// Backing fields, one for each data property below. Each is assigned only by its own
        /// property's setter or by its getter storing the result of setPropertyValue. Code that
        /// reads a field directly therefore sees the last stored value and skips whatever that call
        /// would return.
        /// </summary>
        private SearchDefaultsDictionary _searchDefaults;
        private TrimSecurityProfile _securityProfile;
        private PermissionsDictionary _permissions;
        private List<LocationAddress> _childAddresses;
        private List<LocationEAddress> _childEAddresses;
        private TrimAccessControlList _accessControlList;
        /// <summary>
        /// The only array-typed backing field; it holds plain strings rather than a Trim wrapper,
        /// and its getter passes the whole array to setPropertyValue just like the wrapper-typed
        /// fields.
        /// </summary>
        private string[] _allowedAccessControls;
        private TrimStringProperty _accessControl;
        private TrimDateTime _activeFrom;
        private TrimDateTime _activeTo;
        private TrimStringProperty _activeDescription;
        private TrimProperty<bool> _isActive;
        private TrimStringProperty _actualBarcode;
        private TrimStringProperty _additionalLogin;
        private LocationRef _administrator;
        private TrimStringProperty _afterHoursPhoneNumber;
        private TrimStringProperty _allAdministrators;
        private TrimStringProperty _allMembers;
        private TrimStringProperty _allMemberships;
        private TrimStringProperty _allMembershipsRecursive;
        private TrimProperty<UserTypes> _basedOnUserType;
        private TrimProperty<bool> _canDeliverDirect;
        private TrimProperty<bool> _canLogin;
        private TrimProperty<bool> _canViewAllDetails;
        private LocationRef _committee;
        private TrimProperty<int> _cutoffTime;
        private TrimDateTime _dateAccessModified;
        private TrimDateTime _dateOfBirth;
        private JurisdictionRef _defaultJurisdiction;
        private TrimProperty<bool> _deliverContainersOnly;
        private LocationRef _deliveryLocation;
        private TrimStringProperty _emailAddress;
        private TrimStringProperty _faxNumber;
        private TrimStringProperty _firstInitial;
        private TrimStringProperty _foreignBarcode;
        private TrimStringProperty _formalPreamble;
        private TrimStringProperty _formattedAddress;
        private TrimStringProperty _formattedName;
        private TrimStringProperty _fullFormattedName;
        private TrimProperty<Gender> _genderValue;
        private TrimStringProperty _givenNames;
        private TrimStringProperty _gpsLocation;
        private TrimProperty<bool> _hasAValidLogin;
        private TrimStringProperty _holdingOrganizationName;
        private TrimStringProperty _homeDataset;
        private TrimStringProperty _honorific;
        private TrimStringProperty _idNumber;
        private TrimStringProperty _informalPreamble;
        private TrimStringProperty _initials;
        private TrimStringProperty _internetMailAddress;
        private TrimProperty<bool> _isVisitor;
        private TrimProperty<bool> _isWithin;
        private TrimStringProperty _jobDescription;
        private TrimProperty<bool> _keepAddressHistory;
        private TrimDateTime _latestLogin;
        private TrimStringProperty _ldapSynchDN;
        private TrimProperty<bool> _ldapSynchEnabled;
        private TrimDateTime _ldapSynchLastUpdated;
        private TrimStringProperty _loginDetails;
        private TrimDateTime _loginExpires;
        private TrimStringProperty _logsInAs;
        private TrimStringProperty _longHonorific;
        private TrimStringProperty _mobileNumber;
        private TrimStringProperty _nickName;
        private TrimStringProperty _notes;
        private TrimStringProperty _oldPostalAddresses;
        private TrimStringProperty _oldPostalAddressesISO;
        private TrimStringProperty _oldStreetAddresses;
        private TrimStringProperty _oldStreetAddressesISO;
        private TrimProperty<bool> _permissionsCustomized;
        private TrimStringProperty _phoneNumber;
        private LocationRef _position;
        private TrimStringProperty _postalAddress;
        private TrimStringProperty _postNominal;
        private LocationRef _projectTeam;
        private RecordRef _providerContainer;
        private RecordTypeRef _providerLogRecordType;
        private TrimProperty<long> _requestResponseHigh;
        private TrimProperty<long> _requestResponseLow;
        private TrimProperty<long> _requestResponseMedium;
        private TrimProperty<bool> _requestsNeedApproval;
        private TrimDateTime _reviewDate;
        private TrimStringProperty _salutation;
        private TrimStringProperty _securityKeys;
        private TrimStringProperty _securityString;
        private TrimStringProperty _sortName;
        private TrimStringProperty _streetAddress;
        private LocationRef _supervisor;
        private TrimStringProperty _surname;
        private TrimStringProperty _surnameNoPrefix;
        private TrimStringProperty _surnamePrefix;
        private TrimProperty<LocationType> _typeOfLocation;
        private LocationRef _unit;
        private LocationRef _useAddressOf;
        private TrimProperty<bool> _usedForStatistics;
        private LocationRef _useProfileOf;
        private TrimProperty<UserLicenseTypes> _userLicenseType;
        private TrimProperty<UserTypes> _userType;
        private TrimStringProperty _viewPaneId;
        private TrimStringProperty _webPage;
        private LocationRef _workgroup;

        /// <summary>
        /// Search defaults that are specific to this Location.
        /// </summary>

        [DataMember(Name="SearchDefaults" )]
        public SearchDefaultsDictionary SearchDefaults
        {
            // Every read calls setPropertyValue with the current field and the literal key
            // "SearchDefaults", then keeps the result, so two reads in a row both go through that
            // call and the second one receives what the first one stored.
            get 
            {
                _searchDefaults = setPropertyValue(_searchDefaults, "SearchDefaults");
                return _searchDefaults;
            }
            // Stores the value as given, with no call to setPropertyValue, so a dictionary
            // assigned here is exactly what the next getter read passes in as the current value.
            set { _searchDefaults = value; }
           }
	
		#region Actions
	
        /// <summary>
        /// Allows for the setting of a user label.
        /// </summary>
        [DataMember]
        [ApiMember(Name="SetUserLabel", Description="Allows for the setting of a user label.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public SetUserLabel SetUserLabel{ get; set; }
        
        /// <summary>
        /// Allows for the removal of an object from a user label.
        /// </summary>
        [DataMember]
        [ApiMember(Name="RemoveUserLabel", Description="Allows for the removal of an object from a user label.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public RemoveUserLabel RemoveUserLabel{ get; set; }
        
        /// <summary>
        /// Like every action property in this region, it is a plain auto-property with no backing
        /// field and no setPropertyValue call, so it stays null unless the POST body names it. The
        /// wire name is "SetActiveDateRange", because DataMember gives no Name and the C# name is
        /// used. Its ApiMember lists it as a POST-only object member.
        /// </summary>
        [DataMember]
        [ApiMember(Name="SetActiveDateRange", Description="", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public SetActiveDateRange SetActiveDateRange{ get; set; }
        
        /// <summary>
        /// When search for favorites they wil be returned in this order unless another sort is used.
        /// </summary>
        [DataMember]
        [ApiMember(Name="ChangePositionWithinFavorites", Description="When search for favorites they wil be returned in this order unless another sort is used.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites{ get; set; }
        
        /// <summary>
        /// When search by UserLabel they wil be returned in this order unless another sort is used.
        /// </summary>
        [DataMember]
        [ApiMember(Name="ChangePositionWithinUserLabel", Description="When search by UserLabel they wil be returned in this order unless another sort is used.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel{ get; set; }
        
        /// <summary>
        /// Delete a Location.
        /// </summary>
        [DataMember]
        [ApiMember(Name="DeleteLocation", Description="Delete a Location.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public DeleteLocation DeleteLocation{ get; set; }
        
        /// <summary>
        /// De-activate removes login permissions for a location, removes any outstanding record requests, removes them from access controls and removes their login user name. This function will automatically commit any changes.
        /// </summary>
        [DataMember]
        [ApiMember(Name="Deactivate", Description="De-activate removes login permissions for a location, removes any outstanding record requests, removes them from access controls and removes their login user name. This function will automatically commit any changes.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public Deactivate Deactivate{ get; set; }
        
        /// <summary>
        /// Remove all relationships.
        /// </summary>
        [DataMember]
        [ApiMember(Name="RemoveAllRelationships", Description="Remove all relationships.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public RemoveAllRelationships RemoveAllRelationships{ get; set; }
        
        /// <summary>
        /// Remove a relationship.
        /// </summary>
        [DataMember]
        [ApiMember(Name="RemoveRelationship", Description="Remove a relationship.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public RemoveRelationship RemoveRelationship{ get; set; }
        
        /// <summary>
        /// Remove a relationship.
        /// </summary>
        [DataMember]
        [ApiMember(Name="RemoveRelationshipByType", Description="Remove a relationship.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public RemoveRelationshipByType RemoveRelationshipByType{ get; set; }
        
        /// <summary>
        /// Add a relationship.
        /// </summary>
        [DataMember]
        [ApiMember(Name="AddRelationship", Description="Add a relationship.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public AddRelationship AddRelationship{ get; set; }
        
        /// <summary>
        /// Set the permission.
        /// </summary>
        [DataMember]
        [ApiMember(Name="SetPermission", Description="Set the permission.", DataType="object", IsRequired=false, Verb="POST")]
                [MainActionRoute]
				[MainObjectActionProperty]
        public SetPermission SetPermission{ get; set; }
        

		#endregion
    /// <summary>
    /// The security profile of the Location (not the current user).
    /// </summary>

    [DataMember(Name="SecurityProfile" )]
    public  TrimSecurityProfile SecurityProfile
        {
            get 
            {
                // Keyed by the literal "SecurityProfile", which is also its wire name; like
                // SearchDefaults and Permissions, it has no Location prefix on the wire and no
                // ApiMember attribute.
                _securityProfile = setPropertyValue(_securityProfile, "SecurityProfile");
                return _securityProfile;
            }
            set { _securityProfile = value; }
           }
        

    /// <summary>
    /// The Permissions that this user has on this Object.
    /// </summary>

    [DataMember(Name="Permissions" )]
    public PermissionsDictionary Permissions
        {
            get 
            {
                // Keyed by the literal "Permissions"; the returned dictionary overwrites
                // _permissions on every read, so whatever the setter stored last is the input to
                // setPropertyValue on the next read.
                _permissions = setPropertyValue(_permissions, "Permissions");
                return _permissions;
            }
            set { _permissions = value; }
           }
        
    /// <summary>
    /// Overrides the base hook so that every instance reports BaseObjectTypes.Location, whatever
    /// its property values are; the result is fixed and does not depend on instance state.
    /// </summary>
    protected override BaseObjectTypes getTrimType()
    {
        return BaseObjectTypes.Location;
    }
    /// <summary>
    /// Leave as Default unless creating a New Copy.
    /// </summary>
    [DataMember(Name="LocationNewType")]
    [ApiAllowableValues("LocationNewType", "Default", "Copy")]
    [ApiMember(Name="LocationNewType", Description="Leave as Default unless creating a New Copy.", DataType="string", IsRequired=false, Verb="POST")]
    public NewType? NewType
    {
        // Nullable, so a body that omits "LocationNewType" leaves it null rather than defaulting
        // to the enum's first member. ApiAllowableValues publishes "Default" and "Copy" as the
        // accepted strings. No backing field or setPropertyValue call is involved.
        get; set;
    }
        

    /// <summary>
    /// The wire name "ChildAddresses" matches the C# name. There is no ApiMember attribute, so the
    /// metadata gives it no described type or verb; the same holds for every property from here
    /// down to IsActive.
    /// </summary>
    [DataMember(Name="ChildAddresses" )]
    public List<LocationAddress> ChildAddresses
        {
            get 
            {
                _childAddresses = setPropertyValue(_childAddresses, "ChildAddresses");
                return _childAddresses;
            }
            set { _childAddresses = value; }
           }
        

    /// <summary>
    /// Same pattern as ChildAddresses, but with LocationEAddress items and the string key
    /// "ChildEAddresses"; the two lists use separate fields and are read independently.
    /// </summary>
    [DataMember(Name="ChildEAddresses" )]
    public List<LocationEAddress> ChildEAddresses
        {
            get 
            {
                _childEAddresses = setPropertyValue(_childEAddresses, "ChildEAddresses");
                return _childEAddresses;
            }
            set { _childEAddresses = value; }
           }
        

    /// <summary>
    /// Read through the literal key "AccessControlList" and serialized under that same name;
    /// AccessControl and AllowedAccessControls below keep their own fields and keys.
    /// </summary>
    [DataMember(Name="AccessControlList" )]
    public TrimAccessControlList AccessControlList
        {
            get 
            {
                _accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set { _accessControlList = value; }
           }
        

    /// <summary>
    /// Plain string array serialized as "AllowedAccessControls"; a null stored by the setter is
    /// passed as-is to setPropertyValue on the next read.
    /// </summary>
    [DataMember(Name="AllowedAccessControls" )]
    public string[] AllowedAccessControls
        {
            get 
            {
                _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set { _allowedAccessControls = value; }
           }
        

    /// <summary>
    /// The wire name is "LocationAccessControl", while the C# name and the key passed to
    /// setPropertyValue are both "AccessControl". A JSON body must use the prefixed form, for
    /// example {"LocationAccessControl": ...}; a body sending "AccessControl" does not bind to this
    /// property.
    /// </summary>
    [DataMember(Name="LocationAccessControl" )]
    public TrimStringProperty AccessControl
        {
            get 
            {
                _accessControl = setPropertyValue(_accessControl, "AccessControl");
                return _accessControl;
            }
            set { _accessControl = value; }
           }
        

    /// <summary>
    /// Serialized as "LocationActiveFrom" and read through the string key "ActiveFrom". ActiveFrom
    /// and ActiveTo are separate TrimDateTime fields, and nothing in this class compares one with
    /// the other.
    /// </summary>
    [DataMember(Name="LocationActiveFrom" )]
    public TrimDateTime ActiveFrom
        {
            get 
            {
                _activeFrom = setPropertyValue(_activeFrom, "ActiveFrom");
                return _activeFrom;
            }
            set { _activeFrom = value; }
           }
        

    /// <summary>
    /// Mirrors ActiveFrom, with wire name "LocationActiveTo" and key "ActiveTo".
    /// </summary>
    [DataMember(Name="LocationActiveTo" )]
    public TrimDateTime ActiveTo
        {
            get 
            {
                _activeTo = setPropertyValue(_activeTo, "ActiveTo");
                return _activeTo;
            }
            set { _activeTo = value; }
           }
        

    /// <summary>
    /// A string property whose wire name gains the Location prefix while its key stays the
    /// unprefixed literal "ActiveDescription".
    /// </summary>
    [DataMember(Name="LocationActiveDescription" )]
    public TrimStringProperty ActiveDescription
        {
            get 
            {
                _activeDescription = setPropertyValue(_activeDescription, "ActiveDescription");
                return _activeDescription;
            }
            set { _activeDescription = value; }
           }
        

    /// <summary>
    /// The last of the string-keyed getters. From ActualBarcode onward the getters pass PropertyIds
    /// members instead of literals, so renaming a C# property there leaves its key unchanged;
    /// renaming one of the properties above does not change its literal key either, since those
    /// keys are hard-coded rather than derived from the name.
    /// </summary>
    [DataMember(Name="LocationIsActive" )]
    public TrimProperty<bool> IsActive
        {
            get 
            {
                _isActive = setPropertyValue(_isActive, "IsActive");
                return _isActive;
            }
            set { _isActive = value; }
           }
        

    /// <summary>
    /// The first property documented through ApiMember. Verb="GET" lists it in the metadata for GET
    /// only, while members with no Verb, such as AdditionalLogin, are tied to no single verb. The
    /// getter still writes the setPropertyValue result for PropertyIds.LocationActualBarcode back
    /// into the field.
    /// </summary>
    [DataMember(Name="LocationActualBarcode")]
    [ApiMember(Name="LocationActualBarcode", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty ActualBarcode
    {
        get { _actualBarcode = setPropertyValue(_actualBarcode, PropertyIds.LocationActualBarcode);
            return _actualBarcode; }
        set { _actualBarcode = value; }
       }
        
    /// <summary>
    /// No Verb is set in its ApiMember, so the metadata does not restrict it to GET; the key is
    /// PropertyIds.LocationAdditionalLogin, not a string.
    /// </summary>
    [DataMember(Name="LocationAdditionalLogin")]
    [ApiMember(Name="LocationAdditionalLogin", DataType="string", IsRequired=false)]
    public TrimStringProperty AdditionalLogin
    {
        get { _additionalLogin = setPropertyValue(_additionalLogin, PropertyIds.LocationAdditionalLogin);
            return _additionalLogin; }
        set { _additionalLogin = value; }
       }
        
    /// <summary>
    /// A LocationRef documented with DataType "object" and Verb GET. Whatever setPropertyValue
    /// returns, including null, replaces _administrator before it is returned.
    /// </summary>
    [DataMember(Name="LocationAdministrator")]
    [ApiMember(Name="LocationAdministrator", DataType="object", IsRequired=false, Verb="GET")]
    public LocationRef Administrator
    {
        get { _administrator = setPropertyValue(_administrator, PropertyIds.LocationAdministrator);
            return _administrator; }
        set { _administrator = value; }
       }
        
    /// <summary>
    /// String value with no verb restriction in the metadata; it binds from and serializes to
    /// "LocationAfterHoursPhoneNumber".
    /// </summary>
    [DataMember(Name="LocationAfterHoursPhoneNumber")]
    [ApiMember(Name="LocationAfterHoursPhoneNumber", DataType="string", IsRequired=false)]
    public TrimStringProperty AfterHoursPhoneNumber
    {
        get { _afterHoursPhoneNumber = setPropertyValue(_afterHoursPhoneNumber, PropertyIds.LocationAfterHoursPhoneNumber);
            return _afterHoursPhoneNumber; }
        set { _afterHoursPhoneNumber = value; }
       }
        
    /// <summary>
    /// The first of four GET-documented string properties in a row, AllAdministrators through
    /// AllMembershipsRecursive, each keyed by its own PropertyIds member and stored in its own
    /// field.
    /// </summary>
    [DataMember(Name="LocationAllAdministrators")]
    [ApiMember(Name="LocationAllAdministrators", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty AllAdministrators
    {
        get { _allAdministrators = setPropertyValue(_allAdministrators, PropertyIds.LocationAllAdministrators);
            return _allAdministrators; }
        set { _allAdministrators = value; }
       }
        
    [DataMember(Name="LocationAllMembers")]
    [ApiMember(Name="LocationAllMembers", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty AllMembers
    {
        get { _allMembers = setPropertyValue(_allMembers, PropertyIds.LocationAllMembers);
            return _allMembers; }
        set { _allMembers = value; }
       }
        
    [DataMember(Name="LocationAllMemberships")]
    [ApiMember(Name="LocationAllMemberships", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty AllMemberships
    {
        get { _allMemberships = setPropertyValue(_allMemberships, PropertyIds.LocationAllMemberships);
            return _allMemberships; }
        set { _allMemberships = value; }
       }
        
    /// <summary>
    /// Kept in a field separate from AllMemberships and keyed by its own PropertyIds member, so the
    /// two values are read and set independently of each other.
    /// </summary>
    [DataMember(Name="LocationAllMembershipsRecursive")]
    [ApiMember(Name="LocationAllMembershipsRecursive", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty AllMembershipsRecursive
    {
        get { _allMembershipsRecursive = setPropertyValue(_allMembershipsRecursive, PropertyIds.LocationAllMembershipsRecursive);
            return _allMembershipsRecursive; }
        set { _allMembershipsRecursive = value; }
       }
        
    /// <summary>
    /// ApiAllowableValues publishes the UserTypes enum names as the accepted strings, and DataType
    /// "string" documents the enum as text, while the value itself is held in a
    /// TrimProperty&lt;UserTypes&gt;. UserType further down uses the same enum but has its own
    /// field and key.
    /// </summary>
    [DataMember(Name="LocationBasedOnUserType")]
    [ApiAllowableValues("LocationBasedOnUserType", typeof(UserTypes))]
    [ApiMember(Name="LocationBasedOnUserType", DataType="string", IsRequired=false, Verb="GET")]
    public TrimProperty<UserTypes> BasedOnUserType
    {
        get { _basedOnUserType = setPropertyValue(_basedOnUserType, PropertyIds.LocationBasedOnUserType);
            return _basedOnUserType; }
        set { _basedOnUserType = value; }
       }
        
    /// <summary>
    /// Booleans are wrapped in TrimProperty&lt;bool&gt; and documented with DataType "boolean".
    /// CanDeliverDirect, CanLogin and DeliverContainersOnly carry no verb, while CanViewAllDetails
    /// is GET-only.
    /// </summary>
    [DataMember(Name="LocationCanDeliverDirect")]
    [ApiMember(Name="LocationCanDeliverDirect", DataType="boolean", IsRequired=false)]
    public TrimProperty<bool> CanDeliverDirect
    {
        get { _canDeliverDirect = setPropertyValue(_canDeliverDirect, PropertyIds.LocationCanDeliverDirect);
            return _canDeliverDirect; }
        set { _canDeliverDirect = value; }
       }
        
    /// <summary>
    /// Serialized as "LocationCanLogin"; a body that sends plain "CanLogin" does not bind here,
    /// because the DataMember name overrides the C# name.
    /// </summary>
    [DataMember(Name="LocationCanLogin")]
    [ApiMember(Name="LocationCanLogin", DataType="boolean", IsRequired=false)]
    public TrimProperty<bool> CanLogin
    {
        get { _canLogin = setPropertyValue(_canLogin, PropertyIds.LocationCanLogin);
            return _canLogin; }
        set { _canLogin = value; }
       }
        
    [DataMember(Name="LocationCanViewAllDetails")]
    [ApiMember(Name="LocationCanViewAllDetails", DataType="boolean", IsRequired=false, Verb="GET")]
    public TrimProperty<bool> CanViewAllDetails
    {
        get { _canViewAllDetails = setPropertyValue(_canViewAllDetails, PropertyIds.LocationCanViewAllDetails);
            return _canViewAllDetails; }
        set { _canViewAllDetails = value; }
       }
        
    /// <summary>
    /// Committee, DeliveryLocation, Position, ProjectTeam, Supervisor and Workgroup are LocationRef
    /// values documented for GET, as is Administrator; Unit, UseAddressOf and UseProfileOf carry no
    /// verb.
    /// </summary>
    [DataMember(Name="LocationCommittee")]
    [ApiMember(Name="LocationCommittee", DataType="object", IsRequired=false, Verb="GET")]
    public LocationRef Committee
    {
        get { _committee = setPropertyValue(_committee, PropertyIds.LocationCommittee);
            return _committee; }
        set { _committee = value; }
       }
        
    /// <summary>
    /// The only TrimProperty&lt;int&gt; in the class, documented as "integer"; the three
    /// RequestResponse properties use TrimProperty&lt;long&gt; under the same documented type.
    /// </summary>
    [DataMember(Name="LocationCutoffTime")]
    [ApiMember(Name="LocationCutoffTime", DataType="integer", IsRequired=false)]
    public TrimProperty<int> CutoffTime
    {
        get { _cutoffTime = setPropertyValue(_cutoffTime, PropertyIds.LocationCutoffTime);
            return _cutoffTime; }
        set { _cutoffTime = value; }
       }
        
    /// <summary>
    /// TrimDateTime values are documented with DataType "object" rather than as strings; this one
    /// is listed for GET only.
    /// </summary>
    [DataMember(Name="LocationDateAccessModified")]
    [ApiMember(Name="LocationDateAccessModified", DataType="object", IsRequired=false, Verb="GET")]
    public TrimDateTime DateAccessModified
    {
        get { _dateAccessModified = setPropertyValue(_dateAccessModified, PropertyIds.LocationDateAccessModified);
            return _dateAccessModified; }
        set { _dateAccessModified = value; }
       }
        
    /// <summary>
    /// Same TrimDateTime pattern as DateAccessModified but with no verb, keyed by
    /// PropertyIds.LocationDateOfBirth.
    /// </summary>
    [DataMember(Name="LocationDateOfBirth")]
    [ApiMember(Name="LocationDateOfBirth", DataType="object", IsRequired=false)]
    public TrimDateTime DateOfBirth
    {
        get { _dateOfBirth = setPropertyValue(_dateOfBirth, PropertyIds.LocationDateOfBirth);
            return _dateOfBirth; }
        set { _dateOfBirth = value; }
       }
        
    /// <summary>
    /// The only JurisdictionRef property in the class, documented as an object with no verb
    /// restriction.
    /// </summary>
    [DataMember(Name="LocationDefaultJurisdiction")]
    [ApiMember(Name="LocationDefaultJurisdiction", DataType="object", IsRequired=false)]
    public JurisdictionRef DefaultJurisdiction
    {
        get { _defaultJurisdiction = setPropertyValue(_defaultJurisdiction, PropertyIds.LocationDefaultJurisdiction);
            return _defaultJurisdiction; }
        set { _defaultJurisdiction = value; }
       }
        
    /// <summary>
    /// Boolean with no verb; it shares no field or key with CanDeliverDirect, so each is set on its
    /// own.
    /// </summary>
    [DataMember(Name="LocationDeliverContainersOnly")]
    [ApiMember(Name="LocationDeliverContainersOnly", DataType="boolean", IsRequired=false)]
    public TrimProperty<bool> DeliverContainersOnly
    {
        get { _deliverContainersOnly = setPropertyValue(_deliverContainersOnly, PropertyIds.LocationDeliverContainersOnly);
            return _deliverContainersOnly; }
        set { _deliverContainersOnly = value; }
       }
        
    [DataMember(Name="LocationDeliveryLocation")]
    [ApiMember(Name="LocationDeliveryLocation", DataType="object", IsRequired=false, Verb="GET")]
    public LocationRef DeliveryLocation
    {
        get { _deliveryLocation = setPropertyValue(_deliveryLocation, PropertyIds.LocationDeliveryLocation);
            return _deliveryLocation; }
        set { _deliveryLocation = value; }
       }
        
    /// <summary>
    /// Serialized as "LocationEmailAddress". InternetMailAddress further down is a separate field
    /// and key, so setting one changes nothing about the other within this class.
    /// </summary>
    [DataMember(Name="LocationEmailAddress")]
    [ApiMember(Name="LocationEmailAddress", DataType="string", IsRequired=false)]
    public TrimStringProperty EmailAddress
    {
        get { _emailAddress = setPropertyValue(_emailAddress, PropertyIds.LocationEmailAddress);
            return _emailAddress; }
        set { _emailAddress = value; }
       }
        
    /// <summary>
    /// Plain string property with no verb, keyed by PropertyIds.LocationFaxNumber.
    /// </summary>
    [DataMember(Name="LocationFaxNumber")]
    [ApiMember(Name="LocationFaxNumber", DataType="string", IsRequired=false)]
    public TrimStringProperty FaxNumber
    {
        get { _faxNumber = setPropertyValue(_faxNumber, PropertyIds.LocationFaxNumber);
            return _faxNumber; }
        set { _faxNumber = value; }
       }
        
    /// <summary>
    /// FirstInitial is GET-documented and kept apart from Initials, which has no verb; each has its
    /// own field and PropertyIds key.
    /// </summary>
    [DataMember(Name="LocationFirstInitial")]
    [ApiMember(Name="LocationFirstInitial", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty FirstInitial
    {
        get { _firstInitial = setPropertyValue(_firstInitial, PropertyIds.LocationFirstInitial);
            return _firstInitial; }
        set { _firstInitial = value; }
       }
        
    /// <summary>
    /// ForeignBarcode and ActualBarcode are independent fields with separate keys, and only
    /// ActualBarcode is documented as GET-only.
    /// </summary>
    [DataMember(Name="LocationForeignBarcode")]
    [ApiMember(Name="LocationForeignBarcode", DataType="string", IsRequired=false)]
    public TrimStringProperty ForeignBarcode
    {
        get { _foreignBarcode = setPropertyValue(_foreignBarcode, PropertyIds.LocationForeignBarcode);
            return _foreignBarcode; }
        set { _foreignBarcode = value; }
       }
        
    /// <summary>
    /// FormalPreamble and InformalPreamble are both GET-documented strings with separate fields and
    /// keys.
    /// </summary>
    [DataMember(Name="LocationFormalPreamble")]
    [ApiMember(Name="LocationFormalPreamble", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty FormalPreamble
    {
        get { _formalPreamble = setPropertyValue(_formalPreamble, PropertyIds.LocationFormalPreamble);
            return _formalPreamble; }
        set { _formalPreamble = value; }
       }
        
    /// <summary>
    /// FormattedAddress, FormattedName and FullFormattedName are GET-documented strings; each
    /// getter still writes the setPropertyValue result into its own field.
    /// </summary>
    [DataMember(Name="LocationFormattedAddress")]
    [ApiMember(Name="LocationFormattedAddress", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty FormattedAddress
    {
        get { _formattedAddress = setPropertyValue(_formattedAddress, PropertyIds.LocationFormattedAddress);
            return _formattedAddress; }
        set { _formattedAddress = value; }
       }
        
    [DataMember(Name="LocationFormattedName")]
    [ApiMember(Name="LocationFormattedName", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty FormattedName
    {
        get { _formattedName = setPropertyValue(_formattedName, PropertyIds.LocationFormattedName);
            return _formattedName; }
        set { _formattedName = value; }
       }
        
    [DataMember(Name="LocationFullFormattedName")]
    [ApiMember(Name="LocationFullFormattedName", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty FullFormattedName
    {
        get { _fullFormattedName = setPropertyValue(_fullFormattedName, PropertyIds.LocationFullFormattedName);
            return _fullFormattedName; }
        set { _fullFormattedName = value; }
       }
        
    /// <summary>
    /// ApiAllowableValues publishes the Gender enum names as the accepted strings for this
    /// TrimProperty&lt;Gender&gt;, documented as DataType "string" with no verb.
    /// </summary>
    [DataMember(Name="LocationGenderValue")]
    [ApiAllowableValues("LocationGenderValue", typeof(Gender))]
    [ApiMember(Name="LocationGenderValue", DataType="string", IsRequired=false)]
    public TrimProperty<Gender> GenderValue
    {
        get { _genderValue = setPropertyValue(_genderValue, PropertyIds.LocationGenderValue);
            return _genderValue; }
        set { _genderValue = value; }
       }
        
    /// <summary>
    /// GivenNames, Surname, SurnamePrefix and SurnameNoPrefix each have their own field and key,
    /// and nothing in this class combines or splits them.
    /// </summary>
    [DataMember(Name="LocationGivenNames")]
    [ApiMember(Name="LocationGivenNames", DataType="string", IsRequired=false)]
    public TrimStringProperty GivenNames
    {
        get { _givenNames = setPropertyValue(_givenNames, PropertyIds.LocationGivenNames);
            return _givenNames; }
        set { _givenNames = value; }
       }
        
    /// <summary>
    /// Held as a plain TrimStringProperty, and no parsing of its content happens in this class.
    /// </summary>
    [DataMember(Name="LocationGpsLocation")]
    [ApiMember(Name="LocationGpsLocation", DataType="string", IsRequired=false)]
    public TrimStringProperty GpsLocation
    {
        get { _gpsLocation = setPropertyValue(_gpsLocation, PropertyIds.LocationGpsLocation);
            return _gpsLocation; }
        set { _gpsLocation = value; }
       }
        
    /// <summary>
    /// GET-documented boolean, stored separately from CanLogin under its own key.
    /// </summary>
    [DataMember(Name="LocationHasAValidLogin")]
    [ApiMember(Name="LocationHasAValidLogin", DataType="boolean", IsRequired=false, Verb="GET")]
    public TrimProperty<bool> HasAValidLogin
    {
        get { _hasAValidLogin = setPropertyValue(_hasAValidLogin, PropertyIds.LocationHasAValidLogin);
            return _hasAValidLogin; }
        set { _hasAValidLogin = value; }
       }
        
    [DataMember(Name="LocationHoldingOrganizationName")]
    [ApiMember(Name="LocationHoldingOrganizationName", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty HoldingOrganizationName
    {
        get { _holdingOrganizationName = setPropertyValue(_holdingOrganizationName, PropertyIds.LocationHoldingOrganizationName);
            return _holdingOrganizationName; }
        set { _holdingOrganizationName = value; }
       }
        
    /// <summary>
    /// String with no verb, serialized as "LocationHomeDataset".
    /// </summary>
    [DataMember(Name="LocationHomeDataset")]
    [ApiMember(Name="LocationHomeDataset", DataType="string", IsRequired=false)]
    public TrimStringProperty HomeDataset
    {
        get { _homeDataset = setPropertyValue(_homeDataset, PropertyIds.LocationHomeDataset);
            return _homeDataset; }
        set { _homeDataset = value; }
       }
        
    /// <summary>
    /// Honorific and LongHonorific are independent string properties with their own fields and
    /// keys.
    /// </summary>
    [DataMember(Name="LocationHonorific")]
    [ApiMember(Name="LocationHonorific", DataType="string", IsRequired=false)]
    public TrimStringProperty Honorific
    {
        get { _honorific = setPropertyValue(_honorific, PropertyIds.LocationHonorific);
            return _honorific; }
        set { _honorific = value; }
       }
        
    [DataMember(Name="LocationIdNumber")]
    [ApiMember(Name="LocationIdNumber", DataType="string", IsRequired=false)]
    public TrimStringProperty IdNumber
    {
        get { _idNumber = setPropertyValue(_idNumber, PropertyIds.LocationIdNumber);
            return _idNumber; }
        set { _idNumber = value; }
       }
        
    [DataMember(Name="LocationInformalPreamble")]
    [ApiMember(Name="LocationInformalPreamble", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty InformalPreamble
    {
        get { _informalPreamble = setPropertyValue(_informalPreamble, PropertyIds.LocationInformalPreamble);
            return _informalPreamble; }
        set { _informalPreamble = value; }
       }
        
    [DataMember(Name="LocationInitials")]
    [ApiMember(Name="LocationInitials", DataType="string", IsRequired=false)]
    public TrimStringProperty Initials
    {
        get { _initials = setPropertyValue(_initials, PropertyIds.LocationInitials);
            return _initials; }
        set { _initials = value; }
       }
        
    [DataMember(Name="LocationInternetMailAddress")]
    [ApiMember(Name="LocationInternetMailAddress", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty InternetMailAddress
    {
        get { _internetMailAddress = setPropertyValue(_internetMailAddress, PropertyIds.LocationInternetMailAddress);
            return _internetMailAddress; }
        set { _internetMailAddress = value; }
       }
        
    /// <summary>
    /// IsVisitor and IsWithin are booleans with no verb, serialized with the Location prefix, for
    /// example "LocationIsWithin".
    /// </summary>
    [DataMember(Name="LocationIsVisitor")]
    [ApiMember(Name="LocationIsVisitor", DataType="boolean", IsRequired=false)]
    public TrimProperty<bool> IsVisitor
    {
        get { _isVisitor = setPropertyValue(_isVisitor, PropertyIds.LocationIsVisitor);
            return _isVisitor; }
        set { _isVisitor = value; }
       }
        
    [DataMember(Name="LocationIsWithin")]
    [ApiMember(Name="LocationIsWithin", DataType="boolean", IsRequired=false)]
    public TrimProperty<bool> IsWithin
    {
        get { _isWithin = setPropertyValue(_isWithin, PropertyIds.LocationIsWithin);
            return _isWithin; }
        set { _isWithin = value; }
       }
        
    [DataMember(Name="LocationJobDescription")]
    [ApiMember(Name="LocationJobDescription", DataType="string", IsRequired=false)]
    public TrimStringProperty JobDescription
    {
        get { _jobDescription = setPropertyValue(_jobDescription, PropertyIds.LocationJobDescription);
            return _jobDescription; }
        set { _jobDescription = value; }
       }
        
    /// <summary>
    /// A boolean with no verb. The OldPostalAddresses and OldStreetAddresses strings below are
    /// separate GET-documented properties with their own keys.
    /// </summary>
    [DataMember(Name="LocationKeepAddressHistory")]
    [ApiMember(Name="LocationKeepAddressHistory", DataType="boolean", IsRequired=false)]
    public TrimProperty<bool> KeepAddressHistory
    {
        get { _keepAddressHistory = setPropertyValue(_keepAddressHistory, PropertyIds.LocationKeepAddressHistory);
            return _keepAddressHistory; }
        set { _keepAddressHistory = value; }
       }
        
    /// <summary>
    /// LatestLogin is a GET-documented TrimDateTime, while LoginExpires below has no verb.
    /// </summary>
    [DataMember(Name="LocationLatestLogin")]
    [ApiMember(Name="LocationLatestLogin", DataType="object", IsRequired=false, Verb="GET")]
    public TrimDateTime LatestLogin
    {
        get { _latestLogin = setPropertyValue(_latestLogin, PropertyIds.LocationLatestLogin);
            return _latestLogin; }
        set { _latestLogin = value; }
       }
        
    /// <summary>
    /// The three LdapSynch properties use three different wrapper types, TrimStringProperty,
    /// TrimProperty&lt;bool&gt; and TrimDateTime, each with its own key, and none is restricted to
    /// GET.
    /// </summary>
    [DataMember(Name="LocationLdapSynchDN")]
    [ApiMember(Name="LocationLdapSynchDN", DataType="string", IsRequired=false)]
    public TrimStringProperty LdapSynchDN
    {
        get { _ldapSynchDN = setPropertyValue(_ldapSynchDN, PropertyIds.LocationLdapSynchDN);
            return _ldapSynchDN; }
        set { _ldapSynchDN = value; }
       }
        
    [DataMember(Name="LocationLdapSynchEnabled")]
    [ApiMember(Name="LocationLdapSynchEnabled", DataType="boolean", IsRequired=false)]
    public TrimProperty<bool> LdapSynchEnabled
    {
        get { _ldapSynchEnabled = setPropertyValue(_ldapSynchEnabled, PropertyIds.LocationLdapSynchEnabled);
            return _ldapSynchEnabled; }
        set { _ldapSynchEnabled = value; }
       }
        
    [DataMember(Name="LocationLdapSynchLastUpdated")]
    [ApiMember(Name="LocationLdapSynchLastUpdated", DataType="object", IsRequired=false)]
    public TrimDateTime LdapSynchLastUpdated
    {
        get { _ldapSynchLastUpdated = setPropertyValue(_ldapSynchLastUpdated, PropertyIds.LocationLdapSynchLastUpdated);
            return _ldapSynchLastUpdated; }
        set { _ldapSynchLastUpdated = value; }
       }
        
    /// <summary>
    /// LoginDetails is GET-documented, while LogsInAs and AdditionalLogin are separate strings
    /// without a verb.
    /// </summary>
    [DataMember(Name="LocationLoginDetails")]
    [ApiMember(Name="LocationLoginDetails", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty LoginDetails
    {
        get { _loginDetails = setPropertyValue(_loginDetails, PropertyIds.LocationLoginDetails);
            return _loginDetails; }
        set { _loginDetails = value; }
       }
        
    [DataMember(Name="LocationLoginExpires")]
    [ApiMember(Name="LocationLoginExpires", DataType="object", IsRequired=false)]
    public TrimDateTime LoginExpires
    {
        get { _loginExpires = setPropertyValue(_loginExpires, PropertyIds.LocationLoginExpires);
            return _loginExpires; }
        set { _loginExpires = value; }
       }
        
    [DataMember(Name="LocationLogsInAs")]
    [ApiMember(Name="LocationLogsInAs", DataType="string", IsRequired=false)]
    public TrimStringProperty LogsInAs
    {
        get { _logsInAs = setPropertyValue(_logsInAs, PropertyIds.LocationLogsInAs);
            return _logsInAs; }
        set { _logsInAs = value; }
       }
        
    [DataMember(Name="LocationLongHonorific")]
    [ApiMember(Name="LocationLongHonorific", DataType="string", IsRequired=false)]
    public TrimStringProperty LongHonorific
    {
        get { _longHonorific = setPropertyValue(_longHonorific, PropertyIds.LocationLongHonorific);
            return _longHonorific; }
        set { _longHonorific = value; }
       }
        
    [DataMember(Name="LocationMobileNumber")]
    [ApiMember(Name="LocationMobileNumber", DataType="string", IsRequired=false)]
    public TrimStringProperty MobileNumber
    {
        get { _mobileNumber = setPropertyValue(_mobileNumber, PropertyIds.LocationMobileNumber);
            return _mobileNumber; }
        set { _mobileNumber = value; }
       }
        
    [DataMember(Name="LocationNickName")]
    [ApiMember(Name="LocationNickName", DataType="string", IsRequired=false)]
    public TrimStringProperty NickName
    {
        get { _nickName = setPropertyValue(_nickName, PropertyIds.LocationNickName);
            return _nickName; }
        set { _nickName = value; }
       }

    /// <summary>
    /// An auto-property with no backing field and no setPropertyValue call, so reading it never
    /// replaces its value. It serializes as "NotesUpdateType" without the Location prefix, and
    /// ApiAllowableValues publishes the NotesUpdateType enum names as its accepted strings.
    /// </summary>
    [DataMember(Name="NotesUpdateType" )]
    [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
    [ApiMember(Name="NotesUpdateType", DataType="string", IsRequired=false)]
    public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }
        
    /// <summary>
    /// Read through setPropertyValue with PropertyIds.LocationNotes and serialized as
    /// "LocationNotes". A body can carry both this and NotesUpdateType, for example
    /// {"LocationNotes": ..., "NotesUpdateType": ...}, since the two use different wire names.
    /// </summary>
    [DataMember(Name="LocationNotes")]
    [ApiMember(Name="LocationNotes", DataType="string", IsRequired=false)]
    public TrimStringProperty Notes
    {
        get { _notes = setPropertyValue(_notes, PropertyIds.LocationNotes);
            return _notes; }
        set { _notes = value; }
       }
        
    /// <summary>
    /// OldPostalAddresses, OldPostalAddressesISO, OldStreetAddresses and OldStreetAddressesISO are
    /// four GET-documented strings, each with its own field; the ISO and non-ISO values are not
    /// derived from each other here.
    /// </summary>
    [DataMember(Name="LocationOldPostalAddresses")]
    [ApiMember(Name="LocationOldPostalAddresses", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty OldPostalAddresses
    {
        get { _oldPostalAddresses = setPropertyValue(_oldPostalAddresses, PropertyIds.LocationOldPostalAddresses);
            return _oldPostalAddresses; }
        set { _oldPostalAddresses = value; }
       }
        
    [DataMember(Name="LocationOldPostalAddressesISO")]
    [ApiMember(Name="LocationOldPostalAddressesISO", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty OldPostalAddressesISO
    {
        get { _oldPostalAddressesISO = setPropertyValue(_oldPostalAddressesISO, PropertyIds.LocationOldPostalAddressesISO);
            return _oldPostalAddressesISO; }
        set { _oldPostalAddressesISO = value; }
       }
        
    [DataMember(Name="LocationOldStreetAddresses")]
    [ApiMember(Name="LocationOldStreetAddresses", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty OldStreetAddresses
    {
        get { _oldStreetAddresses = setPropertyValue(_oldStreetAddresses, PropertyIds.LocationOldStreetAddresses);
            return _oldStreetAddresses; }
        set { _oldStreetAddresses = value; }
       }
        
    [DataMember(Name="LocationOldStreetAddressesISO")]
    [ApiMember(Name="LocationOldStreetAddressesISO", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty OldStreetAddressesISO
    {
        get { _oldStreetAddressesISO = setPropertyValue(_oldStreetAddressesISO, PropertyIds.LocationOldStreetAddressesISO);
            return _oldStreetAddressesISO; }
        set { _oldStreetAddressesISO = value; }
       }
        
    /// <summary>
    /// A GET-documented boolean, separate from both the Permissions dictionary and the
    /// SetPermission action property.
    /// </summary>
    [DataMember(Name="LocationPermissionsCustomized")]
    [ApiMember(Name="LocationPermissionsCustomized", DataType="boolean", IsRequired=false, Verb="GET")]
    public TrimProperty<bool> PermissionsCustomized
    {
        get { _permissionsCustomized = setPropertyValue(_permissionsCustomized, PropertyIds.LocationPermissionsCustomized);
            return _permissionsCustomized; }
        set { _permissionsCustomized = value; }
       }
        
    /// <summary>
    /// String with no verb, keyed by PropertyIds.LocationPhoneNumber.
    /// </summary>
    [DataMember(Name="LocationPhoneNumber")]
    [ApiMember(Name="LocationPhoneNumber", DataType="string", IsRequired=false)]
    public TrimStringProperty PhoneNumber
    {
        get { _phoneNumber = setPropertyValue(_phoneNumber, PropertyIds.LocationPhoneNumber);
            return _phoneNumber; }
        set { _phoneNumber = value; }
       }
        
    [DataMember(Name="LocationPosition")]
    [ApiMember(Name="LocationPosition", DataType="object", IsRequired=false, Verb="GET")]
    public LocationRef Position
    {
        get { _position = setPropertyValue(_position, PropertyIds.LocationPosition);
            return _position; }
        set { _position = value; }
       }
        
    /// <summary>
    /// PostalAddress and StreetAddress are GET-documented strings with their own keys, separate
    /// from the ChildAddresses list.
    /// </summary>
    [DataMember(Name="LocationPostalAddress")]
    [ApiMember(Name="LocationPostalAddress", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty PostalAddress
    {
        get { _postalAddress = setPropertyValue(_postalAddress, PropertyIds.LocationPostalAddress);
            return _postalAddress; }
        set { _postalAddress = value; }
       }
        
    /// <summary>
    /// String with no verb, serialized as "LocationPostNominal".
    /// </summary>
    [DataMember(Name="LocationPostNominal")]
    [ApiMember(Name="LocationPostNominal", DataType="string", IsRequired=false)]
    public TrimStringProperty PostNominal
    {
        get { _postNominal = setPropertyValue(_postNominal, PropertyIds.LocationPostNominal);
            return _postNominal; }
        set { _postNominal = value; }
       }
        
    [DataMember(Name="LocationProjectTeam")]
    [ApiMember(Name="LocationProjectTeam", DataType="object", IsRequired=false, Verb="GET")]
    public LocationRef ProjectTeam
    {
        get { _projectTeam = setPropertyValue(_projectTeam, PropertyIds.LocationProjectTeam);
            return _projectTeam; }
        set { _projectTeam = value; }
       }
        
    /// <summary>
    /// The only RecordRef property in the class, documented as an object with no verb.
    /// </summary>
    [DataMember(Name="LocationProviderContainer")]
    [ApiMember(Name="LocationProviderContainer", DataType="object", IsRequired=false)]
    public RecordRef ProviderContainer
    {
        get { _providerContainer = setPropertyValue(_providerContainer, PropertyIds.LocationProviderContainer);
            return _providerContainer; }
        set { _providerContainer = value; }
       }
        
    /// <summary>
    /// The only RecordTypeRef property in the class, documented as an object with no verb.
    /// </summary>
    [DataMember(Name="LocationProviderLogRecordType")]
    [ApiMember(Name="LocationProviderLogRecordType", DataType="object", IsRequired=false)]
    public RecordTypeRef ProviderLogRecordType
    {
        get { _providerLogRecordType = setPropertyValue(_providerLogRecordType, PropertyIds.LocationProviderLogRecordType);
            return _providerLogRecordType; }
        set { _providerLogRecordType = value; }
       }
        
    /// <summary>
    /// RequestResponseHigh, RequestResponseLow and RequestResponseMedium are
    /// TrimProperty&lt;long&gt; values documented as "integer". Each has its own key, and this
    /// class enforces no ordering among the three.
    /// </summary>
    [DataMember(Name="LocationRequestResponseHigh")]
    [ApiMember(Name="LocationRequestResponseHigh", DataType="integer", IsRequired=false)]
    public TrimProperty<long> RequestResponseHigh
    {
        get { _requestResponseHigh = setPropertyValue(_requestResponseHigh, PropertyIds.LocationRequestResponseHigh);
            return _requestResponseHigh; }
        set { _requestResponseHigh = value; }
       }
        
    [DataMember(Name="LocationRequestResponseLow")]
    [ApiMember(Name="LocationRequestResponseLow", DataType="integer", IsRequired=false)]
    public TrimProperty<long> RequestResponseLow
    {
        get { _requestResponseLow = setPropertyValue(_requestResponseLow, PropertyIds.LocationRequestResponseLow);
            return _requestResponseLow; }
        set { _requestResponseLow = value; }
       }
        
    [DataMember(Name="LocationRequestResponseMedium")]
    [ApiMember(Name="LocationRequestResponseMedium", DataType="integer", IsRequired=false)]
    public TrimProperty<long> RequestResponseMedium
    {
        get { _requestResponseMedium = setPropertyValue(_requestResponseMedium, PropertyIds.LocationRequestResponseMedium);
            return _requestResponseMedium; }
        set { _requestResponseMedium = value; }
       }
        
    /// <summary>
    /// Boolean with no verb, keyed by PropertyIds.LocationRequestsNeedApproval.
    /// </summary>
    [DataMember(Name="LocationRequestsNeedApproval")]
    [ApiMember(Name="LocationRequestsNeedApproval", DataType="boolean", IsRequired=false)]
    public TrimProperty<bool> RequestsNeedApproval
    {
        get { _requestsNeedApproval = setPropertyValue(_requestsNeedApproval, PropertyIds.LocationRequestsNeedApproval);
            return _requestsNeedApproval; }
        set { _requestsNeedApproval = value; }
       }
        
    /// <summary>
    /// A TrimDateTime with no verb, documented as an object like the other date properties.
    /// </summary>
    [DataMember(Name="LocationReviewDate")]
    [ApiMember(Name="LocationReviewDate", DataType="object", IsRequired=false)]
    public TrimDateTime ReviewDate
    {
        get { _reviewDate = setPropertyValue(_reviewDate, PropertyIds.LocationReviewDate);
            return _reviewDate; }
        set { _reviewDate = value; }
       }
        
    [DataMember(Name="LocationSalutation")]
    [ApiMember(Name="LocationSalutation", DataType="string", IsRequired=false)]
    public TrimStringProperty Salutation
    {
        get { _salutation = setPropertyValue(_salutation, PropertyIds.LocationSalutation);
            return _salutation; }
        set { _salutation = value; }
       }
        
    /// <summary>
    /// SecurityKeys is GET-documented, while SecurityString has no verb. They use separate fields
    /// and keys, and neither is linked to SecurityProfile in this class.
    /// </summary>
    [DataMember(Name="LocationSecurityKeys")]
    [ApiMember(Name="LocationSecurityKeys", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty SecurityKeys
    {
        get { _securityKeys = setPropertyValue(_securityKeys, PropertyIds.LocationSecurityKeys);
            return _securityKeys; }
        set { _securityKeys = value; }
       }
        
    [DataMember(Name="LocationSecurityString")]
    [ApiMember(Name="LocationSecurityString", DataType="string", IsRequired=false)]
    public TrimStringProperty SecurityString
    {
        get { _securityString = setPropertyValue(_securityString, PropertyIds.LocationSecurityString);
            return _securityString; }
        set { _securityString = value; }
       }
        
    /// <summary>
    /// The only member of this class whose ApiMember sets IsRequired=true. That flag is metadata
    /// only, and nothing in this class rejects a request that omits "LocationSortName".
    /// </summary>
    [DataMember(Name="LocationSortName")]
    [ApiMember(Name="LocationSortName", DataType="string", IsRequired=true)]
    public TrimStringProperty SortName
    {
        get { _sortName = setPropertyValue(_sortName, PropertyIds.LocationSortName);
            return _sortName; }
        set { _sortName = value; }
       }
        
    [DataMember(Name="LocationStreetAddress")]
    [ApiMember(Name="LocationStreetAddress", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty StreetAddress
    {
        get { _streetAddress = setPropertyValue(_streetAddress, PropertyIds.LocationStreetAddress);
            return _streetAddress; }
        set { _streetAddress = value; }
       }
        
    [DataMember(Name="LocationSupervisor")]
    [ApiMember(Name="LocationSupervisor", DataType="object", IsRequired=false, Verb="GET")]
    public LocationRef Supervisor
    {
        get { _supervisor = setPropertyValue(_supervisor, PropertyIds.LocationSupervisor);
            return _supervisor; }
        set { _supervisor = value; }
       }
        
    [DataMember(Name="LocationSurname")]
    [ApiMember(Name="LocationSurname", DataType="string", IsRequired=false)]
    public TrimStringProperty Surname
    {
        get { _surname = setPropertyValue(_surname, PropertyIds.LocationSurname);
            return _surname; }
        set { _surname = value; }
       }
        
    [DataMember(Name="LocationSurnameNoPrefix")]
    [ApiMember(Name="LocationSurnameNoPrefix", DataType="string", IsRequired=false)]
    public TrimStringProperty SurnameNoPrefix
    {
        get { _surnameNoPrefix = setPropertyValue(_surnameNoPrefix, PropertyIds.LocationSurnameNoPrefix);
            return _surnameNoPrefix; }
        set { _surnameNoPrefix = value; }
       }
        
    [DataMember(Name="LocationSurnamePrefix")]
    [ApiMember(Name="LocationSurnamePrefix", DataType="string", IsRequired=false)]
    public TrimStringProperty SurnamePrefix
    {
        get { _surnamePrefix = setPropertyValue(_surnamePrefix, PropertyIds.LocationSurnamePrefix);
            return _surnamePrefix; }
        set { _surnamePrefix = value; }
       }
        
    /// <summary>
    /// ApiAllowableValues publishes the LocationType enum names as the accepted strings for this
    /// property, documented as DataType "string".
    /// </summary>
    [DataMember(Name="LocationTypeOfLocation")]
    [ApiAllowableValues("LocationTypeOfLocation", typeof(LocationType))]
    [ApiMember(Name="LocationTypeOfLocation", DataType="string", IsRequired=false)]
    public TrimProperty<LocationType> TypeOfLocation
    {
        get { _typeOfLocation = setPropertyValue(_typeOfLocation, PropertyIds.LocationTypeOfLocation);
            return _typeOfLocation; }
        set { _typeOfLocation = value; }
       }
        
    /// <summary>
    /// A LocationRef with no verb, unlike the GET-documented Committee or Workgroup references.
    /// </summary>
    [DataMember(Name="LocationUnit")]
    [ApiMember(Name="LocationUnit", DataType="object", IsRequired=false)]
    public LocationRef Unit
    {
        get { _unit = setPropertyValue(_unit, PropertyIds.LocationUnit);
            return _unit; }
        set { _unit = value; }
       }
        
    [DataMember(Name="LocationUseAddressOf")]
    [ApiMember(Name="LocationUseAddressOf", DataType="object", IsRequired=false)]
    public LocationRef UseAddressOf
    {
        get { _useAddressOf = setPropertyValue(_useAddressOf, PropertyIds.LocationUseAddressOf);
            return _useAddressOf; }
        set { _useAddressOf = value; }
       }
        
    /// <summary>
    /// Boolean with no verb, serialized as "LocationUsedForStatistics".
    /// </summary>
    [DataMember(Name="LocationUsedForStatistics")]
    [ApiMember(Name="LocationUsedForStatistics", DataType="boolean", IsRequired=false)]
    public TrimProperty<bool> UsedForStatistics
    {
        get { _usedForStatistics = setPropertyValue(_usedForStatistics, PropertyIds.LocationUsedForStatistics);
            return _usedForStatistics; }
        set { _usedForStatistics = value; }
       }
        
    /// <summary>
    /// UseProfileOf and UseAddressOf are both LocationRef values with no verb, each held in its own
    /// field.
    /// </summary>
    [DataMember(Name="LocationUseProfileOf")]
    [ApiMember(Name="LocationUseProfileOf", DataType="object", IsRequired=false)]
    public LocationRef UseProfileOf
    {
        get { _useProfileOf = setPropertyValue(_useProfileOf, PropertyIds.LocationUseProfileOf);
            return _useProfileOf; }
        set { _useProfileOf = value; }
       }
        
    /// <summary>
    /// A GET-documented enum property whose accepted strings come from UserLicenseTypes.
    /// </summary>
    [DataMember(Name="LocationUserLicenseType")]
    [ApiAllowableValues("LocationUserLicenseType", typeof(UserLicenseTypes))]
    [ApiMember(Name="LocationUserLicenseType", DataType="string", IsRequired=false, Verb="GET")]
    public TrimProperty<UserLicenseTypes> UserLicenseType
    {
        get { _userLicenseType = setPropertyValue(_userLicenseType, PropertyIds.LocationUserLicenseType);
            return _userLicenseType; }
        set { _userLicenseType = value; }
       }
        
    /// <summary>
    /// UserType and BasedOnUserType share the UserTypes enum and its allowable values but differ in
    /// metadata verb: UserType has none, while BasedOnUserType is GET-only.
    /// </summary>
    [DataMember(Name="LocationUserType")]
    [ApiAllowableValues("LocationUserType", typeof(UserTypes))]
    [ApiMember(Name="LocationUserType", DataType="string", IsRequired=false)]
    public TrimProperty<UserTypes> UserType
    {
        get { _userType = setPropertyValue(_userType, PropertyIds.LocationUserType);
            return _userType; }
        set { _userType = value; }
       }
        
    /// <summary>
    /// A GET-documented string keyed by PropertyIds.LocationViewPaneId.
    /// </summary>
    [DataMember(Name="LocationViewPaneId")]
    [ApiMember(Name="LocationViewPaneId", DataType="string", IsRequired=false, Verb="GET")]
    public TrimStringProperty ViewPaneId
    {
        get { _viewPaneId = setPropertyValue(_viewPaneId, PropertyIds.LocationViewPaneId);
            return _viewPaneId; }
        set { _viewPaneId = value; }
       }
        
    /// <summary>
    /// String with no verb, serialized as "LocationWebPage".
    /// </summary>
    [DataMember(Name="LocationWebPage")]
    [ApiMember(Name="LocationWebPage", DataType="string", IsRequired=false)]
    public TrimStringProperty WebPage
    {
        get { _webPage = setPropertyValue(_webPage, PropertyIds.LocationWebPage);
            return _webPage; }
        set { _webPage = value; }
       }
        
    /// <summary>
    /// Follows the LocationRef pattern, documented for GET and keyed by
    /// PropertyIds.LocationWorkgroup; like every getter above, reading it replaces _workgroup with
    /// the setPropertyValue result.
    /// </summary>
    [DataMember(Name="LocationWorkgroup")]
    [ApiMember(Name="LocationWorkgroup", DataType="object", IsRequired=false, Verb="GET")]
    public LocationRef Workgroup
    {
        get { _workgroup = setPropertyValue(_workgroup, PropertyIds.LocationWorkgroup);
            return _workgroup; }
        set { _workgroup = value; }
       }
}
}
