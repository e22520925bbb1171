using System;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Properties and methods for LocationEAddress that objects are loaded from and saved to.
	/// </summary>
	[Api("Update a LocationEAddress object.", BodyParameter = 0)]
	[DataContract]
	[Route("/LocationEAddress", Verbs = "POST")]
	public class LocationEAddress : TrimChildObject
	{
		/// <summary>
		/// Action method (to be called from client to server side generated code.)
		/// </summary>
		[DataMember]
		[ApiMember(DataType = "object", Description = "Sets up this LocEAddress object as an email LocEAddress of the nominated email address, name and type (as used in MAPI systems.)", Name = "SetEmailAddress", IsRequired = false, Verb = "POST")]
		[MainObjectActionProperty]
		[MainActionRoute]
		public SetEmailAddress SetEmailAddress { get; set; }

		/// <summary>
		/// A temporary set property to assist if associating a document with this child record.
		/// </summary>
		[DataMember(Name = "FromFileName")]
		public string FromFileName { get { _fromFileName = setPropertyValue<string>(_fromFileName, "FromFileName"); return _fromFileName; } set { _fromFileName = value; } }
		/// <summary>
		/// Nothing is passed to the server type for this value. Its getter still goes through
		/// setPropertyValue under the key "FromFileName", so it reads like any other property.
		/// </summary>
		private string _fromFileName;

		/// <summary>
		/// Maps this child contract to the LocationEAddress server type. It derives from
		/// TrimChildObject rather than TrimMainObject.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.LocationEAddress; }		

		/// <summary>
		/// From date for the object instance (when it was active from.)
		/// </summary>
		[DataMember(Name = "LocationEAddressActiveFrom")]
		public TrimDateTime ActiveFrom { get { _activeFrom = setPropertyValue<TrimDateTime>(_activeFrom, "ActiveFrom"); return _activeFrom; } set { _activeFrom = value; } }
		/// <summary>
		/// The wire names in this contract use the "LocationEAddress" prefix. The lookup keys stay
		/// unprefixed.
		/// </summary>
		private TrimDateTime _activeFrom;
		/// <summary>
		/// To date for the object instance (when it was active to).
		/// </summary>
		[DataMember(Name = "LocationEAddressActiveTo")]
		public TrimDateTime ActiveTo { get { _activeTo = setPropertyValue<TrimDateTime>(_activeTo, "ActiveTo"); return _activeTo; } set { _activeTo = value; } }
		/// <summary>
		/// The getter stores what setPropertyValue returns, so a value set by a client is replaced
		/// by that result on the next read.
		/// </summary>
		private TrimDateTime _activeTo;
		/// <summary>
		/// Describes the applicabel active from/to dates.
		/// </summary>
		[DataMember(Name = "LocationEAddressActiveDescription")]
		public TrimStringProperty ActiveDescription { get { _activeDescription = setPropertyValue<TrimStringProperty>(_activeDescription, "ActiveDescription"); return _activeDescription; } set { _activeDescription = value; } }
		private TrimStringProperty _activeDescription;
		/// <summary>
		/// Describes the active nature of the object.
		/// </summary>
		[DataMember(Name = "LocationEAddressIsActive")]
		public TrimProperty<bool> IsActive { get { _isActive = setPropertyValue<TrimProperty<bool>>(_isActive, "IsActive"); return _isActive; } set { _isActive = value; } }
		private TrimProperty<bool> _isActive;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of Description. 
		/// </summary>
		[DataMember(Name = "LocationEAddressDescription")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "LocationEAddressDescription")]
		public TrimStringProperty Description { get { _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.LocationEAddressDescription); return _description; } set { _description = value; } }
		private TrimStringProperty _description;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of ElectronicAddressData. 
		/// </summary>
		[DataMember(Name = "LocationEAddressElectronicAddressData")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "LocationEAddressElectronicAddressData")]
		public TrimStringProperty ElectronicAddressData { get { _electronicAddressData = setPropertyValue<TrimStringProperty>(_electronicAddressData, PropertyIds.LocationEAddressElectronicAddressData); return _electronicAddressData; } set { _electronicAddressData = value; } }
		private TrimStringProperty _electronicAddressData;
		/// <summary>
		/// A object property that returns the <see cref="TrimProperty{T}"/> of ElectronicAddressType. 
		/// </summary>
		[DataMember(Name = "LocationEAddressElectronicAddressType")]
		[ApiAllowableValues("LocationEAddressElectronicAddressType", typeof(EAddressType))]
		[ApiMember(DataType = "string", IsRequired = false, Name = "LocationEAddressElectronicAddressType")]
		public TrimProperty<EAddressType> ElectronicAddressType { get { _electronicAddressType = setPropertyValue<TrimProperty<EAddressType>>(_electronicAddressType, PropertyIds.LocationEAddressElectronicAddressType); return _electronicAddressType; } set { _electronicAddressType = value; } }
		/// <summary>
		/// ApiAllowableValues lists the EAddressType names. Clients send the enum name as a string.
		/// </summary>
		private TrimProperty<EAddressType> _electronicAddressType;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of EmailAddressTypeString. 
		/// </summary>
		[DataMember(Name = "LocationEAddressEmailAddressTypeString")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "LocationEAddressEmailAddressTypeString")]
		public TrimStringProperty EmailAddressTypeString { get { _emailAddressTypeString = setPropertyValue<TrimStringProperty>(_emailAddressTypeString, PropertyIds.LocationEAddressEmailAddressTypeString); return _emailAddressTypeString; } set { _emailAddressTypeString = value; } }
		/// <summary>
		/// Separate from ElectronicAddressType. This one holds a free-text type string, as filled
		/// in by SetEmailAddress.
		/// </summary>
		private TrimStringProperty _emailAddressTypeString;
		/// <summary>
		/// A object property that returns the <see cref="ElectronicStoreRef"/> of EStore. 
		/// </summary>
		[DataMember(Name = "LocationEAddressEStore")]
		[ApiMember(DataType = "object", IsRequired = false, Name = "LocationEAddressEStore", Verb = "GET")]
		public ElectronicStoreRef EStore { get { _eStore = setPropertyValue<ElectronicStoreRef>(_eStore, PropertyIds.LocationEAddressEStore); return _eStore; } set { _eStore = value; } }
		/// <summary>
		/// Returned as an object reference and documented only for GET.
		/// </summary>
		private ElectronicStoreRef _eStore;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of EStoreId. 
		/// </summary>
		[DataMember(Name = "LocationEAddressEStoreId")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "LocationEAddressEStoreId", Verb = "GET")]
		public TrimStringProperty EStoreId { get { _eStoreId = setPropertyValue<TrimStringProperty>(_eStoreId, PropertyIds.LocationEAddressEStoreId); return _eStoreId; } set { _eStoreId = value; } }
		/// <summary>
		/// GET-only in the API description, alongside EStore.
		/// </summary>
		private TrimStringProperty _eStoreId;
		/// <summary>
		/// A object property that returns the <see cref="TrimProperty{T}"/> of IsPreferred. 
		/// </summary>
		[DataMember(Name = "LocationEAddressIsPreferred")]
		[ApiMember(DataType = "boolean", IsRequired = false, Name = "LocationEAddressIsPreferred")]
		public TrimProperty<bool> IsPreferred { get { _isPreferred = setPropertyValue<TrimProperty<bool>>(_isPreferred, PropertyIds.LocationEAddressIsPreferred); return _isPreferred; } set { _isPreferred = value; } }
		private TrimProperty<bool> _isPreferred;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of Name. 
		/// </summary>
		[DataMember(Name = "LocationEAddressName")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "LocationEAddressName", Verb = "GET")]
		public TrimStringProperty Name { get { _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.LocationEAddressName); return _name; } set { _name = value; } }
		/// <summary>
		/// Documented only for GET, unlike the Name members on Jurisdiction and Keyword, which are
		/// required on update.
		/// </summary>
		private TrimStringProperty _name;
	}
}
