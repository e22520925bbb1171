using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Properties and methods for Jurisdiction that objects are loaded from and saved to.
	/// </summary>
	[Api("Update a Jurisdiction object.", BodyParameter = 0)]
	[DataContract]
	[Route("/Jurisdiction", Verbs = "POST")]
	public class Jurisdiction : TrimMainObject, IReturn<JurisdictionsResponse>
	{
		/// <summary>
		/// Action method (to be called from client to server side generated code.)
		/// </summary>
		[DataMember]
		[ApiMember(DataType = "object", Description = "Allows for the setting of a user label.", Name = "SetUserLabel", IsRequired = false, Verb = "POST")]
		[MainObjectActionProperty]
		[MainActionRoute]
		public SetUserLabel SetUserLabel { get; set; }
		/// <summary>
		/// Action method (to be called from client to server side generated code.)
		/// </summary>
		[DataMember]
		[ApiMember(DataType = "object", Description = "Allows for the removal of an object from a user label.", Name = "RemoveUserLabel", IsRequired = false, Verb = "POST")]
		[MainObjectActionProperty]
		[MainActionRoute]
		public RemoveUserLabel RemoveUserLabel { get; set; }
		/// <summary>
		/// Action method (to be called from client to server side generated code.)
		/// </summary>
		[DataMember]
		[ApiMember(DataType = "object", Description = "", Name = "SetActiveDateRange", IsRequired = false, Verb = "POST")]
		[MainObjectActionProperty]
		[MainActionRoute]
		public SetActiveDateRange SetActiveDateRange { get; set; }
		/// <summary>
		/// Action method (to be called from client to server side generated code.)
		/// </summary>
		[DataMember]
		[ApiMember(DataType = "object", Description = "When search for favorites they wil be returned in this order unless another sort is used.", Name = "ChangePositionWithinFavorites", IsRequired = false, Verb = "POST")]
		[MainObjectActionProperty]
		[MainActionRoute]
		public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }
		/// <summary>
		/// Action method (to be called from client to server side generated code.)
		/// </summary>
		[DataMember]
		[ApiMember(DataType = "object", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.", Name = "ChangePositionWithinUserLabel", IsRequired = false, Verb = "POST")]
		[MainObjectActionProperty]
		[MainActionRoute]
		public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }

		/// <summary>
		/// The base class uses this value to tell which kind of server object the contract stands
		/// for, so each contract must return its own type here.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.Jurisdiction; }		

		/// <summary>
		/// The serialized name matches the property name. Renaming the property is safe, but
		/// changing Name breaks clients that already send or read "ChildMembers".
		/// </summary>
		[DataMember(Name = "ChildMembers")]
		public List<JurisdictionMember> ChildMembers { get { _childMembers = setPropertyValue<List<JurisdictionMember>>(_childMembers, "ChildMembers"); return _childMembers; } set { _childMembers = value; } }
		/// <summary>
		/// Null until the getter first runs or a client supplies a list. Whatever setPropertyValue
		/// returns is kept here, so later reads reuse it.
		/// </summary>
		private List<JurisdictionMember> _childMembers;
		/// <summary>
		/// From date for the object instance (when it was active from.)
		/// </summary>
		[DataMember(Name = "JurisdictionActiveFrom")]
		public TrimDateTime ActiveFrom { get { _activeFrom = setPropertyValue<TrimDateTime>(_activeFrom, "ActiveFrom"); return _activeFrom; } set { _activeFrom = value; } }
		/// <summary>
		/// The getter writes the looked-up value back into its field. A value set by the setter, or
		/// deserialized from a request, is passed to setPropertyValue in place of null on every
		/// read.
		/// </summary>
		private TrimDateTime _activeFrom;
		/// <summary>
		/// To date for the object instance (when it was active to).
		/// </summary>
		[DataMember(Name = "JurisdictionActiveTo")]
		public TrimDateTime ActiveTo { get { _activeTo = setPropertyValue<TrimDateTime>(_activeTo, "ActiveTo"); return _activeTo; } set { _activeTo = value; } }
		/// <summary>
		/// Looked up by the plain string "ActiveTo", unlike the PropertyIds keys used further down.
		/// The key must stay spelled exactly as the property is named.
		/// </summary>
		private TrimDateTime _activeTo;
		/// <summary>
		/// Describes the applicabel active from/to dates.
		/// </summary>
		[DataMember(Name = "JurisdictionActiveDescription")]
		public TrimStringProperty ActiveDescription { get { _activeDescription = setPropertyValue<TrimStringProperty>(_activeDescription, "ActiveDescription"); return _activeDescription; } set { _activeDescription = value; } }
		/// <summary>
		/// The wire name carries the "Jurisdiction" prefix, so it differs from the same property on
		/// Keyword and LocationEAddress even though the lookup key is shared.
		/// </summary>
		private TrimStringProperty _activeDescription;
		/// <summary>
		/// Describes the active nature of the object.
		/// </summary>
		[DataMember(Name = "JurisdictionIsActive")]
		public TrimProperty<bool> IsActive { get { _isActive = setPropertyValue<TrimProperty<bool>>(_isActive, "IsActive"); return _isActive; } set { _isActive = value; } }
		/// <summary>
		/// The getter assigns to the field each time, so the field holds whatever setPropertyValue
		/// returns, including null.
		/// </summary>
		private TrimProperty<bool> _isActive;
		/// <summary>
		/// Describes how notes are updated.
		/// </summary>
		[DataMember(Name = "NotesUpdateType")]
		[ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
		[ApiMember(DataType = "string", IsRequired = false, Name = "NotesUpdateType")]
		public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of Comments. 
		/// </summary>
		[DataMember(Name = "JurisdictionComments")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "JurisdictionComments")]
		public TrimStringProperty Comments { get { _comments = setPropertyValue<TrimStringProperty>(_comments, PropertyIds.JurisdictionComments); return _comments; } set { _comments = value; } }
		/// <summary>
		/// From here on the lookup keys come from PropertyIds rather than string literals. The key,
		/// the DataMember name and the ApiMember name must stay the same for each property.
		/// </summary>
		private TrimStringProperty _comments;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of Description. 
		/// </summary>
		[DataMember(Name = "JurisdictionDescription")]
		[ApiMember(DataType = "string", IsRequired = true, Name = "JurisdictionDescription")]
		public TrimStringProperty Description { get { _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.JurisdictionDescription); return _description; } set { _description = value; } }
		/// <summary>
		/// Marked IsRequired in the API description, alongside Name. Nothing in this class enforces
		/// that on a POST.
		/// </summary>
		private TrimStringProperty _description;
		/// <summary>
		/// A object property that returns the <see cref="TrimProperty{T}"/> of JurisdictionType. 
		/// </summary>
		[DataMember(Name = "JurisdictionJurisdictionType")]
		[ApiAllowableValues("JurisdictionJurisdictionType", typeof(JurisdictionTypes))]
		[ApiMember(DataType = "string", IsRequired = false, Name = "JurisdictionJurisdictionType")]
		public TrimProperty<JurisdictionTypes> JurisdictionType { get { _jurisdictionType = setPropertyValue<TrimProperty<JurisdictionTypes>>(_jurisdictionType, PropertyIds.JurisdictionJurisdictionType); return _jurisdictionType; } set { _jurisdictionType = value; } }
		/// <summary>
		/// ApiAllowableValues lists the JurisdictionTypes names for API documentation. The wire
		/// DataType is "string", so clients send the enum name.
		/// </summary>
		private TrimProperty<JurisdictionTypes> _jurisdictionType;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of Members. 
		/// </summary>
		[DataMember(Name = "JurisdictionMembers")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "JurisdictionMembers")]
		public TrimStringProperty Members { get { _members = setPropertyValue<TrimStringProperty>(_members, PropertyIds.JurisdictionMembers); return _members; } set { _members = value; } }
		/// <summary>
		/// Exposed as a single string property, separate from the ChildMembers list above.
		/// </summary>
		private TrimStringProperty _members;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of Name. 
		/// </summary>
		[DataMember(Name = "JurisdictionName")]
		[ApiMember(DataType = "string", IsRequired = true, Name = "JurisdictionName")]
		public TrimStringProperty Name { get { _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.JurisdictionName); return _name; } set { _name = value; } }
		/// <summary>
		/// Required in the API description, like Description.
		/// </summary>
		private TrimStringProperty _name;
	}
}
