/*
 * Declares the LocationAddress request type posted to /LocationAddress, a TrimChildObject subclass
 * that declares no IReturn response type. Its properties fall into two groups. The first four
 * (ActiveFrom, ActiveTo, ActiveDescription and IsActive) key setPropertyValue with a string
 * literal and carry only a DataMember attribute, so they are serialized but get no ApiMember
 * metadata. The remaining members use PropertyIds keys and ApiMember entries, and none of them is
 * marked required. Every getter reassigns its field from setPropertyValue, and every setter
 * assigns directly.
 */
using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Request for Updating existing LocationAddress objects.
    /// </summary>
    [Route("/LocationAddress", "POST")]
    [Api("Update a LocationAddress object.",
        BodyParameter = 0
        )]
    [DataContract]
    public class LocationAddress : TrimChildObject
    {
        /// <summary>
        /// Gets the base type dynamically, allows it to be derived.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Reports LocationAddress as the object type.
            return BaseObjectTypes.LocationAddress;
        }

        #region Fields

        /// <summary>
        /// ActiveFrom calls the setPropertyValue overload that takes a string rather than a
        /// PropertyIds value. The literal "ActiveFrom" is passed unchanged, so renaming the C#
        /// property would not change the key.
        /// </summary>
        private TrimDateTime _activeFrom;
        /// <summary>
        /// Defines the ActiveFrom property.
        /// </summary>
        [DataMember(Name = "LocationAddressActiveFrom")]
        public TrimDateTime ActiveFrom
        {
            get { _activeFrom = setPropertyValue(_activeFrom, "ActiveFrom"); return _activeFrom; }
            set { _activeFrom = value; }
        }


        private TrimDateTime _activeTo;
        /// <summary>
        /// Defines the ActiveTo property.
        /// </summary>
        [DataMember(Name = "LocationAddressActiveTo")]
        public TrimDateTime ActiveTo
        {
            // Uses the same string-keyed pattern as ActiveFrom, here with the key "ActiveTo".
            get { _activeTo = setPropertyValue(_activeTo, "ActiveTo"); return _activeTo; }
            set { _activeTo = value; }
        }


        /// <summary>
        /// ActiveDescription has no ApiMember, so the generated metadata does not list it. It is
        /// still serialized under its DataMember name, LocationAddressActiveDescription.
        /// </summary>
        private TrimStringProperty _activeDescription;
        /// <summary>
        /// Defines the ActiveDescription property.
        /// </summary>
        [DataMember(Name = "LocationAddressActiveDescription")]
        public TrimStringProperty ActiveDescription
        {
            get { _activeDescription = setPropertyValue(_activeDescription, "ActiveDescription"); return _activeDescription; }
            set { _activeDescription = value; }
        }


        /// <summary>
        /// IsActive is keyed by a string, while IsCurrent below uses
        /// PropertyIds.LocationAddressIsCurrent and is documented as GET-only. This class keeps the
        /// two flags as separate fields with no link between them.
        /// </summary>
        private TrimProperty<bool> _isActive;
        /// <summary>
        /// Defines the IsActive property.
        /// </summary>
        [DataMember(Name = "LocationAddressIsActive")]
        public TrimProperty<bool> IsActive
        {
            get { _isActive = setPropertyValue(_isActive, "IsActive"); return _isActive; }
            set { _isActive = value; }
        }


        /// <summary>
        /// From this member on, each property is keyed by a PropertyIds value and documented
        /// through ApiMember, and none is marked required.
        /// </summary>
        private TrimStringProperty _addressLines;
        /// <summary>
        /// Defines the AddressLines property.
        /// </summary>
        [DataMember(Name = "LocationAddressAddressLines")]
        [ApiMember(Name = "LocationAddressAddressLines", DataType = "string", IsRequired = false)]
        public TrimStringProperty AddressLines
        {
            get { _addressLines = setPropertyValue(_addressLines, PropertyIds.LocationAddressAddressLines); return _addressLines; }
            set { _addressLines = value; }
        }


        /// <summary>
        /// AddressType takes a value of the AddressTypes enum. Its allowable values come from that
        /// enum type and it is documented as a string.
        /// </summary>
        private TrimProperty<AddressTypes> _addressType;
        /// <summary>
        /// Defines the AddressType property.
        /// </summary>
        [DataMember(Name = "LocationAddressAddressType")]
        [ApiAllowableValues("LocationAddressAddressType", typeof(AddressTypes))]
        [ApiMember(Name = "LocationAddressAddressType", DataType = "string", IsRequired = false)]
        public TrimProperty<AddressTypes> AddressType
        {
            get { _addressType = setPropertyValue(_addressType, PropertyIds.LocationAddressAddressType); return _addressType; }
            set { _addressType = value; }
        }


        private TrimStringProperty _city;
        /// <summary>
        /// Defines the City property.
        /// </summary>
        [DataMember(Name = "LocationAddressCity")]
        [ApiMember(Name = "LocationAddressCity", DataType = "string", IsRequired = false)]
        public TrimStringProperty City
        {
            get { _city = setPropertyValue(_city, PropertyIds.LocationAddressCity); return _city; }
            set { _city = value; }
        }


        private TrimStringProperty _country;
        /// <summary>
        /// Defines the Country property.
        /// </summary>
        [DataMember(Name = "LocationAddressCountry")]
        [ApiMember(Name = "LocationAddressCountry", DataType = "string", IsRequired = false)]
        public TrimStringProperty Country
        {
            get { _country = setPropertyValue(_country, PropertyIds.LocationAddressCountry); return _country; }
            set { _country = value; }
        }


        private TrimStringProperty _description;
        /// <summary>
        /// Defines the Description property.
        /// </summary>
        [DataMember(Name = "LocationAddressDescription")]
        [ApiMember(Name = "LocationAddressDescription", DataType = "string", IsRequired = false)]
        public TrimStringProperty Description
        {
            get { _description = setPropertyValue(_description, PropertyIds.LocationAddressDescription); return _description; }
            set { _description = value; }
        }


        private TrimProperty<bool> _isCurrent;
        /// <summary>
        /// Defines the IsCurrent property.
        /// </summary>
        [DataMember(Name = "LocationAddressIsCurrent")]
        [ApiMember(Name = "LocationAddressIsCurrent", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsCurrent
        {
            // IsCurrent is the only member here marked with Verb = "GET", so the metadata shows it
            // for reads only.
            get { _isCurrent = setPropertyValue(_isCurrent, PropertyIds.LocationAddressIsCurrent); return _isCurrent; }
            set { _isCurrent = value; }
        }


        private TrimStringProperty _postcode;
        /// <summary>
        /// Defines the Postcode property.
        /// </summary>
        [DataMember(Name = "LocationAddressPostcode")]
        [ApiMember(Name = "LocationAddressPostcode", DataType = "string", IsRequired = false)]
        public TrimStringProperty Postcode
        {
            get { _postcode = setPropertyValue(_postcode, PropertyIds.LocationAddressPostcode); return _postcode; }
            set { _postcode = value; }
        }


        private TrimStringProperty _region;
        /// <summary>
        /// Defines the Region property.
        /// </summary>
        [DataMember(Name = "LocationAddressRegion")]
        [ApiMember(Name = "LocationAddressRegion", DataType = "string", IsRequired = false)]
        public TrimStringProperty Region
        {
            get { _region = setPropertyValue(_region, PropertyIds.LocationAddressRegion); return _region; }
            set { _region = value; }
        }


        private TrimStringProperty _state;
        /// <summary>
        /// Defines the State property.
        /// </summary>
        [DataMember(Name = "LocationAddressState")]
        [ApiMember(Name = "LocationAddressState", DataType = "string", IsRequired = false)]
        public TrimStringProperty State
        {
            // State is the last member. Its getter follows the same reassign-and-return step as
            // every other getter in the class.
            get { _state = setPropertyValue(_state, PropertyIds.LocationAddressState); return _state; }
            set { _state = value; }
        }


        #endregion
    }
}
