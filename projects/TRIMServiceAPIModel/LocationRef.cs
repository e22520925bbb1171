/*
 * Represents a location as a data contract whose optional properties travel under wire names from
 * their DataMember attributes; all but two of those names carry a "Location" prefix. Every
 * property has a private backing field. Its getter passes that field and a property key to the
 * inherited setPropertyValue helper, stores the result back in the field and returns it. Its
 * setter writes the field directly. The properties before the marked block pass string keys and
 * carry only DataMember; those inside it pass PropertyIds members with an explicit type argument
 * and add ServiceStack ApiMember metadata, some of it limited to GET and some listing enum values.
 * The getTrimType override reports BaseObjectTypes.Location to the base class.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel {
	/// <summary>
	/// A reference to a GarroLor.ServiceModel.Location
	/// </summary>
	[DataContract]
	public class LocationRef : TrimMainObjectRef {
		/// <summary>
		/// Overrides the base class hook so inherited members see this reference as a Location. The
		/// result is a constant and depends on no instance state, so it can be called before any
		/// property is set.
		/// </summary>
		protected override BaseObjectTypes getTrimType() {
			return BaseObjectTypes.Location;
		}

		/// <summary>
		/// Backing field for AccessControlList. It has no DataMember of its own, so a data-contract
		/// serializer reaches the value only through the property below. It is null until it is set
		/// or filled by the getter.
		/// </summary>
		private TrimAccessControlList _accessControlList;
		/// <summary>
		/// Unlike most members here, the wire name has no Location prefix. It is the same as the
		/// property name, so serialized JSON or XML carries this value as AccessControlList.
		/// </summary>
		[DataMember(Name = "AccessControlList")]
		public TrimAccessControlList AccessControlList {
			get {
				// Reading is not a plain field read. The getter passes the current field value and
				// the string key "AccessControlList" to the inherited setPropertyValue and keeps
				// whatever comes back, so the field can change as a side effect of a get. A
				// serializer that reads the property goes through this same path.
				_accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
				return _accessControlList;
			}
			// The setter bypasses setPropertyValue and stores the value as given, null included.
			// The next read still passes that stored value through setPropertyValue before
			// returning it.
			set { _accessControlList = value; }
		}

		/// <summary>
		/// A plain string array rather than one of the Trim wrapper types used elsewhere in this
		/// class. Like the other fields, it starts out null.
		/// </summary>
		private string[] _allowedAccessControls;
		[DataMember(Name = "AllowedAccessControls")]
		public string[] AllowedAccessControls {
			get {
				// Same read pattern with the key "AllowedAccessControls". The type argument of
				// setPropertyValue is inferred from string[] here, whereas inside the marked block
				// it is written out.
				_allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
				return _allowedAccessControls;
			}
			set { _allowedAccessControls = value; }
		}

		private TrimStringProperty _accessControl;
		/// <summary>
		/// The wire name and the key differ here. Serialization uses "LocationAccessControl", while
		/// the getter passes "AccessControl" to setPropertyValue. Renaming one of them does not
		/// rename the other, so both must be kept in step by hand.
		/// </summary>
		[DataMember(Name = "LocationAccessControl")]
		public TrimStringProperty AccessControl {
			get {
				_accessControl = setPropertyValue(_accessControl, "AccessControl");
				return _accessControl;
			}
			set { _accessControl = value; }
		}

		private TrimDateTime _activeFrom;
		/// <summary>
		/// ActiveFrom and ActiveTo are separate TrimDateTime values with their own fields and keys.
		/// Nothing in this class checks that one comes before the other, and either may be null.
		/// </summary>
		[DataMember(Name = "LocationActiveFrom")]
		public TrimDateTime ActiveFrom {
			get {
				// The key passed is "ActiveFrom", without the "Location" prefix that the wire name
				// "LocationActiveFrom" has.
				_activeFrom = setPropertyValue(_activeFrom, "ActiveFrom");
				return _activeFrom;
			}
			set { _activeFrom = value; }
		}

		private TrimDateTime _activeTo;
		[DataMember(Name = "LocationActiveTo")]
		public TrimDateTime ActiveTo {
			get {
				// Reading ActiveTo passes "ActiveTo" and the current _activeTo value to
				// setPropertyValue. It does not touch _activeFrom.
				_activeTo = setPropertyValue(_activeTo, "ActiveTo");
				return _activeTo;
			}
			set { _activeTo = value; }
		}

		private TrimStringProperty _activeDescription;
		/// <summary>
		/// Wire name "LocationActiveDescription", string key "ActiveDescription". It is held
		/// separately from IsActive below, and setting one leaves the other's field unchanged.
		/// </summary>
		[DataMember(Name = "LocationActiveDescription")]
		public TrimStringProperty ActiveDescription {
			get {
				_activeDescription = setPropertyValue(_activeDescription, "ActiveDescription");
				return _activeDescription;
			}
			set { _activeDescription = value; }
		}

		private TrimProperty<bool> _isActive;
		[DataMember(Name = "LocationIsActive")]
		public TrimProperty<bool> IsActive {
			get {
				// A bool wrapped in TrimProperty rather than a bare bool, so the field can be null
				// until it is set or filled by the getter.
				_isActive = setPropertyValue(_isActive, "IsActive");
				return _isActive;
			}
			set { _isActive = value; }
		}
// ***begin block: PropertyCaching code for LocationRef
		private TrimStringProperty _actualBarcode;
        /// <summary>
        /// Allows the special case for container barcode prefix and suffix. However, the result is still an ID number, so it will be based on the Record's NumberFormat.
        /// </summary>
		[DataMember(Name = "LocationActualBarcode")]
        [ApiMember(Name = "LocationActualBarcode", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty ActualBarcode {
			get {
				// From here to the end of the class, each getter names its key through a
				// PropertyIds member that matches the wire name, and spells out the type argument
				// to setPropertyValue. Example: a first read of ActualBarcode with no prior set
				// calls setPropertyValue<TrimStringProperty>(null,
				// PropertyIds.LocationActualBarcode) and stores the result in _actualBarcode; a
				// second read passes that stored value back in.
				_actualBarcode = setPropertyValue<TrimStringProperty>(_actualBarcode, PropertyIds.LocationActualBarcode);
				return _actualBarcode;
			}
			// Verb = "GET" in the ApiMember metadata above only documents this member for GET
			// requests. Neither the getter nor this setter checks the request verb, so code can
			// still assign it.
			set { _actualBarcode = value; }
		}

		private TrimStringProperty _additionalLogin;
		/// <summary>
		/// This ApiMember has no Verb, so unlike ActualBarcode the metadata does not restrict it to
		/// GET. It is documented as an optional string.
		/// </summary>
		[DataMember(Name = "LocationAdditionalLogin")]
        [ApiMember(Name = "LocationAdditionalLogin", DataType = "string", IsRequired = false)]
		public TrimStringProperty AdditionalLogin {
			get {
				_additionalLogin = setPropertyValue<TrimStringProperty>(_additionalLogin, PropertyIds.LocationAdditionalLogin);
				return _additionalLogin;
			}
			set { _additionalLogin = value; }
		}

		private TrimStringProperty _afterHoursPhoneNumber;
		/// <summary>
		/// Documented as an optional string with no verb restriction. It is kept apart from
		/// PhoneNumber and MobileNumber further down, each with its own field and key.
		/// </summary>
		[DataMember(Name = "LocationAfterHoursPhoneNumber")]
        [ApiMember(Name = "LocationAfterHoursPhoneNumber", DataType = "string", IsRequired = false)]
		public TrimStringProperty AfterHoursPhoneNumber {
			get {
				_afterHoursPhoneNumber = setPropertyValue<TrimStringProperty>(_afterHoursPhoneNumber, PropertyIds.LocationAfterHoursPhoneNumber);
				return _afterHoursPhoneNumber;
			}
			set { _afterHoursPhoneNumber = value; }
		}

		private TrimStringProperty _allAdministrators;
		/// <summary>
		/// AllAdministrators, AllMembers, AllMemberships and AllMembershipsRecursive are each
		/// documented as GET-only strings. Each has its own field and PropertyIds key, so assigning
		/// one leaves the others' fields unchanged.
		/// </summary>
		[DataMember(Name = "LocationAllAdministrators")]
        [ApiMember(Name = "LocationAllAdministrators", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty AllAdministrators {
			get {
				_allAdministrators = setPropertyValue<TrimStringProperty>(_allAdministrators, PropertyIds.LocationAllAdministrators);
				return _allAdministrators;
			}
			set { _allAdministrators = value; }
		}

		private TrimStringProperty _allMembers;
		[DataMember(Name = "LocationAllMembers")]
        [ApiMember(Name = "LocationAllMembers", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty AllMembers {
			get {
				_allMembers = setPropertyValue<TrimStringProperty>(_allMembers, PropertyIds.LocationAllMembers);
				return _allMembers;
			}
			set { _allMembers = value; }
		}

		private TrimStringProperty _allMemberships;
		[DataMember(Name = "LocationAllMemberships")]
        [ApiMember(Name = "LocationAllMemberships", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty AllMemberships {
			get {
				_allMemberships = setPropertyValue<TrimStringProperty>(_allMemberships, PropertyIds.LocationAllMemberships);
				return _allMemberships;
			}
			set { _allMemberships = value; }
		}

		private TrimStringProperty _allMembershipsRecursive;
		/// <summary>
		/// The recursive variant is a separate property from AllMemberships, with its own field and
		/// key. Nothing in this class derives one from the other.
		/// </summary>
		[DataMember(Name = "LocationAllMembershipsRecursive")]
        [ApiMember(Name = "LocationAllMembershipsRecursive", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty AllMembershipsRecursive {
			get {
				_allMembershipsRecursive = setPropertyValue<TrimStringProperty>(_allMembershipsRecursive, PropertyIds.LocationAllMembershipsRecursive);
				return _allMembershipsRecursive;
			}
			set { _allMembershipsRecursive = value; }
		}

		private TrimProperty<UserTypes> _basedOnUserType;
		/// <summary>
		/// Enum-valued property. ApiMember documents it as "string", and ApiAllowableValues lists
		/// the names of UserTypes as its permitted values. It is GET-only in the metadata, while
		/// UserType near the end uses the same enum without that limit.
		/// </summary>
		[DataMember(Name = "LocationBasedOnUserType")]
        [ApiMember(Name = "LocationBasedOnUserType", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("LocationBasedOnUserType", typeof(UserTypes))]
		public TrimProperty<UserTypes> BasedOnUserType {
			get {
				_basedOnUserType = setPropertyValue<TrimProperty<UserTypes>>(_basedOnUserType, PropertyIds.LocationBasedOnUserType);
				return _basedOnUserType;
			}
			set { _basedOnUserType = value; }
		}

		private TrimProperty<bool> _canDeliverDirect;
		/// <summary>
		/// Booleans inside the block are documented with DataType "boolean" and wrapped in
		/// TrimProperty&lt;bool&gt;, so each can be null until it is set or filled by the getter.
		/// </summary>
		[DataMember(Name = "LocationCanDeliverDirect")]
        [ApiMember(Name = "LocationCanDeliverDirect", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> CanDeliverDirect {
			get {
				_canDeliverDirect = setPropertyValue<TrimProperty<bool>>(_canDeliverDirect, PropertyIds.LocationCanDeliverDirect);
				return _canDeliverDirect;
			}
			set { _canDeliverDirect = value; }
		}

		private TrimProperty<bool> _canLogin;
		/// <summary>
		/// Writable in the metadata, since there is no Verb. It is held separately from
		/// HasAValidLogin, LoginExpires and LogsInAs, which have their own fields and keys.
		/// </summary>
		[DataMember(Name = "LocationCanLogin")]
        [ApiMember(Name = "LocationCanLogin", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> CanLogin {
			get {
				_canLogin = setPropertyValue<TrimProperty<bool>>(_canLogin, PropertyIds.LocationCanLogin);
				return _canLogin;
			}
			set { _canLogin = value; }
		}

		private TrimProperty<bool> _canViewAllDetails;
		/// <summary>
		/// Marked GET-only in the ApiMember metadata.
		/// </summary>
		[DataMember(Name = "LocationCanViewAllDetails")]
        [ApiMember(Name = "LocationCanViewAllDetails", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> CanViewAllDetails {
			get {
				_canViewAllDetails = setPropertyValue<TrimProperty<bool>>(_canViewAllDetails, PropertyIds.LocationCanViewAllDetails);
				return _canViewAllDetails;
			}
			set { _canViewAllDetails = value; }
		}

		private TrimProperty<int> _cutoffTime;
		/// <summary>
		/// An int wrapped in TrimProperty and documented as "integer". The RequestResponse
		/// properties below use long with the same "integer" label, so the metadata does not show
		/// which width a member has.
		/// </summary>
		[DataMember(Name = "LocationCutoffTime")]
        [ApiMember(Name = "LocationCutoffTime", DataType = "integer", IsRequired = false)]
		public TrimProperty<int> CutoffTime {
			get {
				_cutoffTime = setPropertyValue<TrimProperty<int>>(_cutoffTime, PropertyIds.LocationCutoffTime);
				return _cutoffTime;
			}
			set { _cutoffTime = value; }
		}

		private TrimDateTime _dateAccessModified;
		/// <summary>
		/// TrimDateTime members are documented with DataType "object" rather than as a string or
		/// number. This one is also limited to GET in the metadata.
		/// </summary>
		[DataMember(Name = "LocationDateAccessModified")]
        [ApiMember(Name = "LocationDateAccessModified", DataType = "object", IsRequired = false, Verb = "GET")]
		public TrimDateTime DateAccessModified {
			get {
				_dateAccessModified = setPropertyValue<TrimDateTime>(_dateAccessModified, PropertyIds.LocationDateAccessModified);
				return _dateAccessModified;
			}
			set { _dateAccessModified = value; }
		}

		private TrimDateTime _dateOfBirth;
		/// <summary>
		/// Same TrimDateTime type and "object" label as DateAccessModified, but with no Verb, so
		/// the metadata lists it for writes as well.
		/// </summary>
		[DataMember(Name = "LocationDateOfBirth")]
        [ApiMember(Name = "LocationDateOfBirth", DataType = "object", IsRequired = false)]
		public TrimDateTime DateOfBirth {
			get {
				_dateOfBirth = setPropertyValue<TrimDateTime>(_dateOfBirth, PropertyIds.LocationDateOfBirth);
				return _dateOfBirth;
			}
			set { _dateOfBirth = value; }
		}

		private TrimProperty<bool> _deliverContainersOnly;
		/// <summary>
		/// Optional boolean with no verb restriction, kept apart from CanDeliverDirect with its own
		/// field and key.
		/// </summary>
		[DataMember(Name = "LocationDeliverContainersOnly")]
        [ApiMember(Name = "LocationDeliverContainersOnly", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> DeliverContainersOnly {
			get {
				_deliverContainersOnly = setPropertyValue<TrimProperty<bool>>(_deliverContainersOnly, PropertyIds.LocationDeliverContainersOnly);
				return _deliverContainersOnly;
			}
			set { _deliverContainersOnly = value; }
		}

		private TrimStringProperty _emailAddress;
		/// <summary>
		/// EmailAddress is writable in the metadata. InternetMailAddress further down is a separate
		/// GET-only property with its own field and key.
		/// </summary>
		[DataMember(Name = "LocationEmailAddress")]
        [ApiMember(Name = "LocationEmailAddress", DataType = "string", IsRequired = false)]
		public TrimStringProperty EmailAddress {
			get {
				_emailAddress = setPropertyValue<TrimStringProperty>(_emailAddress, PropertyIds.LocationEmailAddress);
				return _emailAddress;
			}
			set { _emailAddress = value; }
		}

		private TrimStringProperty _faxNumber;
		/// <summary>
		/// Optional string with no verb restriction.
		/// </summary>
		[DataMember(Name = "LocationFaxNumber")]
        [ApiMember(Name = "LocationFaxNumber", DataType = "string", IsRequired = false)]
		public TrimStringProperty FaxNumber {
			get {
				_faxNumber = setPropertyValue<TrimStringProperty>(_faxNumber, PropertyIds.LocationFaxNumber);
				return _faxNumber;
			}
			set { _faxNumber = value; }
		}

		private TrimStringProperty _firstInitial;
		/// <summary>
		/// FirstInitial is GET-only in the metadata, while Initials further down is writable. They
		/// are independent fields.
		/// </summary>
		[DataMember(Name = "LocationFirstInitial")]
        [ApiMember(Name = "LocationFirstInitial", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty FirstInitial {
			get {
				_firstInitial = setPropertyValue<TrimStringProperty>(_firstInitial, PropertyIds.LocationFirstInitial);
				return _firstInitial;
			}
			set { _firstInitial = value; }
		}

		private TrimStringProperty _foreignBarcode;
		/// <summary>
		/// ForeignBarcode has no verb restriction. ActualBarcode, near the top of the block, is
		/// GET-only.
		/// </summary>
		[DataMember(Name = "LocationForeignBarcode")]
        [ApiMember(Name = "LocationForeignBarcode", DataType = "string", IsRequired = false)]
		public TrimStringProperty ForeignBarcode {
			get {
				_foreignBarcode = setPropertyValue<TrimStringProperty>(_foreignBarcode, PropertyIds.LocationForeignBarcode);
				return _foreignBarcode;
			}
			set { _foreignBarcode = value; }
		}

		private TrimStringProperty _formalPreamble;
		/// <summary>
		/// FormalPreamble and InformalPreamble are both GET-only strings with separate fields and
		/// keys.
		/// </summary>
		[DataMember(Name = "LocationFormalPreamble")]
        [ApiMember(Name = "LocationFormalPreamble", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty FormalPreamble {
			get {
				_formalPreamble = setPropertyValue<TrimStringProperty>(_formalPreamble, PropertyIds.LocationFormalPreamble);
				return _formalPreamble;
			}
			set { _formalPreamble = value; }
		}

		private TrimStringProperty _formattedAddress;
		/// <summary>
		/// GET-only string. It is held separately from PostalAddress and StreetAddress.
		/// </summary>
		[DataMember(Name = "LocationFormattedAddress")]
        [ApiMember(Name = "LocationFormattedAddress", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty FormattedAddress {
			get {
				_formattedAddress = setPropertyValue<TrimStringProperty>(_formattedAddress, PropertyIds.LocationFormattedAddress);
				return _formattedAddress;
			}
			set { _formattedAddress = value; }
		}

		private TrimStringProperty _formattedName;
		/// <summary>
		/// FormattedName and FullFormattedName are two GET-only strings. Each read calls
		/// setPropertyValue only for its own key.
		/// </summary>
		[DataMember(Name = "LocationFormattedName")]
        [ApiMember(Name = "LocationFormattedName", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty FormattedName {
			get {
				_formattedName = setPropertyValue<TrimStringProperty>(_formattedName, PropertyIds.LocationFormattedName);
				return _formattedName;
			}
			set { _formattedName = value; }
		}

		private TrimStringProperty _fullFormattedName;
		/// <summary>
		/// Second of the two formatted-name properties, documented with the same GET limit.
		/// </summary>
		[DataMember(Name = "LocationFullFormattedName")]
        [ApiMember(Name = "LocationFullFormattedName", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty FullFormattedName {
			get {
				_fullFormattedName = setPropertyValue<TrimStringProperty>(_fullFormattedName, PropertyIds.LocationFullFormattedName);
				return _fullFormattedName;
			}
			set { _fullFormattedName = value; }
		}

		private TrimProperty<Gender> _genderValue;
		/// <summary>
		/// Enum-valued: documented as "string", with the names of Gender given as allowable values
		/// through ApiAllowableValues. It has no verb restriction.
		/// </summary>
		[DataMember(Name = "LocationGenderValue")]
        [ApiMember(Name = "LocationGenderValue", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("LocationGenderValue", typeof(Gender))]
		public TrimProperty<Gender> GenderValue {
			get {
				_genderValue = setPropertyValue<TrimProperty<Gender>>(_genderValue, PropertyIds.LocationGenderValue);
				return _genderValue;
			}
			set { _genderValue = value; }
		}

		private TrimStringProperty _givenNames;
		/// <summary>
		/// GivenNames, Surname, SurnamePrefix and SurnameNoPrefix are all optional and writable in
		/// the metadata.
		/// </summary>
		[DataMember(Name = "LocationGivenNames")]
        [ApiMember(Name = "LocationGivenNames", DataType = "string", IsRequired = false)]
		public TrimStringProperty GivenNames {
			get {
				_givenNames = setPropertyValue<TrimStringProperty>(_givenNames, PropertyIds.LocationGivenNames);
				return _givenNames;
			}
			set { _givenNames = value; }
		}

		private TrimStringProperty _gpsLocation;
		/// <summary>
		/// Held as a string property. No parsing or format check takes place in this class.
		/// </summary>
		[DataMember(Name = "LocationGpsLocation")]
        [ApiMember(Name = "LocationGpsLocation", DataType = "string", IsRequired = false)]
		public TrimStringProperty GpsLocation {
			get {
				_gpsLocation = setPropertyValue<TrimStringProperty>(_gpsLocation, PropertyIds.LocationGpsLocation);
				return _gpsLocation;
			}
			set { _gpsLocation = value; }
		}

		private TrimProperty<bool> _hasAValidLogin;
		/// <summary>
		/// GET-only boolean in the metadata.
		/// </summary>
		[DataMember(Name = "LocationHasAValidLogin")]
        [ApiMember(Name = "LocationHasAValidLogin", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> HasAValidLogin {
			get {
				_hasAValidLogin = setPropertyValue<TrimProperty<bool>>(_hasAValidLogin, PropertyIds.LocationHasAValidLogin);
				return _hasAValidLogin;
			}
			set { _hasAValidLogin = value; }
		}

		private TrimStringProperty _holdingOrganizationName;
		/// <summary>
		/// GET-only string.
		/// </summary>
		[DataMember(Name = "LocationHoldingOrganizationName")]
        [ApiMember(Name = "LocationHoldingOrganizationName", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty HoldingOrganizationName {
			get {
				_holdingOrganizationName = setPropertyValue<TrimStringProperty>(_holdingOrganizationName, PropertyIds.LocationHoldingOrganizationName);
				return _holdingOrganizationName;
			}
			set { _holdingOrganizationName = value; }
		}

		private TrimStringProperty _homeDataset;
		/// <summary>
		/// Optional string with no verb restriction.
		/// </summary>
		[DataMember(Name = "LocationHomeDataset")]
        [ApiMember(Name = "LocationHomeDataset", DataType = "string", IsRequired = false)]
		public TrimStringProperty HomeDataset {
			get {
				_homeDataset = setPropertyValue<TrimStringProperty>(_homeDataset, PropertyIds.LocationHomeDataset);
				return _homeDataset;
			}
			set { _homeDataset = value; }
		}

		private TrimStringProperty _honorific;
		/// <summary>
		/// Honorific and LongHonorific below are separate writable strings.
		/// </summary>
		[DataMember(Name = "LocationHonorific")]
        [ApiMember(Name = "LocationHonorific", DataType = "string", IsRequired = false)]
		public TrimStringProperty Honorific {
			get {
				_honorific = setPropertyValue<TrimStringProperty>(_honorific, PropertyIds.LocationHonorific);
				return _honorific;
			}
			set { _honorific = value; }
		}

		private TrimStringProperty _idNumber;
		/// <summary>
		/// Documented as an optional string, not as "integer".
		/// </summary>
		[DataMember(Name = "LocationIdNumber")]
        [ApiMember(Name = "LocationIdNumber", DataType = "string", IsRequired = false)]
		public TrimStringProperty IdNumber {
			get {
				_idNumber = setPropertyValue<TrimStringProperty>(_idNumber, PropertyIds.LocationIdNumber);
				return _idNumber;
			}
			set { _idNumber = value; }
		}

		private TrimStringProperty _informalPreamble;
		/// <summary>
		/// Counterpart of FormalPreamble, with the same GET-only metadata.
		/// </summary>
		[DataMember(Name = "LocationInformalPreamble")]
        [ApiMember(Name = "LocationInformalPreamble", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty InformalPreamble {
			get {
				_informalPreamble = setPropertyValue<TrimStringProperty>(_informalPreamble, PropertyIds.LocationInformalPreamble);
				return _informalPreamble;
			}
			set { _informalPreamble = value; }
		}

		private TrimStringProperty _initials;
		/// <summary>
		/// Writable in the metadata, unlike the GET-only FirstInitial.
		/// </summary>
		[DataMember(Name = "LocationInitials")]
        [ApiMember(Name = "LocationInitials", DataType = "string", IsRequired = false)]
		public TrimStringProperty Initials {
			get {
				_initials = setPropertyValue<TrimStringProperty>(_initials, PropertyIds.LocationInitials);
				return _initials;
			}
			set { _initials = value; }
		}

		private TrimStringProperty _internetMailAddress;
		/// <summary>
		/// GET-only, in contrast with the writable EmailAddress.
		/// </summary>
		[DataMember(Name = "LocationInternetMailAddress")]
        [ApiMember(Name = "LocationInternetMailAddress", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty InternetMailAddress {
			get {
				_internetMailAddress = setPropertyValue<TrimStringProperty>(_internetMailAddress, PropertyIds.LocationInternetMailAddress);
				return _internetMailAddress;
			}
			set { _internetMailAddress = value; }
		}

		private TrimProperty<bool> _isVisitor;
		/// <summary>
		/// IsVisitor and IsWithin are independent booleans with no verb restriction.
		/// </summary>
		[DataMember(Name = "LocationIsVisitor")]
        [ApiMember(Name = "LocationIsVisitor", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> IsVisitor {
			get {
				_isVisitor = setPropertyValue<TrimProperty<bool>>(_isVisitor, PropertyIds.LocationIsVisitor);
				return _isVisitor;
			}
			set { _isVisitor = value; }
		}

		private TrimProperty<bool> _isWithin;
		/// <summary>
		/// Same nullable TrimProperty&lt;bool&gt; pattern as IsVisitor, with key
		/// PropertyIds.LocationIsWithin.
		/// </summary>
		[DataMember(Name = "LocationIsWithin")]
        [ApiMember(Name = "LocationIsWithin", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> IsWithin {
			get {
				_isWithin = setPropertyValue<TrimProperty<bool>>(_isWithin, PropertyIds.LocationIsWithin);
				return _isWithin;
			}
			set { _isWithin = value; }
		}

		private TrimStringProperty _jobDescription;
		[DataMember(Name = "LocationJobDescription")]
        [ApiMember(Name = "LocationJobDescription", DataType = "string", IsRequired = false)]
		public TrimStringProperty JobDescription {
			get {
				_jobDescription = setPropertyValue<TrimStringProperty>(_jobDescription, PropertyIds.LocationJobDescription);
				return _jobDescription;
			}
			set { _jobDescription = value; }
		}

		private TrimProperty<bool> _keepAddressHistory;
		/// <summary>
		/// Writable boolean. The Old*Addresses properties below are separate GET-only strings.
		/// </summary>
		[DataMember(Name = "LocationKeepAddressHistory")]
        [ApiMember(Name = "LocationKeepAddressHistory", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> KeepAddressHistory {
			get {
				_keepAddressHistory = setPropertyValue<TrimProperty<bool>>(_keepAddressHistory, PropertyIds.LocationKeepAddressHistory);
				return _keepAddressHistory;
			}
			set { _keepAddressHistory = value; }
		}

		private TrimDateTime _latestLogin;
		/// <summary>
		/// GET-only TrimDateTime, documented as "object".
		/// </summary>
		[DataMember(Name = "LocationLatestLogin")]
        [ApiMember(Name = "LocationLatestLogin", DataType = "object", IsRequired = false, Verb = "GET")]
		public TrimDateTime LatestLogin {
			get {
				_latestLogin = setPropertyValue<TrimDateTime>(_latestLogin, PropertyIds.LocationLatestLogin);
				return _latestLogin;
			}
			set { _latestLogin = value; }
		}

		private TrimStringProperty _ldapSynchDN;
		/// <summary>
		/// LdapSynchDN, LdapSynchEnabled and LdapSynchLastUpdated are three writable members with
		/// separate fields. Setting one leaves the others' fields unchanged.
		/// </summary>
		[DataMember(Name = "LocationLdapSynchDN")]
        [ApiMember(Name = "LocationLdapSynchDN", DataType = "string", IsRequired = false)]
		public TrimStringProperty LdapSynchDN {
			get {
				_ldapSynchDN = setPropertyValue<TrimStringProperty>(_ldapSynchDN, PropertyIds.LocationLdapSynchDN);
				return _ldapSynchDN;
			}
			set { _ldapSynchDN = value; }
		}

		private TrimProperty<bool> _ldapSynchEnabled;
		/// <summary>
		/// Boolean member of the LdapSynch group.
		/// </summary>
		[DataMember(Name = "LocationLdapSynchEnabled")]
        [ApiMember(Name = "LocationLdapSynchEnabled", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> LdapSynchEnabled {
			get {
				_ldapSynchEnabled = setPropertyValue<TrimProperty<bool>>(_ldapSynchEnabled, PropertyIds.LocationLdapSynchEnabled);
				return _ldapSynchEnabled;
			}
			set { _ldapSynchEnabled = value; }
		}

		private TrimDateTime _ldapSynchLastUpdated;
		/// <summary>
		/// Unlike DateAccessModified and LatestLogin, this TrimDateTime has no Verb restriction in
		/// its metadata.
		/// </summary>
		[DataMember(Name = "LocationLdapSynchLastUpdated")]
        [ApiMember(Name = "LocationLdapSynchLastUpdated", DataType = "object", IsRequired = false)]
		public TrimDateTime LdapSynchLastUpdated {
			get {
				_ldapSynchLastUpdated = setPropertyValue<TrimDateTime>(_ldapSynchLastUpdated, PropertyIds.LocationLdapSynchLastUpdated);
				return _ldapSynchLastUpdated;
			}
			set { _ldapSynchLastUpdated = value; }
		}

		private TrimStringProperty _loginDetails;
		/// <summary>
		/// GET-only string.
		/// </summary>
		[DataMember(Name = "LocationLoginDetails")]
        [ApiMember(Name = "LocationLoginDetails", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty LoginDetails {
			get {
				_loginDetails = setPropertyValue<TrimStringProperty>(_loginDetails, PropertyIds.LocationLoginDetails);
				return _loginDetails;
			}
			set { _loginDetails = value; }
		}

		private TrimDateTime _loginExpires;
		/// <summary>
		/// A writable TrimDateTime documented as "object".
		/// </summary>
		[DataMember(Name = "LocationLoginExpires")]
        [ApiMember(Name = "LocationLoginExpires", DataType = "object", IsRequired = false)]
		public TrimDateTime LoginExpires {
			get {
				_loginExpires = setPropertyValue<TrimDateTime>(_loginExpires, PropertyIds.LocationLoginExpires);
				return _loginExpires;
			}
			set { _loginExpires = value; }
		}

		private TrimStringProperty _logsInAs;
		/// <summary>
		/// Optional string with no verb restriction.
		/// </summary>
		[DataMember(Name = "LocationLogsInAs")]
        [ApiMember(Name = "LocationLogsInAs", DataType = "string", IsRequired = false)]
		public TrimStringProperty LogsInAs {
			get {
				_logsInAs = setPropertyValue<TrimStringProperty>(_logsInAs, PropertyIds.LocationLogsInAs);
				return _logsInAs;
			}
			set { _logsInAs = value; }
		}

		private TrimStringProperty _longHonorific;
		/// <summary>
		/// Separate from Honorific, with its own field and key.
		/// </summary>
		[DataMember(Name = "LocationLongHonorific")]
        [ApiMember(Name = "LocationLongHonorific", DataType = "string", IsRequired = false)]
		public TrimStringProperty LongHonorific {
			get {
				_longHonorific = setPropertyValue<TrimStringProperty>(_longHonorific, PropertyIds.LocationLongHonorific);
				return _longHonorific;
			}
			set { _longHonorific = value; }
		}

		private TrimStringProperty _mobileNumber;
		/// <summary>
		/// Optional writable string.
		/// </summary>
		[DataMember(Name = "LocationMobileNumber")]
        [ApiMember(Name = "LocationMobileNumber", DataType = "string", IsRequired = false)]
		public TrimStringProperty MobileNumber {
			get {
				_mobileNumber = setPropertyValue<TrimStringProperty>(_mobileNumber, PropertyIds.LocationMobileNumber);
				return _mobileNumber;
			}
			set { _mobileNumber = value; }
		}

		private TrimStringProperty _nickName;
		/// <summary>
		/// Optional writable string.
		/// </summary>
		[DataMember(Name = "LocationNickName")]
        [ApiMember(Name = "LocationNickName", DataType = "string", IsRequired = false)]
		public TrimStringProperty NickName {
			get {
				_nickName = setPropertyValue<TrimStringProperty>(_nickName, PropertyIds.LocationNickName);
				return _nickName;
			}
			set { _nickName = value; }
		}

		private TrimStringProperty _notes;
		/// <summary>
		/// Optional writable string.
		/// </summary>
		[DataMember(Name = "LocationNotes")]
        [ApiMember(Name = "LocationNotes", DataType = "string", IsRequired = false)]
		public TrimStringProperty Notes {
			get {
				_notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.LocationNotes);
				return _notes;
			}
			set { _notes = value; }
		}

		private TrimStringProperty _oldPostalAddresses;
		/// <summary>
		/// OldPostalAddresses, OldPostalAddressesISO, OldStreetAddresses and OldStreetAddressesISO
		/// are four independent GET-only strings. Each read calls setPropertyValue only for its own
		/// key.
		/// </summary>
		[DataMember(Name = "LocationOldPostalAddresses")]
        [ApiMember(Name = "LocationOldPostalAddresses", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty OldPostalAddresses {
			get {
				_oldPostalAddresses = setPropertyValue<TrimStringProperty>(_oldPostalAddresses, PropertyIds.LocationOldPostalAddresses);
				return _oldPostalAddresses;
			}
			set { _oldPostalAddresses = value; }
		}

		private TrimStringProperty _oldPostalAddressesISO;
		/// <summary>
		/// The ISO variant has its own field and key, separate from OldPostalAddresses.
		/// </summary>
		[DataMember(Name = "LocationOldPostalAddressesISO")]
        [ApiMember(Name = "LocationOldPostalAddressesISO", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty OldPostalAddressesISO {
			get {
				_oldPostalAddressesISO = setPropertyValue<TrimStringProperty>(_oldPostalAddressesISO, PropertyIds.LocationOldPostalAddressesISO);
				return _oldPostalAddressesISO;
			}
			set { _oldPostalAddressesISO = value; }
		}

		private TrimStringProperty _oldStreetAddresses;
		/// <summary>
		/// Street-address counterpart of OldPostalAddresses.
		/// </summary>
		[DataMember(Name = "LocationOldStreetAddresses")]
        [ApiMember(Name = "LocationOldStreetAddresses", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty OldStreetAddresses {
			get {
				_oldStreetAddresses = setPropertyValue<TrimStringProperty>(_oldStreetAddresses, PropertyIds.LocationOldStreetAddresses);
				return _oldStreetAddresses;
			}
			set { _oldStreetAddresses = value; }
		}

		private TrimStringProperty _oldStreetAddressesISO;
		/// <summary>
		/// Last of the four old-address strings, also GET-only.
		/// </summary>
		[DataMember(Name = "LocationOldStreetAddressesISO")]
        [ApiMember(Name = "LocationOldStreetAddressesISO", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty OldStreetAddressesISO {
			get {
				_oldStreetAddressesISO = setPropertyValue<TrimStringProperty>(_oldStreetAddressesISO, PropertyIds.LocationOldStreetAddressesISO);
				return _oldStreetAddressesISO;
			}
			set { _oldStreetAddressesISO = value; }
		}

		private TrimProperty<bool> _permissionsCustomized;
		/// <summary>
		/// GET-only boolean.
		/// </summary>
		[DataMember(Name = "LocationPermissionsCustomized")]
        [ApiMember(Name = "LocationPermissionsCustomized", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> PermissionsCustomized {
			get {
				_permissionsCustomized = setPropertyValue<TrimProperty<bool>>(_permissionsCustomized, PropertyIds.LocationPermissionsCustomized);
				return _permissionsCustomized;
			}
			set { _permissionsCustomized = value; }
		}

		private TrimStringProperty _phoneNumber;
		/// <summary>
		/// Optional writable string.
		/// </summary>
		[DataMember(Name = "LocationPhoneNumber")]
        [ApiMember(Name = "LocationPhoneNumber", DataType = "string", IsRequired = false)]
		public TrimStringProperty PhoneNumber {
			get {
				_phoneNumber = setPropertyValue<TrimStringProperty>(_phoneNumber, PropertyIds.LocationPhoneNumber);
				return _phoneNumber;
			}
			set { _phoneNumber = value; }
		}

		private TrimStringProperty _postalAddress;
		/// <summary>
		/// PostalAddress and StreetAddress are both GET-only in the metadata.
		/// </summary>
		[DataMember(Name = "LocationPostalAddress")]
        [ApiMember(Name = "LocationPostalAddress", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty PostalAddress {
			get {
				_postalAddress = setPropertyValue<TrimStringProperty>(_postalAddress, PropertyIds.LocationPostalAddress);
				return _postalAddress;
			}
			set { _postalAddress = value; }
		}

		private TrimStringProperty _postNominal;
		/// <summary>
		/// Optional writable string.
		/// </summary>
		[DataMember(Name = "LocationPostNominal")]
        [ApiMember(Name = "LocationPostNominal", DataType = "string", IsRequired = false)]
		public TrimStringProperty PostNominal {
			get {
				_postNominal = setPropertyValue<TrimStringProperty>(_postNominal, PropertyIds.LocationPostNominal);
				return _postNominal;
			}
			set { _postNominal = value; }
		}

		private TrimProperty<long> _requestResponseHigh;
		/// <summary>
		/// RequestResponseHigh, RequestResponseLow and RequestResponseMedium are longs wrapped in
		/// TrimProperty and documented as "integer". This class keeps them in separate fields and
		/// does not check any order between their values.
		/// </summary>
		[DataMember(Name = "LocationRequestResponseHigh")]
        [ApiMember(Name = "LocationRequestResponseHigh", DataType = "integer", IsRequired = false)]
		public TrimProperty<long> RequestResponseHigh {
			get {
				_requestResponseHigh = setPropertyValue<TrimProperty<long>>(_requestResponseHigh, PropertyIds.LocationRequestResponseHigh);
				return _requestResponseHigh;
			}
			set { _requestResponseHigh = value; }
		}

		private TrimProperty<long> _requestResponseLow;
		/// <summary>
		/// Second of the three long-valued members, with the same read and write pattern.
		/// </summary>
		[DataMember(Name = "LocationRequestResponseLow")]
        [ApiMember(Name = "LocationRequestResponseLow", DataType = "integer", IsRequired = false)]
		public TrimProperty<long> RequestResponseLow {
			get {
				_requestResponseLow = setPropertyValue<TrimProperty<long>>(_requestResponseLow, PropertyIds.LocationRequestResponseLow);
				return _requestResponseLow;
			}
			set { _requestResponseLow = value; }
		}

		private TrimProperty<long> _requestResponseMedium;
		/// <summary>
		/// Third of the long-valued members.
		/// </summary>
		[DataMember(Name = "LocationRequestResponseMedium")]
        [ApiMember(Name = "LocationRequestResponseMedium", DataType = "integer", IsRequired = false)]
		public TrimProperty<long> RequestResponseMedium {
			get {
				_requestResponseMedium = setPropertyValue<TrimProperty<long>>(_requestResponseMedium, PropertyIds.LocationRequestResponseMedium);
				return _requestResponseMedium;
			}
			set { _requestResponseMedium = value; }
		}

		private TrimProperty<bool> _requestsNeedApproval;
		/// <summary>
		/// Optional writable boolean.
		/// </summary>
		[DataMember(Name = "LocationRequestsNeedApproval")]
        [ApiMember(Name = "LocationRequestsNeedApproval", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> RequestsNeedApproval {
			get {
				_requestsNeedApproval = setPropertyValue<TrimProperty<bool>>(_requestsNeedApproval, PropertyIds.LocationRequestsNeedApproval);
				return _requestsNeedApproval;
			}
			set { _requestsNeedApproval = value; }
		}

		private TrimDateTime _reviewDate;
		/// <summary>
		/// A writable TrimDateTime documented as "object".
		/// </summary>
		[DataMember(Name = "LocationReviewDate")]
        [ApiMember(Name = "LocationReviewDate", DataType = "object", IsRequired = false)]
		public TrimDateTime ReviewDate {
			get {
				_reviewDate = setPropertyValue<TrimDateTime>(_reviewDate, PropertyIds.LocationReviewDate);
				return _reviewDate;
			}
			set { _reviewDate = value; }
		}

		private TrimStringProperty _salutation;
		/// <summary>
		/// Optional writable string.
		/// </summary>
		[DataMember(Name = "LocationSalutation")]
        [ApiMember(Name = "LocationSalutation", DataType = "string", IsRequired = false)]
		public TrimStringProperty Salutation {
			get {
				_salutation = setPropertyValue<TrimStringProperty>(_salutation, PropertyIds.LocationSalutation);
				return _salutation;
			}
			set { _salutation = value; }
		}

		private TrimStringProperty _securityKeys;
		/// <summary>
		/// SecurityKeys is GET-only, while SecurityString below is writable. They are separate
		/// fields.
		/// </summary>
		[DataMember(Name = "LocationSecurityKeys")]
        [ApiMember(Name = "LocationSecurityKeys", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty SecurityKeys {
			get {
				_securityKeys = setPropertyValue<TrimStringProperty>(_securityKeys, PropertyIds.LocationSecurityKeys);
				return _securityKeys;
			}
			set { _securityKeys = value; }
		}

		private TrimStringProperty _securityString;
		/// <summary>
		/// Writable string.
		/// </summary>
		[DataMember(Name = "LocationSecurityString")]
        [ApiMember(Name = "LocationSecurityString", DataType = "string", IsRequired = false)]
		public TrimStringProperty SecurityString {
			get {
				_securityString = setPropertyValue<TrimStringProperty>(_securityString, PropertyIds.LocationSecurityString);
				return _securityString;
			}
			set { _securityString = value; }
		}

		private TrimStringProperty _sortName;
		/// <summary>
		/// The only member whose ApiMember sets IsRequired = true. That flag is documentation
		/// metadata; the setter accepts null like every other setter here.
		/// </summary>
		[DataMember(Name = "LocationSortName")]
        [ApiMember(Name = "LocationSortName", DataType = "string", IsRequired = true)]
		public TrimStringProperty SortName {
			get {
				_sortName = setPropertyValue<TrimStringProperty>(_sortName, PropertyIds.LocationSortName);
				return _sortName;
			}
			set { _sortName = value; }
		}

		private TrimStringProperty _streetAddress;
		/// <summary>
		/// GET-only, like PostalAddress.
		/// </summary>
		[DataMember(Name = "LocationStreetAddress")]
        [ApiMember(Name = "LocationStreetAddress", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty StreetAddress {
			get {
				_streetAddress = setPropertyValue<TrimStringProperty>(_streetAddress, PropertyIds.LocationStreetAddress);
				return _streetAddress;
			}
			set { _streetAddress = value; }
		}

		private TrimStringProperty _surname;
		/// <summary>
		/// Surname, SurnamePrefix and SurnameNoPrefix each have their own field and key. Setting
		/// one does not change the fields behind the other two.
		/// </summary>
		[DataMember(Name = "LocationSurname")]
        [ApiMember(Name = "LocationSurname", DataType = "string", IsRequired = false)]
		public TrimStringProperty Surname {
			get {
				_surname = setPropertyValue<TrimStringProperty>(_surname, PropertyIds.LocationSurname);
				return _surname;
			}
			set { _surname = value; }
		}

		private TrimStringProperty _surnameNoPrefix;
		/// <summary>
		/// A separate writable string, not computed from Surname in this class.
		/// </summary>
		[DataMember(Name = "LocationSurnameNoPrefix")]
        [ApiMember(Name = "LocationSurnameNoPrefix", DataType = "string", IsRequired = false)]
		public TrimStringProperty SurnameNoPrefix {
			get {
				_surnameNoPrefix = setPropertyValue<TrimStringProperty>(_surnameNoPrefix, PropertyIds.LocationSurnameNoPrefix);
				return _surnameNoPrefix;
			}
			set { _surnameNoPrefix = value; }
		}

		private TrimStringProperty _surnamePrefix;
		/// <summary>
		/// A separate writable string, not computed from Surname in this class.
		/// </summary>
		[DataMember(Name = "LocationSurnamePrefix")]
        [ApiMember(Name = "LocationSurnamePrefix", DataType = "string", IsRequired = false)]
		public TrimStringProperty SurnamePrefix {
			get {
				_surnamePrefix = setPropertyValue<TrimStringProperty>(_surnamePrefix, PropertyIds.LocationSurnamePrefix);
				return _surnamePrefix;
			}
			set { _surnamePrefix = value; }
		}

		private TrimProperty<LocationType> _typeOfLocation;
		/// <summary>
		/// Enum-valued, with the names of LocationType listed as allowable values and no verb
		/// restriction.
		/// </summary>
		[DataMember(Name = "LocationTypeOfLocation")]
        [ApiMember(Name = "LocationTypeOfLocation", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("LocationTypeOfLocation", typeof(LocationType))]
		public TrimProperty<LocationType> TypeOfLocation {
			get {
				_typeOfLocation = setPropertyValue<TrimProperty<LocationType>>(_typeOfLocation, PropertyIds.LocationTypeOfLocation);
				return _typeOfLocation;
			}
			set { _typeOfLocation = value; }
		}

		private TrimProperty<bool> _usedForStatistics;
		/// <summary>
		/// Optional writable boolean.
		/// </summary>
		[DataMember(Name = "LocationUsedForStatistics")]
        [ApiMember(Name = "LocationUsedForStatistics", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> UsedForStatistics {
			get {
				_usedForStatistics = setPropertyValue<TrimProperty<bool>>(_usedForStatistics, PropertyIds.LocationUsedForStatistics);
				return _usedForStatistics;
			}
			set { _usedForStatistics = value; }
		}

		private TrimProperty<UserLicenseTypes> _userLicenseType;
		/// <summary>
		/// Enum-valued and GET-only, with the names of UserLicenseTypes listed as allowable values.
		/// </summary>
		[DataMember(Name = "LocationUserLicenseType")]
        [ApiMember(Name = "LocationUserLicenseType", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("LocationUserLicenseType", typeof(UserLicenseTypes))]
		public TrimProperty<UserLicenseTypes> UserLicenseType {
			get {
				_userLicenseType = setPropertyValue<TrimProperty<UserLicenseTypes>>(_userLicenseType, PropertyIds.LocationUserLicenseType);
				return _userLicenseType;
			}
			set { _userLicenseType = value; }
		}

		private TrimProperty<UserTypes> _userType;
		/// <summary>
		/// Shares the UserTypes enum with BasedOnUserType but has its own field and key, and no
		/// verb restriction.
		/// </summary>
		[DataMember(Name = "LocationUserType")]
        [ApiMember(Name = "LocationUserType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("LocationUserType", typeof(UserTypes))]
		public TrimProperty<UserTypes> UserType {
			get {
				_userType = setPropertyValue<TrimProperty<UserTypes>>(_userType, PropertyIds.LocationUserType);
				return _userType;
			}
			set { _userType = value; }
		}

		private TrimStringProperty _viewPaneId;
		/// <summary>
		/// GET-only string.
		/// </summary>
		[DataMember(Name = "LocationViewPaneId")]
        [ApiMember(Name = "LocationViewPaneId", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty ViewPaneId {
			get {
				_viewPaneId = setPropertyValue<TrimStringProperty>(_viewPaneId, PropertyIds.LocationViewPaneId);
				return _viewPaneId;
			}
			set { _viewPaneId = value; }
		}

		private TrimStringProperty _webPage;
		/// <summary>
		/// Last member of the marked block. It follows the same pattern: the getter passes _webPage
		/// and PropertyIds.LocationWebPage to setPropertyValue, and the setter stores the value
		/// directly.
		/// </summary>
		[DataMember(Name = "LocationWebPage")]
        [ApiMember(Name = "LocationWebPage", DataType = "string", IsRequired = false)]
		public TrimStringProperty WebPage {
			get {
				_webPage = setPropertyValue<TrimStringProperty>(_webPage, PropertyIds.LocationWebPage);
				return _webPage;
			}
			set { _webPage = value; }
		}
// ***end block: PropertyCaching code for LocationRef
	}
}
