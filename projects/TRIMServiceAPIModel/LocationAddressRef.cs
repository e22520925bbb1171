namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Linq;
    using System.Runtime.Serialization;
    using ServiceStack;
    using TrimDataSets;


    /// <summary>
    /// Reference object for one address of a location. It derives from TrimChildObject rather than
    /// TrimMainObjectRef, and uses the same read-through pattern: each getter stores the result of
    /// setPropertyValue in its field before returning it.
    /// </summary>
    [DataContract]
    public class LocationAddressRef : TrimChildObject
    {
        /// <summary>
        /// Reports the object type of this reference; the base class decides how the value is used.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.LocationAddress;
        }

        /// <summary>
        /// The active-period members carry no ApiMember attribute and are passed without a property
        /// id, matching KeywordRef.
        /// </summary>
        TrimDateTime _activeFrom;
        /// <summary>
        /// Start date and time that the address is active from
        /// </summary>
        [DataMember(Name = "LocationAddressActiveFrom")]
        public TrimDateTime ActiveFrom
        {
            get
            {
                _activeFrom = setPropertyValue(_activeFrom);
                return _activeFrom;
            }
            set
            {
                _activeFrom = value;
            }
        }

        TrimDateTime _activeTo;
        /// <summary>
        /// End date and time that the address is active to
        /// </summary>
        [DataMember(Name = "LocationAddressActiveTo")]
        public TrimDateTime ActiveTo
        {
            get
            {
                _activeTo = setPropertyValue(_activeTo);
                return _activeTo;
            }
            set
            {
                _activeTo = value;
            }
        }

        TrimStringProperty _activeDescription;
        /// <summary>
        /// Description of the address active period
        /// </summary>
        [DataMember(Name = "LocationAddressActiveDescription")]
        public TrimStringProperty ActiveDescription
        {
            get
            {
                _activeDescription = setPropertyValue(_activeDescription);
                return _activeDescription;
            }
            set
            {
                _activeDescription = value;
            }
        }

        /// <summary>
        /// Per its summary this can be false while the Active attribute is true, for a pending or
        /// expired address, so it is not a plain copy of the date range.
        /// </summary>
        TrimProperty<bool> _isActive;
        /// <summary>
        /// True if the address is currently active. This field indicates the active status
        /// of all the addresses belonging to a location, regardless of their date ranges
        /// or Active attribute. False indicates that an address is inactive because it is
        /// marked as terminated or it has an inactive date range. However, IsActive might
        /// be False while the Active attribute is True if the address is pending or has
        /// expired.
        /// </summary>
        [DataMember(Name = "LocationAddressIsActive")]
        public TrimProperty<bool> IsActive
        {
            get
            {
                _isActive = setPropertyValue(_isActive);
                return _isActive;
            }
            set
            {
                _isActive = value;
            }
        }

        /// <summary>
        /// Multiple lines travel as a single string with [RT] between lines, so a client splitting
        /// or joining address lines has to use that delimiter.
        /// </summary>
        TrimStringProperty _addressLines;
        /// <summary>
        /// The Address Lines for this Location. The line breaks are represented by a
        /// delimiter pattern:  [RT].
        /// </summary>
        [DataMember(Name = "LocationAddressAddressLines")]
        [ApiMember(Name = "LocationAddressAddressLines", DataType = "string", IsRequired = false)]
        public TrimStringProperty AddressLines
        {
            get
            {
                _addressLines = setPropertyValue(_addressLines, PropertyIds.LocationAddressAddressLines);
                return _addressLines;
            }
            set
            {
                _addressLines = value;
            }
        }

        /// <summary>
        /// Documented as a string whose allowed values are the AddressTypes names, although the
        /// field holds the enum wrapped in TrimProperty.
        /// </summary>
        TrimProperty<AddressTypes> _addressType;
        /// <summary>
        /// The address type
        /// </summary>
        [DataMember(Name = "LocationAddressAddressType")]
        [ApiMember(Name = "LocationAddressAddressType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("LocationAddressAddressType", typeof(AddressTypes))]
        public TrimProperty<AddressTypes> AddressType
        {
            get
            {
                _addressType = setPropertyValue(_addressType, PropertyIds.LocationAddressAddressType);
                return _addressType;
            }
            set
            {
                _addressType = value;
            }
        }

        TrimStringProperty _city;
        /// <summary>
        /// The city of the location address.
        /// </summary>
        [DataMember(Name = "LocationAddressCity")]
        [ApiMember(Name = "LocationAddressCity", DataType = "string", IsRequired = false)]
        public TrimStringProperty City
        {
            get
            {
                _city = setPropertyValue(_city, PropertyIds.LocationAddressCity);
                return _city;
            }
            set
            {
                _city = value;
            }
        }

        TrimStringProperty _country;
        /// <summary>
        /// The Country component of the address.
        /// </summary>
        [DataMember(Name = "LocationAddressCountry")]
        [ApiMember(Name = "LocationAddressCountry", DataType = "string", IsRequired = false)]
        public TrimStringProperty Country
        {
            get
            {
                _country = setPropertyValue(_country, PropertyIds.LocationAddressCountry);
                return _country;
            }
            set
            {
                _country = value;
            }
        }

        TrimStringProperty _description;
        /// <summary>
        /// The Address Description.
        /// </summary>
        [DataMember(Name = "LocationAddressDescription")]
        [ApiMember(Name = "LocationAddressDescription", DataType = "string", IsRequired = false)]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue(_description, PropertyIds.LocationAddressDescription);
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Documented for GET only. Per its summary the current address cannot be terminated or
        /// made inactive; that rule is not applied in this class.
        /// </summary>
        TrimProperty<bool> _isCurrent;
        /// <summary>
        /// True when this Address is the Current address for the Location. The Current
        /// address cannot be marked terminated or marked Inactive.
        /// </summary>
        [DataMember(Name = "LocationAddressIsCurrent")]
        [ApiMember(Name = "LocationAddressIsCurrent", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsCurrent
        {
            get
            {
                _isCurrent = setPropertyValue(_isCurrent, PropertyIds.LocationAddressIsCurrent);
                return _isCurrent;
            }
            set
            {
                _isCurrent = value;
            }
        }

        TrimStringProperty _postcode;
        /// <summary>
        /// The Postcode component of the address. Some countries refer to this as ZIP
        /// Code.
        /// </summary>
        [DataMember(Name = "LocationAddressPostcode")]
        [ApiMember(Name = "LocationAddressPostcode", DataType = "string", IsRequired = false)]
        public TrimStringProperty Postcode
        {
            get
            {
                _postcode = setPropertyValue(_postcode, PropertyIds.LocationAddressPostcode);
                return _postcode;
            }
            set
            {
                _postcode = value;
            }
        }

        TrimStringProperty _region;
        /// <summary>
        /// The Region component of the address.
        /// </summary>
        [DataMember(Name = "LocationAddressRegion")]
        [ApiMember(Name = "LocationAddressRegion", DataType = "string", IsRequired = false)]
        public TrimStringProperty Region
        {
            get
            {
                _region = setPropertyValue(_region, PropertyIds.LocationAddressRegion);
                return _region;
            }
            set
            {
                _region = value;
            }
        }

        TrimStringProperty _state;
        /// <summary>
        /// The State component of the address.
        /// </summary>
        [DataMember(Name = "LocationAddressState")]
        [ApiMember(Name = "LocationAddressState", DataType = "string", IsRequired = false)]
        public TrimStringProperty State
        {
            get
            {
                _state = setPropertyValue(_state, PropertyIds.LocationAddressState);
                return _state;
            }
            set
            {
                _state = value;
            }
        }
    }
}
