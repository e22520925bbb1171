/*
 * Describes a ZipCode main object posted to /ZipCode and typed to return ZipCodesResponse. It also
 * implements INewCopy through a nullable NewType property. The five address properties each wrap a
 * private field that the getter routes, with its PropertyIds entry, through setPropertyValue and
 * caches; setters only assign. NewType is a plain auto-property and never goes through
 * setPropertyValue. City and Postcode are the required properties.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/ZipCode", "POST")]
    [Api(Description="Update a ZipCode object.", BodyParameter=0)]
    [DataContract]
    public class ZipCode : TrimMainObject, IReturn<ZipCodesResponse>, INewCopy
    {
        /// <summary>
        /// The address fields are null until assigned or read through their getters.
        /// </summary>
        TrimStringProperty _city;
        TrimStringProperty _country;
        TrimStringProperty _postcode;
        TrimStringProperty _region;
        TrimStringProperty _state;
        /// <summary>
        /// getTrimType tells the base class this object is a BaseObjectTypes.ZipCode.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ZipCode;
        }
        /// <summary>Gets\Sets the new type of copy (or not a new copy).</summary>
        /// <value>The type of the new.</value>
        [DataMember(Name="ZipCodeNewType")]
        [ApiMember(Name="ZipCodeNewType", DataType="string", IsRequired=false, Verb="POST", Description="Leave as Default unless creating a New Copy.")]
        [ApiAllowableValues("ZipCodeNewType", "Default", "Copy")]
        public NewType? NewType { get; set; }
        /// <summary>Gets\Sets the city.</summary>
        /// <value>The city.</value>
        [DataMember(Name="ZipCodeCity")]
        [ApiMember(Name="ZipCodeCity", DataType="string", IsRequired=true)]
        public TrimStringProperty City
        {
            get
            {
                // The field is replaced by setPropertyValue's result, so each later read passes
                // the cached value back in.
                _city = this.setPropertyValue<TrimStringProperty>(_city, PropertyIds.ZipCodeCity);
                return _city;
            }
            set
            {
                // The setter stores the value as given; it reaches setPropertyValue only on the
                // next get.
                _city = value;
            }
        }
        /// <summary>Gets\Sets the country.</summary>
        /// <value>The country.</value>
        [DataMember(Name="ZipCodeCountry")]
        [ApiMember(Name="ZipCodeCountry", DataType="string", IsRequired=false)]
        public TrimStringProperty Country
        {
            get
            {
                _country = this.setPropertyValue<TrimStringProperty>(_country, PropertyIds.ZipCodeCountry);
                return _country;
            }
            set
            {
                _country = value;
            }
        }
        /// <summary>Gets\Sets the postcode.</summary>
        /// <value>The postcode.</value>
        [DataMember(Name="ZipCodePostcode")]
        [ApiMember(Name="ZipCodePostcode", DataType="string", IsRequired=true)]
        public TrimStringProperty Postcode
        {
            get
            {
                // Postcode is required alongside City; Country, Region and State are optional.
                _postcode = this.setPropertyValue<TrimStringProperty>(_postcode, PropertyIds.ZipCodePostcode);
                return _postcode;
            }
            set
            {
                _postcode = value;
            }
        }
        /// <summary>Gets\Sets the region.</summary>
        /// <value>The region.</value>
        [DataMember(Name="ZipCodeRegion")]
        [ApiMember(Name="ZipCodeRegion", DataType="string", IsRequired=false)]
        public TrimStringProperty Region
        {
            get
            {
                _region = this.setPropertyValue<TrimStringProperty>(_region, PropertyIds.ZipCodeRegion);
                return _region;
            }
            set
            {
                _region = value;
            }
        }
        /// <summary>Gets\Sets the state.</summary>
        /// <value>The state.</value>
        [DataMember(Name="ZipCodeState")]
        [ApiMember(Name="ZipCodeState", DataType="string", IsRequired=false)]
        public TrimStringProperty State
        {
            get
            {
                // State follows the same pattern under PropertyIds.ZipCodeState, with no link to
                // Region or Country in this class.
                _state = this.setPropertyValue<TrimStringProperty>(_state, PropertyIds.ZipCodeState);
                return _state;
            }
            set
            {
                _state = value;
            }
        }
    }
}
