/*
 * Declares the child data-contract type held in a Communication's ChildDetails list, and
 * ServiceStack also routes it directly as the body of a POST to /CommunicationDetail. It derives
 * from TrimChildObject rather than TrimMainObject and, unlike Communication, declares no IReturn
 * response type. Every property follows the same pattern: a private backing field, a getter that
 * replaces the field with setPropertyValue's result for a PropertyIds constant, and a setter that
 * stores the value directly. Most members are documented for GET only. Direction and Reference are
 * the exceptions, carrying no verb restriction, and no member is marked required.
 */
using ServiceStack;
using System;
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.Service;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// The POST-only route lets a detail be sent on its own path as well as nested inside a
    /// Communication body.
    /// </summary>
    [Route("/CommunicationDetail", "POST")]
    [Api("Update a CommunicationDetail object.", BodyParameter = 0)]
    [DataContract]
    public class CommunicationDetail : TrimChildObject
    {
        /// <summary>
        /// Reports BaseObjectTypes.CommunicationDetail to the inherited getTrimType hook, which
        /// distinguishes these children from the parent Communication type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.CommunicationDetail;
        }

        #region Property: AddressDescription
        /// <summary>
        /// The backing field starts null. Until a value is assigned, what the getter returns
        /// depends entirely on setPropertyValue.
        /// </summary>
        private TrimStringProperty _addressDescription;
        [DataMember(Name = DataPropertyIds.CommunicationDetailAddressDescription)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailAddressDescription, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty AddressDescription
        {
            // The getter is not a pure read: each call writes setPropertyValue's result into
            // _addressDescription, so two reads may run that call twice.
            get { _addressDescription = setPropertyValue(_addressDescription, PropertyIds.CommunicationDetailAddressDescription); return _addressDescription; }
            set { _addressDescription = value; }
        }
        #endregion

        #region Property: AddressDescriptionISO
        /// <summary>
        /// Paired with AddressDescription but mapped to its own
        /// CommunicationDetailAddressDescriptionISO id, so the two are serialized and resolved
        /// independently.
        /// </summary>
        private TrimStringProperty _addressDescriptionISO;
        [DataMember(Name = DataPropertyIds.CommunicationDetailAddressDescriptionISO)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailAddressDescriptionISO, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty AddressDescriptionISO
        {
            get { _addressDescriptionISO = setPropertyValue(_addressDescriptionISO, PropertyIds.CommunicationDetailAddressDescriptionISO); return _addressDescriptionISO; }
            set { _addressDescriptionISO = value; }
        }
        #endregion

        #region Property: AddressLines
        /// <summary>
        /// AddressLines is a single TrimStringProperty rather than a list, so the data contract
        /// carries it as one string value.
        /// </summary>
        private TrimStringProperty _addressLines;
        [DataMember(Name = DataPropertyIds.CommunicationDetailAddressLines)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailAddressLines, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty AddressLines
        {
            get { _addressLines = setPropertyValue(_addressLines, PropertyIds.CommunicationDetailAddressLines); return _addressLines; }
            set { _addressLines = value; }
        }
        #endregion

        #region Property: AddressType
        /// <summary>
        /// The address kind is typed by the SnapAddressType enum, and ApiAllowableValues publishes
        /// that enum's members as the permitted strings.
        /// </summary>
        private TrimProperty<SnapAddressType> _addressType;
        [DataMember(Name = DataPropertyIds.CommunicationDetailAddressType)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailAddressType, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        [ApiAllowableValues(DataPropertyIds.CommunicationDetailAddressType, typeof(SnapAddressType))]
        public TrimProperty<SnapAddressType> AddressType
        {
            // The getter passes the enum-typed field, so whatever setPropertyValue returns must
            // already be a TrimProperty<SnapAddressType>.
            get { _addressType = setPropertyValue(_addressType, PropertyIds.CommunicationDetailAddressType); return _addressType; }
            set { _addressType = value; }
        }
        #endregion

        #region Property: City
        /// <summary>
        /// City, Country, Region, State and Postcode are separate string members, each with its own
        /// data-member name and property id. The contract does not combine them into one address
        /// value.
        /// </summary>
        private TrimStringProperty _city;
        [DataMember(Name = DataPropertyIds.CommunicationDetailCity)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailCity, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty City
        {
            get { _city = setPropertyValue(_city, PropertyIds.CommunicationDetailCity); return _city; }
            set { _city = value; }
        }
        #endregion

        #region Property: Country
        private TrimStringProperty _country;
        [DataMember(Name = DataPropertyIds.CommunicationDetailCountry)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailCountry, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty Country
        {
            get { _country = setPropertyValue(_country, PropertyIds.CommunicationDetailCountry); return _country; }
            set { _country = value; }
        }
        #endregion

        #region Property: CountryISO
        /// <summary>
        /// CountryISO has its own backing field and id, separate from Country, so setting one
        /// leaves the other unchanged.
        /// </summary>
        private TrimStringProperty _countryISO;
        [DataMember(Name = DataPropertyIds.CommunicationDetailCountryISO)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailCountryISO, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty CountryISO
        {
            get { _countryISO = setPropertyValue(_countryISO, PropertyIds.CommunicationDetailCountryISO); return _countryISO; }
            set { _countryISO = value; }
        }
        #endregion

        #region Property: Dated
        /// <summary>
        /// Unlike Communication.Dated, this date is optional and documented for GET only, though it
        /// is still described as an object because it is a TrimDateTime.
        /// </summary>
        private TrimDateTime _dated;
        [DataMember(Name = DataPropertyIds.CommunicationDetailDated)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailDated, DataType = "object",
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimDateTime Dated
        {
            get { _dated = setPropertyValue(_dated, PropertyIds.CommunicationDetailDated); return _dated; }
            set { _dated = value; }
        }
        #endregion

        #region Property: Direction
        /// <summary>
        /// This member is typed by CommunicatorType, not by the CommunicationDirection enum used on
        /// the parent's Direction. Values valid for one are checked against a different allowable
        /// list than the other.
        /// </summary>
        private TrimProperty<CommunicatorType> _direction;
        [DataMember(Name = DataPropertyIds.CommunicationDetailDirection)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailDirection, DataType = ApiMemberDataTypes.String,
            IsRequired = false)]
        [ApiAllowableValues(DataPropertyIds.CommunicationDetailDirection, typeof(CommunicatorType))]
        public TrimProperty<CommunicatorType> Direction
        {
            // Direction carries no Verb, so it is documented without the GET-only restriction that
            // most other members here have.
            get { _direction = setPropertyValue(_direction, PropertyIds.CommunicationDetailDirection); return _direction; }
            set { _direction = value; }
        }
        #endregion

        #region Property: EmailAddress
        /// <summary>
        /// EmailAddress and FaxNumber are plain string members with no format rule expressed in the
        /// attributes, so any string passes the contract.
        /// </summary>
        private TrimStringProperty _emailAddress;
        [DataMember(Name = DataPropertyIds.CommunicationDetailEmailAddress)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailEmailAddress, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty EmailAddress
        {
            get { _emailAddress = setPropertyValue(_emailAddress, PropertyIds.CommunicationDetailEmailAddress); return _emailAddress; }
            set { _emailAddress = value; }
        }
        #endregion

        #region Property: FaxNumber
        private TrimStringProperty _faxNumber;
        [DataMember(Name = DataPropertyIds.CommunicationDetailFaxNumber)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailFaxNumber, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty FaxNumber
        {
            get { _faxNumber = setPropertyValue(_faxNumber, PropertyIds.CommunicationDetailFaxNumber); return _faxNumber; }
            set { _faxNumber = value; }
        }
        #endregion

        #region Property: Location
        /// <summary>
        /// Location is a LocationRef documented as an object, while LocationName below is a
        /// separate string member with its own id. Assigning one does not set the other.
        /// </summary>
        private LocationRef _location;
        [DataMember(Name = DataPropertyIds.CommunicationDetailLocation)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailLocation, DataType = "object",
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public LocationRef Location
        {
            get { _location = setPropertyValue(_location, PropertyIds.CommunicationDetailLocation); return _location; }
            set { _location = value; }
        }
        #endregion

        #region Property: LocationName
        private TrimStringProperty _locationName;
        [DataMember(Name = DataPropertyIds.CommunicationDetailLocationName)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailLocationName, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty LocationName
        {
            get { _locationName = setPropertyValue(_locationName, PropertyIds.CommunicationDetailLocationName); return _locationName; }
            set { _locationName = value; }
        }
        #endregion
        
        #region Property: Postcode
        private TrimStringProperty _postcode;
        [DataMember(Name = DataPropertyIds.CommunicationDetailPostcode)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailPostcode, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty Postcode
        {
            get { _postcode = setPropertyValue(_postcode, PropertyIds.CommunicationDetailPostcode); return _postcode; }
            set { _postcode = value; }
        }
        #endregion

        #region Property: RecordSent
        /// <summary>
        /// RecordSent is a RecordRef like the parent's Record but optional and GET-only here, and
        /// it is resolved through the CommunicationDetailRecordSent id.
        /// </summary>
        private RecordRef _recordSent;
        [DataMember(Name = DataPropertyIds.CommunicationDetailRecordSent)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailRecordSent, DataType = "object",
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public RecordRef RecordSent
        {
            get { _recordSent = setPropertyValue(_recordSent, PropertyIds.CommunicationDetailRecordSent); return _recordSent; }
            set { _recordSent = value; }
        }
        #endregion

        #region Property: Reference
        /// <summary>
        /// Reference is the only string member here with no Verb restriction, so its documentation
        /// is not limited to GET.
        /// </summary>
        private TrimStringProperty _reference;
        [DataMember(Name = DataPropertyIds.CommunicationDetailReference)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailReference, DataType = ApiMemberDataTypes.String,
            IsRequired = false)]
        public TrimStringProperty Reference
        {
            get { _reference = setPropertyValue(_reference, PropertyIds.CommunicationDetailReference); return _reference; }
            set { _reference = value; }
        }
        #endregion

        #region Property: Region
        private TrimStringProperty _region;
        [DataMember(Name = DataPropertyIds.CommunicationDetailRegion)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailRegion, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty Region
        {
            get { _region = setPropertyValue(_region, PropertyIds.CommunicationDetailRegion); return _region; }
            set { _region = value; }
        }
        #endregion

        #region Property: State
        /// <summary>
        /// State follows the same backing-field pattern, and its getter, like every other one in
        /// this class, writes to the field on each read.
        /// </summary>
        private TrimStringProperty _state;
        [DataMember(Name = DataPropertyIds.CommunicationDetailState)]
        [ApiMember(Name = DataPropertyIds.CommunicationDetailState, DataType = ApiMemberDataTypes.String,
            IsRequired = false, Verb = ServiceVerbs.GET)]
        public TrimStringProperty State
        {
            get { _state = setPropertyValue(_state, PropertyIds.CommunicationDetailState); return _state; }
            set { _state = value; }
        }
        #endregion
    }
}
