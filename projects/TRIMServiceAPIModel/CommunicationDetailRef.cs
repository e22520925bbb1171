using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;
using System.Linq;
using System.Runtime.Serialization;

/// <summary>
/// Auto generated with GenApiDefs. Do not change directly
/// </summary>
namespace IXVEVO.GARROLOR.ServiceModel 
{	
	///<summary>
	///Enables the viewing of all communication records of an entity, i.e. you can view all actions, notes, phone and faxes that have ever gone out to a given entity or come from an entity, directly or indirectly
	///</summary>
	[DataContract]
	public class CommunicationDetailRef : TrimChildObject
	{		
		/// <summary>
		/// As in ClassificationRef, each field is reassigned from base.setPropertyValue whenever
		/// its getter runs, so reading a property can replace a value set earlier.
		/// </summary>
		private TrimStringProperty _addressDescription;
		private TrimStringProperty _addressDescriptionISO;
		private TrimStringProperty _addressLines;
		private TrimProperty<SnapAddressType> _addressType;
		private TrimStringProperty _city;
		private TrimStringProperty _country;
		private TrimStringProperty _countryISO;
		private TrimDateTime _dated;
		private TrimProperty<CommunicatorType> _direction;
		private TrimStringProperty _emailAddress;
		private TrimStringProperty _faxNumber;
		private TrimStringProperty _locationName;
		private TrimStringProperty _postcode;
		private TrimStringProperty _reference;
		private TrimStringProperty _region;
		private TrimStringProperty _state;
		
		/// <summary>
		/// Ties this child object to the CommunicationDetail type for the base class lookups.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.CommunicationDetail;}
		
		///<summary>
		///Description of the address of a communication
		///</summary>
		[DataMember(Name = "CommunicationDetailAddressDescription")]
		[ApiMember(Name="CommunicationDetailAddressDescription", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty AddressDescription
		{
			// Every key here is a PropertyIds member whose name equals this property's wire name.
			// Keep the two in step if a property is added.
			get { _addressDescription = base.setPropertyValue(_addressDescription, PropertyIds.CommunicationDetailAddressDescription); return _addressDescription; }
			set { _addressDescription = value; }
		}	

		///<summary>
		///Description of a communication address in ISO standard, such as China (People's Republic of) in English
		///</summary>
		[DataMember(Name = "CommunicationDetailAddressDescriptionISO")]
		[ApiMember(Name="CommunicationDetailAddressDescriptionISO", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty AddressDescriptionISO
		{
			get { _addressDescriptionISO = base.setPropertyValue(_addressDescriptionISO, PropertyIds.CommunicationDetailAddressDescriptionISO); return _addressDescriptionISO; }
			set { _addressDescriptionISO = value; }
		}	

		///<summary>
		///Full lines of the address written to the document as a standard  addressOne\naddressTwo\naddressThree etc.,  TRIM only ever caters for 4 lines although the attribute name is plural. Any HTML formatting is removed, with newlines &lt;br&gt;s, &lt;p&gt;s and 4 spaces turned into tabs
		///</summary>
		[DataMember(Name = "CommunicationDetailAddressLines")]
		[ApiMember(Name="CommunicationDetailAddressLines", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty AddressLines
		{
			// The value is a single string rather than an array. Lines are separated inside the
			// text, as the summary above describes.
			get { _addressLines = base.setPropertyValue(_addressLines, PropertyIds.CommunicationDetailAddressLines); return _addressLines; }
			set { _addressLines = value; }
		}	

		///<summary>
		///Matches the type of the address, indicated where the address was stored if available
		///</summary>
		[DataMember(Name = "CommunicationDetailAddressType")]
		[ApiAllowableValues("CommunicationDetailAddressType", typeof(SnapAddressType))]
		[ApiMember(Name="CommunicationDetailAddressType", DataType="string", IsRequired=false, Verb="GET")]
		public TrimProperty<SnapAddressType> AddressType
		{
			// The SnapAddressType members are published as the allowed string values through
			// ApiAllowableValues.
			get { _addressType = base.setPropertyValue(_addressType, PropertyIds.CommunicationDetailAddressType); return _addressType; }
			set { _addressType = value; }
		}	

		///<summary>
		///The city part of the address
		///</summary>
		[DataMember(Name = "CommunicationDetailCity")]
		[ApiMember(Name="CommunicationDetailCity", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty City
		{
			get { _city = base.setPropertyValue(_city, PropertyIds.CommunicationDetailCity); return _city; }
			set { _city = value; }
		}	

		///<summary>
		///The country part of the address
		///</summary>
		[DataMember(Name = "CommunicationDetailCountry")]
		[ApiMember(Name="CommunicationDetailCountry", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Country
		{
			get { _country = base.setPropertyValue(_country, PropertyIds.CommunicationDetailCountry); return _country; }
			set { _country = value; }
		}	

		///<summary>
		///The country part of the address, in ISO standard, such as China (People's Republic of) in English
		///</summary>
		[DataMember(Name = "CommunicationDetailCountryISO")]
		[ApiMember(Name="CommunicationDetailCountryISO", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty CountryISO
		{
			get { _countryISO = base.setPropertyValue(_countryISO, PropertyIds.CommunicationDetailCountryISO); return _countryISO; }
			set { _countryISO = value; }
		}	

		///<summary>
		///Date the communication entry was originally made
		///</summary>
		[DataMember(Name = "CommunicationDetailDated")]
		[ApiMember(Name="CommunicationDetailDated", DataType="object", IsRequired=false, Verb="GET")]
		public TrimDateTime Dated
		{
			// TrimDateTime is documented as DataType "object" rather than "string", unlike the
			// other properties.
			get { _dated = base.setPropertyValue(_dated, PropertyIds.CommunicationDetailDated); return _dated; }
			set { _dated = value; }
		}	

		///<summary>
		///Indicates the direction, in or out, of the communication
		///</summary>
		[DataMember(Name = "CommunicationDetailDirection")]
		[ApiAllowableValues("CommunicationDetailDirection", typeof(CommunicatorType))]
		[ApiMember(Name="CommunicationDetailDirection", DataType="string", IsRequired=false)]
		public TrimProperty<CommunicatorType> Direction
		{
			// Direction and Reference are the only properties in this class whose ApiMember gives
			// no Verb. All the others give Verb="GET".
			get { _direction = base.setPropertyValue(_direction, PropertyIds.CommunicationDetailDirection); return _direction; }
			set { _direction = value; }
		}	

		///<summary>
		///Email address of a communication
		///</summary>
		[DataMember(Name = "CommunicationDetailEmailAddress")]
		[ApiMember(Name="CommunicationDetailEmailAddress", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty EmailAddress
		{
			get { _emailAddress = base.setPropertyValue(_emailAddress, PropertyIds.CommunicationDetailEmailAddress); return _emailAddress; }
			set { _emailAddress = value; }
		}	

		///<summary>
		///Fax number of a communication
		///</summary>
		[DataMember(Name = "CommunicationDetailFaxNumber")]
		[ApiMember(Name="CommunicationDetailFaxNumber", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty FaxNumber
		{
			get { _faxNumber = base.setPropertyValue(_faxNumber, PropertyIds.CommunicationDetailFaxNumber); return _faxNumber; }
			set { _faxNumber = value; }
		}	

		///<summary>
		///The (user entered) address display name of a communication
		///</summary>
		[DataMember(Name = "CommunicationDetailLocationName")]
		[ApiMember(Name="CommunicationDetailLocationName", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty LocationName
		{
			get { _locationName = base.setPropertyValue(_locationName, PropertyIds.CommunicationDetailLocationName); return _locationName; }
			set { _locationName = value; }
		}	

		///<summary>
		///The postcode part of the address
		///</summary>
		[DataMember(Name = "CommunicationDetailPostcode")]
		[ApiMember(Name="CommunicationDetailPostcode", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Postcode
		{
			get { _postcode = base.setPropertyValue(_postcode, PropertyIds.CommunicationDetailPostcode); return _postcode; }
			set { _postcode = value; }
		}	

		///<summary>
		///May contain extra reference information
		///</summary>
		[DataMember(Name = "CommunicationDetailReference")]
		[ApiMember(Name="CommunicationDetailReference", DataType="string", IsRequired=false)]
		public TrimStringProperty Reference
		{
			get { _reference = base.setPropertyValue(_reference, PropertyIds.CommunicationDetailReference); return _reference; }
			set { _reference = value; }
		}	

		///<summary>
		///The region part of the address
		///</summary>
		[DataMember(Name = "CommunicationDetailRegion")]
		[ApiMember(Name="CommunicationDetailRegion", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Region
		{
			get { _region = base.setPropertyValue(_region, PropertyIds.CommunicationDetailRegion); return _region; }
			set { _region = value; }
		}	

		///<summary>
		///The state part of the address
		///</summary>
		[DataMember(Name = "CommunicationDetailState")]
		[ApiMember(Name="CommunicationDetailState", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty State
		{
			get { _state = base.setPropertyValue(_state, PropertyIds.CommunicationDetailState); return _state; }
			set { _state = value; }
		}	

		/// <summary>
		/// The parameterless constructor does nothing, so all fields start null.
		/// </summary>
		public CommunicationDetailRef()  
		{
		}
	}
//----------------------------------
}
