/*
 * Describes an electronic address belonging to a location as a serializable child object of type
 * LocationEAddress, with each attribute held in a Trim wrapper. Every getter passes its backing
 * field and a key to the inherited setPropertyValue, writes the result back into that field and
 * returns it. A read can therefore replace whatever a setter stored, while setters only assign the
 * field. The first four members use plain string keys and have no ApiMember attribute; the rest
 * use PropertyIds keys and appear in the API metadata. Every serialized name carries the
 * LocationEAddress prefix, so Name travels as LocationEAddressName.
 */
using IXVEVO.GARROLOR.Service;
using System.Runtime.Serialization;
using ServiceStack;
using System.Xml.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	public class LocationEAddressRef : TrimChildObject	
	{
		/// <summary>
		/// Supplies BaseObjectTypes.LocationEAddress through the abstract hook the base declares,
		/// which makes this override the one place in the class that ties the instance to an object
		/// type.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.LocationEAddress; }

		/// <summary>
		/// ActiveFrom
		/// </summary>
		[DataMember(Name="LocationEAddressActiveFrom")]
		public TrimDateTime ActiveFrom {
			get 
			{
				// Keyed by the literal "ActiveFrom" rather than a PropertyIds member, as are
				// ActiveTo, ActiveDescription and IsActive. A typo in such a string still
				// compiles, so these keys need the same care as the serialized names.
				_activeFrom = setPropertyValue(_activeFrom, "ActiveFrom");
				return _activeFrom;
			}
			set
			{
				// Only stores the wrapper, with no key or type check. The next read passes the
				// stored value through setPropertyValue again before returning it.
				_activeFrom = value;
			}
		}

		/// <summary>
		/// ActiveTo
		/// </summary>
		[DataMember(Name="LocationEAddressActiveTo")]
		public TrimDateTime ActiveTo {
			get 
			{
				_activeTo = setPropertyValue(_activeTo, "ActiveTo");
				return _activeTo;
			}
			set
			{
				_activeTo = value;
			}
		}

		/// <summary>
		/// ActiveDescription
		/// </summary>
		[DataMember(Name="LocationEAddressActiveDescription")]
		public TrimStringProperty ActiveDescription {
			get 
			{
				_activeDescription = setPropertyValue(_activeDescription, "ActiveDescription");
				return _activeDescription;
			}
			set
			{
				_activeDescription = value;
			}
		}

		/// <summary>
		/// IsActive
		/// </summary>
		[DataMember(Name="LocationEAddressIsActive")]
		public TrimProperty<bool> IsActive {
			get 
			{
				// IsActive and IsPreferred are both boolean wrappers, but only IsPreferred has an
				// ApiMember entry, because IsActive belongs to the undocumented string-keyed
				// group.
				_isActive = setPropertyValue(_isActive, "IsActive");
				return _isActive;
			}
			set
			{
				_isActive = value;
			}
		}

		/// <summary>
		/// Description
		/// </summary>
		[DataMember(Name="LocationEAddressDescription")]
    	[ApiMember(Name="LocationEAddressDescription", DataType="string", IsRequired=false)]
		public TrimStringProperty Description
		{
			get 
			{
				// From here on the keys are PropertyIds members, so a key missing from that enum
				// is a compile error instead of a silent mismatch.
				_description = setPropertyValue(_description, PropertyIds.LocationEAddressDescription);
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		/// <summary>
		/// ElectronicAddressData
		/// </summary>
		[DataMember(Name="LocationEAddressElectronicAddressData")]
    	[ApiMember(Name="LocationEAddressElectronicAddressData", DataType="string", IsRequired=false)]
		public TrimStringProperty ElectronicAddressData
		{
			get 
			{
				_electronicAddressData = setPropertyValue(_electronicAddressData, PropertyIds.LocationEAddressElectronicAddressData);
				return _electronicAddressData;
			}
			set
			{
				_electronicAddressData = value;
			}
		}

		/// <summary>
		/// ElectronicAddressType
		/// </summary>
		[DataMember(Name="LocationEAddressElectronicAddressType")]
    	[ApiMember(Name="LocationEAddressElectronicAddressType", DataType="string", IsRequired=false)]
    	[ApiAllowableValues("LocationEAddressElectronicAddressType", typeof(EAddressType))]
		public TrimProperty<EAddressType> ElectronicAddressType
		{
			// ApiMember declares DataType "string", but the value is typed as EAddressType.
			// ApiAllowableValues lists that enum's names as the accepted values, so a client sends
			// an enum name such as the text of one EAddressType member.
			get 
			{
				_electronicAddressType = setPropertyValue(_electronicAddressType, PropertyIds.LocationEAddressElectronicAddressType);
				return _electronicAddressType;
			}
			set
			{
				_electronicAddressType = value;
			}
		}

		/// <summary>
		/// EmailAddressTypeString
		/// </summary>
		[DataMember(Name="LocationEAddressEmailAddressTypeString")]
    	[ApiMember(Name="LocationEAddressEmailAddressTypeString", DataType="string", IsRequired=false)]
		public TrimStringProperty EmailAddressTypeString
		{
			get 
			{
				_emailAddressTypeString = setPropertyValue(_emailAddressTypeString, PropertyIds.LocationEAddressEmailAddressTypeString);
				return _emailAddressTypeString;
			}
			set
			{
				_emailAddressTypeString = value;
			}
		}

		/// <summary>
		/// EStoreId
		/// </summary>
		[DataMember(Name="LocationEAddressEStoreId")]
    	[ApiMember(Name="LocationEAddressEStoreId", DataType="string", IsRequired=false,Verb="GET")]
		public TrimStringProperty EStoreId
		{
			// EStoreId and Name set Verb="GET" on their ApiMember, so the metadata documents them
			// for GET requests only. The setter itself accepts a value regardless of verb.
			get 
			{
				_eStoreId = setPropertyValue(_eStoreId, PropertyIds.LocationEAddressEStoreId);
				return _eStoreId;
			}
			set
			{
				_eStoreId = value;
			}
		}

		/// <summary>
		/// IsPreferred
		/// </summary>
		[DataMember(Name="LocationEAddressIsPreferred")]
    	[ApiMember(Name="LocationEAddressIsPreferred", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> IsPreferred
		{
			get 
			{
				_isPreferred = setPropertyValue(_isPreferred, PropertyIds.LocationEAddressIsPreferred);
				return _isPreferred;
			}
			set
			{
				_isPreferred = value;
			}
		}

		/// <summary>
		/// Name
		/// </summary>
		[DataMember(Name="LocationEAddressName")]
    	[ApiMember(Name="LocationEAddressName", DataType="string", IsRequired=false,Verb="GET")]
		public TrimStringProperty Name
		{
			get 
			{
				_name = setPropertyValue(_name, PropertyIds.LocationEAddressName);
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		// Declare all private variables ..
		TrimDateTime _activeFrom;
		/// <summary>
		/// Backing fields have no initializers, so each one starts null until a setter runs or the
		/// first getter call stores what setPropertyValue returns.
		/// </summary>
		TrimDateTime _activeTo;
		TrimStringProperty _activeDescription;
		TrimProperty<bool> _isActive;
		TrimStringProperty _description;
		TrimStringProperty _electronicAddressData;
		TrimProperty<EAddressType> _electronicAddressType;
		TrimStringProperty _emailAddressTypeString;
		TrimStringProperty _eStoreId;
		TrimProperty<bool> _isPreferred;
		TrimStringProperty _name;
	}
}
