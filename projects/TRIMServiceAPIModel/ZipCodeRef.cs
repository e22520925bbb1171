/*
 * Models a postal code reference for the service API. getTrimType reports the ZipCode type to the
 * TrimMainObjectRef base. All five properties are string wrappers whose getters pass the backing
 * field and a PropertyIds key to setPropertyValue, store the result and return it, while setters
 * assign the field directly. None of them is GET-only.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Xml.Serialization;
    using IXVEVO.GARROLOR.ServiceModel.DataMemberGroups;
    using System.Runtime.Serialization;
    using ServiceStack;
    using System.Linq.Expressions;

    [DataContract]
    public class ZipCodeRef : TrimMainObjectRef
    {

		/// <summary>
		/// Returns the fixed ZipCode type to the base class on every call.
		/// </summary>
		protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ZipCode;
        }


		/// <summary>
		/// City's ApiMember is IsRequired=true, as is Postcode's below. The flag is documentation
		/// only, since the setters accept null.
		/// </summary>
		TrimStringProperty _city;

		/// <summary>
		/// [JSON name ZipCodeCity] ZipCode record City
		/// </summary>
		 [ApiMember(Name="ZipCodeCity", DataType="string", IsRequired=true)]    
        [DataMember(Name="ZipCodeCity")]
        public TrimStringProperty City
        {
		    get { 
		        _city = setPropertyValue(_city,PropertyIds.ZipCodeCity);
		        return _city;
            }
            set
            {
                _city = value;
            }

        }

	
		/// <summary>
		/// Country, Region and State are optional string wrappers documented with IsRequired=false.
		/// </summary>
		TrimStringProperty _country;

		/// <summary>
		/// [JSON name ZipCodeCountry] ZipCode record Country
		/// </summary>
		 [ApiMember(Name="ZipCodeCountry", DataType="string", IsRequired=false)]    
        [DataMember(Name="ZipCodeCountry")]
        public TrimStringProperty Country
        {
		    get { 
		        _country = setPropertyValue(_country,PropertyIds.ZipCodeCountry);
		        return _country;
            }
            set
            {
                _country = value;
            }

        }

	
		TrimStringProperty _postcode;

		/// <summary>
		/// [JSON name ZipCodePostcode] ZipCode record Postcode
		/// </summary>
		 [ApiMember(Name="ZipCodePostcode", DataType="string", IsRequired=true)]    
        [DataMember(Name="ZipCodePostcode")]
        public TrimStringProperty Postcode
        {
		    get { 
		        // The key is PropertyIds.ZipCodePostcode, and the result of setPropertyValue
		        // replaces the field on every read.
		        _postcode = setPropertyValue(_postcode,PropertyIds.ZipCodePostcode);
		        return _postcode;
            }
            set
            {
                _postcode = value;
            }

        }

	
		TrimStringProperty _region;

		/// <summary>
		/// [JSON name ZipCodeRegion] ZipCode record Region
		/// </summary>
		 [ApiMember(Name="ZipCodeRegion", DataType="string", IsRequired=false)]    
        [DataMember(Name="ZipCodeRegion")]
        public TrimStringProperty Region
        {
		    get { 
		        _region = setPropertyValue(_region,PropertyIds.ZipCodeRegion);
		        return _region;
            }
            set
            {
                _region = value;
            }

        }

	
		TrimStringProperty _state;

		/// <summary>
		/// [JSON name ZipCodeState] ZipCode record State
		/// </summary>
		 [ApiMember(Name="ZipCodeState", DataType="string", IsRequired=false)]    
        [DataMember(Name="ZipCodeState")]
        public TrimStringProperty State
        {
		    get { 
		        _state = setPropertyValue(_state,PropertyIds.ZipCodeState);
		        return _state;
            }
            set
            {
                _state = value;
            }

        }


	}
}
