using System;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Properties and methods for Keyword that objects are loaded from and saved to.
	/// </summary>
	[Api("Update a Keyword object.", BodyParameter = 0)]
	[DataContract]
	[Route("/Keyword", Verbs = "POST")]
	public class Keyword : TrimMainObject, IReturn<KeywordsResponse>, ITrimNotes, ITrimAccessControl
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
		/// Action method (to be called from client to server side generated code.)
		/// </summary>
		[DataMember]
		[ApiMember(DataType = "object", Description = "Add a related Thesaurus term.", Name = "AddKeywordRelationship", IsRequired = false, Verb = "POST")]
		[MainObjectActionProperty]
		[MainActionRoute]
		public AddKeywordRelationship AddKeywordRelationship { get; set; }
		/// <summary>
		/// Action method (to be called from client to server side generated code.)
		/// </summary>
		[DataMember]
		[ApiMember(DataType = "object", Description = "Remove a related Thesaurus term.", Name = "RemoveKeywordRelationship", IsRequired = false, Verb = "POST")]
		[MainObjectActionProperty]
		[MainActionRoute]
		public RemoveKeywordRelationship RemoveKeywordRelationship { get; set; }

		/// <summary>
		/// Tells the base class this contract maps to a Keyword. A wrong value here would bind the
		/// contract to another object type.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.Keyword; }		

		/// <summary>
		/// The wire name matches the property name with no "Keyword" prefix, unlike most members
		/// below. This keeps the name shared with other access-controlled contracts, so it must not
		/// be given a prefix.
		/// </summary>
		[DataMember(Name = "AccessControlList")]
		public TrimAccessControlList AccessControlList { get { _accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }
		/// <summary>
		/// Holds whatever the first getter call returns, or a value a client set directly.
		/// </summary>
		private TrimAccessControlList _accessControlList;
		/// <summary>
		/// The wire name has no "Keyword" prefix, like AccessControlList.
		/// </summary>
		[DataMember(Name = "AllowedAccessControls")]
		public string[] AllowedAccessControls { get { _allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }
		/// <summary>
		/// A plain string array rather than a TrimProperty wrapper, so it carries no extra
		/// per-value metadata.
		/// </summary>
		private string[] _allowedAccessControls;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of AccessControl. 
		/// </summary>
		[DataMember(Name = "KeywordAccessControl")]
		public TrimStringProperty AccessControl { get { _accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl"); return _accessControl; } set { _accessControl = value; } }
		/// <summary>
		/// The lookup key is "AccessControl" while the wire name is "KeywordAccessControl". Keep
		/// both when renaming.
		/// </summary>
		private TrimStringProperty _accessControl;
		/// <summary>
		/// From date for the object instance (when it was active from.)
		/// </summary>
		[DataMember(Name = "KeywordActiveFrom")]
		public TrimDateTime ActiveFrom { get { _activeFrom = setPropertyValue<TrimDateTime>(_activeFrom, "ActiveFrom"); return _activeFrom; } set { _activeFrom = value; } }
		/// <summary>
		/// Uses a string key rather than a PropertyIds entry, as the other active-date members in
		/// this contract do.
		/// </summary>
		private TrimDateTime _activeFrom;
		/// <summary>
		/// To date for the object instance (when it was active to).
		/// </summary>
		[DataMember(Name = "KeywordActiveTo")]
		public TrimDateTime ActiveTo { get { _activeTo = setPropertyValue<TrimDateTime>(_activeTo, "ActiveTo"); return _activeTo; } set { _activeTo = value; } }
		/// <summary>
		/// Same pattern as ActiveFrom: the getter passes the current field value to
		/// setPropertyValue and stores the result.
		/// </summary>
		private TrimDateTime _activeTo;
		/// <summary>
		/// Describes the applicabel active from/to dates.
		/// </summary>
		[DataMember(Name = "KeywordActiveDescription")]
		public TrimStringProperty ActiveDescription { get { _activeDescription = setPropertyValue<TrimStringProperty>(_activeDescription, "ActiveDescription"); return _activeDescription; } set { _activeDescription = value; } }
		/// <summary>
		/// The wire name is prefixed "Keyword", so a client reading both Keyword and Jurisdiction
		/// sees distinct names.
		/// </summary>
		private TrimStringProperty _activeDescription;
		/// <summary>
		/// Describes the active nature of the thesaurus term.
		/// </summary>
		[DataMember(Name = "KeywordIsActive")]
		public TrimProperty<bool> IsActive { get { _isActive = setPropertyValue<TrimProperty<bool>>(_isActive, "IsActive"); return _isActive; } set { _isActive = value; } }
		/// <summary>
		/// The wire name is "KeywordIsActive" and the lookup key is "IsActive".
		/// </summary>
		private TrimProperty<bool> _isActive;
		/// <summary>
		/// A object property that returns the <see cref="TrimProperty{T}"/> of HasRelatedKeywords. 
		/// </summary>
		[DataMember(Name = "KeywordHasRelatedKeywords")]
		[ApiMember(DataType = "boolean", IsRequired = false, Name = "KeywordHasRelatedKeywords", Verb = "GET")]
		public TrimProperty<bool> HasRelatedKeywords { get { _hasRelatedKeywords = setPropertyValue<TrimProperty<bool>>(_hasRelatedKeywords, PropertyIds.KeywordHasRelatedKeywords); return _hasRelatedKeywords; } set { _hasRelatedKeywords = value; } }
		/// <summary>
		/// ApiMember lists this only for GET, so it is documented as readable rather than postable.
		/// </summary>
		private TrimProperty<bool> _hasRelatedKeywords;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of IdentificationNumber. 
		/// </summary>
		[DataMember(Name = "KeywordIdentificationNumber")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "KeywordIdentificationNumber")]
		public TrimStringProperty IdentificationNumber { get { _identificationNumber = setPropertyValue<TrimStringProperty>(_identificationNumber, PropertyIds.KeywordIdentificationNumber); return _identificationNumber; } set { _identificationNumber = value; } }
		/// <summary>
		/// Optional in the API description. The value is a string wrapper, not a number.
		/// </summary>
		private TrimStringProperty _identificationNumber;
		/// <summary>
		/// A object property that returns the <see cref="TrimProperty{T}"/> of IsAPrimaryTerm. 
		/// </summary>
		[DataMember(Name = "KeywordIsAPrimaryTerm")]
		[ApiMember(DataType = "boolean", IsRequired = false, Name = "KeywordIsAPrimaryTerm")]
		public TrimProperty<bool> IsAPrimaryTerm { get { _isAPrimaryTerm = setPropertyValue<TrimProperty<bool>>(_isAPrimaryTerm, PropertyIds.KeywordIsAPrimaryTerm); return _isAPrimaryTerm; } set { _isAPrimaryTerm = value; } }
		private TrimProperty<bool> _isAPrimaryTerm;
		/// <summary>
		/// A object property that returns the <see cref="TrimProperty{T}"/> of IsForbidden. 
		/// </summary>
		[DataMember(Name = "KeywordIsForbidden")]
		[ApiMember(DataType = "boolean", IsRequired = false, Name = "KeywordIsForbidden", Verb = "GET")]
		public TrimProperty<bool> IsForbidden { get { _isForbidden = setPropertyValue<TrimProperty<bool>>(_isForbidden, PropertyIds.KeywordIsForbidden); return _isForbidden; } set { _isForbidden = value; } }
		/// <summary>
		/// GET-only in the API description, like HasRelatedKeywords.
		/// </summary>
		private TrimProperty<bool> _isForbidden;
		/// <summary>
		/// A object property that returns the <see cref="TrimProperty{T}"/> of IsNodeLabel. 
		/// </summary>
		[DataMember(Name = "KeywordIsNodeLabel")]
		[ApiMember(DataType = "boolean", IsRequired = false, Name = "KeywordIsNodeLabel")]
		public TrimProperty<bool> IsNodeLabel { get { _isNodeLabel = setPropertyValue<TrimProperty<bool>>(_isNodeLabel, PropertyIds.KeywordIsNodeLabel); return _isNodeLabel; } set { _isNodeLabel = value; } }
		private TrimProperty<bool> _isNodeLabel;
		/// <summary>
		/// A object property that returns the <see cref="TrimProperty{T}"/> of IsPrompt. 
		/// </summary>
		[DataMember(Name = "KeywordIsPrompt")]
		[ApiMember(DataType = "boolean", IsRequired = false, Name = "KeywordIsPrompt")]
		public TrimProperty<bool> IsPrompt { get { _isPrompt = setPropertyValue<TrimProperty<bool>>(_isPrompt, PropertyIds.KeywordIsPrompt); return _isPrompt; } set { _isPrompt = value; } }
		private TrimProperty<bool> _isPrompt;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of Name. 
		/// </summary>
		[DataMember(Name = "KeywordName")]
		[ApiMember(DataType = "string", IsRequired = true, Name = "KeywordName")]
		public TrimStringProperty Name { get { _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.KeywordName); return _name; } set { _name = value; } }
		/// <summary>
		/// The only member marked IsRequired in this contract.
		/// </summary>
		private TrimStringProperty _name;
		/// <summary>
		/// Describes how notes are updated.
		/// </summary>
		[DataMember(Name = "NotesUpdateType")]
		[ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
		[ApiMember(DataType = "string", IsRequired = false, Name = "NotesUpdateType")]
		public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of Notes. 
		/// </summary>
		[DataMember(Name = "KeywordNotes")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "KeywordNotes")]
		public TrimStringProperty Notes { get { _notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.KeywordNotes); return _notes; } set { _notes = value; } }
		/// <summary>
		/// The stored notes text. How a POST applies it depends on NotesUpdateType above, which is
		/// a plain auto-property with no lookup, so it is null unless the client sends it.
		/// </summary>
		private TrimStringProperty _notes;
		/// <summary>
		/// A object property that returns the <see cref="TrimStringProperty"/> of Source. 
		/// </summary>
		[DataMember(Name = "KeywordSource")]
		[ApiMember(DataType = "string", IsRequired = false, Name = "KeywordSource")]
		public TrimStringProperty Source { get { _source = setPropertyValue<TrimStringProperty>(_source, PropertyIds.KeywordSource); return _source; } set { _source = value; } }
		/// <summary>
		/// Optional. It follows the same lookup-and-store pattern as the other PropertyIds members.
		/// </summary>
		private TrimStringProperty _source;
	}
}
