/*
 * Describes the request and data model for one saved search sent to a ServiceStack service: a POST
 * to /SavedSearch carries the object, and a typed client expects a SavedSearchesResponse back.
 * Four action properties let one request also carry label and ordering operations, while the other
 * properties carry the saved search's own values. Each value property follows one pattern: a
 * private backing field, a setter that stores straight into it, and a getter that first passes the
 * field and a key to setPropertyValue and keeps what comes back. Because the class is a data
 * contract, only DataMember members are serialized, so the fields travel only through those
 * getters.
 */
using System.Runtime.Serialization;

using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{

	/// <summary>
	/// The Api and ApiMember attributes feed ServiceStack's generated API metadata. The Route
	/// attribute binds this type to the POST verb on /SavedSearch. IReturn ties the request to its
	/// response type for typed clients. The class also implements the access-control and
	/// custom-icon interfaces alongside its TrimMainObject base.
	/// </summary>
	[Api("Update a SavedSearch object.", BodyParameter = 0)]
	[Route("/SavedSearch", "POST")]
	[DataContract]
	public class SavedSearch : TrimMainObject, IReturn<SavedSearchesResponse>, ITrimAccessControl, ITrimCustomIcon
		{


		// Actions
		[DataMember]
		[MainObjectActionProperty]
		[ApiMember(Name = "SetUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the setting of a user label.")]
		[MainActionRoute]
		public SetUserLabel SetUserLabel { get; set; }
		/// <summary>
		/// Each action property is a plain auto-property. Unlike the value properties below, its
		/// getter never calls setPropertyValue and returns only what a request or caller assigned.
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMember(Name = "RemoveUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the removal of an object from a user label.")]
		[MainActionRoute]
		public RemoveUserLabel RemoveUserLabel { get; set; }
		/// <summary>
		/// Here MainObjectActionProperty comes before DataMember, unlike the two actions above.
		/// This has no effect, because attribute order on a member does not change how C# or the
		/// serializer reads them.
		/// </summary>
		[MainObjectActionProperty]
		[DataMember]
		[ApiMember(Name = "ChangePositionWithinFavorites", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search for favorites they wil be returned in this order unless another sort is used.")]
		[MainActionRoute]
		public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }
		/// <summary>
		/// Exactly four properties in this class carry both MainObjectActionProperty and
		/// MainActionRoute: this one and the three above. Code that finds actions by those markers
		/// sees only these four here.
		/// </summary>
		[MainObjectActionProperty]
		[DataMember]
		[ApiMember(Name = "ChangePositionWithinUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.")]
		[MainActionRoute]
		public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }

		#region Properties
		#region Local Fields
		/// <summary>
		/// Backing fields for the value properties below, one per property. None is marked
		/// DataMember, so the data contract serializer ignores them, and a value enters or leaves
		/// the object only through its property. A null field is the state before any getter or
		/// setter has run.
		/// </summary>
		TrimSearchDefinition _searchDefinition;
		TrimAccessControlList _accessControlList;
		/// <summary>
		/// This is a bare string array, not one of the Trim property wrappers used by its
		/// neighbours, so AllowedAccessControls carries plain values with no wrapper object.
		/// </summary>
		string[] _allowedAccessControls;
		TrimStringProperty _accessControl;
		TrimProperty<bool> _activityDueSearchIncludesAuthorization;
		TrimProperty<bool> _activityDueSearchIncludesEscalated;
		TrimProperty<bool> _assigneeSearchIncludesDelegates;
		TrimProperty<bool> _assigneeSearchIncludesGroups;
		TrimProperty<bool> _assigneeSearchIncludesPosition;
		TrimProperty<bool> _canEdit;
		TrimProperty<bool> _canExecute;
		TrimProperty<bool> _defaultIncludesContent;
		TrimProperty<bool> _defaultIncludesNotes;
		TrimProperty<bool> _defaultIncludesNumber;
		TrimProperty<bool> _defaultIncludesTitle;
		TrimStringProperty _description;
		TrimStringProperty _filterString;
		TrimStringProperty _fullName;
		TrimProperty<Icons> _iconId;
		TrimProperty<bool> _isGrouping;
		TrimProperty<bool> _isOldFormat;
		TrimProperty<bool> _isPublic;
		TrimDateTime _lastUsedOn;
		TrimStringProperty _name;
		TrimProperty<BaseObjectTypes> _objectType;
		/// <summary>
		/// Owner and Parent are typed as the LocationRef and SavedSearchRef classes rather than the
		/// TrimProperty or TrimStringProperty wrappers used for scalar values.
		/// </summary>
		LocationRef _owner;
		SavedSearchRef _parent;
		TrimStringProperty _queryString;
		TrimProperty<ResultPostProcessingMethod> _resultPostProcessing;
		TrimStringProperty _sortString;

		#endregion
		/// <summary>
		/// This property and the three access-control properties after getTrimType carry DataMember
		/// but no ApiMember. They also pass a string key to setPropertyValue instead of a
		/// PropertyIds value.
		/// </summary>
		[DataMember(Name = "SearchDefinition")]
		public TrimSearchDefinition SearchDefinition
		{
			// On read, the current field (possibly null) and the key "SearchDefinition" go to
			// setPropertyValue. Its result overwrites the field and is returned, so a later read
			// starts from that stored result rather than the first null. Serialization reads
			// through this getter, so the call also runs whenever the object is serialized.
			get { _searchDefinition = this.setPropertyValue(_searchDefinition, "SearchDefinition"); return _searchDefinition; }
			// The setter stores the value as given, null included, without calling
			// setPropertyValue.
			set { _searchDefinition = value; }
		}

		protected override BaseObjectTypes getTrimType()
		{
			// Every SavedSearch reports BaseObjectTypes.SavedSearch through this override,
			// whatever its ObjectType property holds. ObjectType is a separate stored value and
			// does not feed this result.
			return BaseObjectTypes.SavedSearch;
		}


		/// <summary>
		/// List of Users with access to this object
		/// </summary>
		[DataMember(Name = "AccessControlList")]
		public TrimAccessControlList AccessControlList
		{
			get { _accessControlList = this.setPropertyValue(_accessControlList, "AccessControlList"); return _accessControlList; }
			set { _accessControlList = value; }
		}
		/// <summary>
		/// Legal Values for Access Control
		/// </summary>
		[DataMember(Name = "AllowedAccessControls")]
		public string[] AllowedAccessControls
		{
			get { _allowedAccessControls = this.setPropertyValue(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; }
			set { _allowedAccessControls = value; }
		}
		/// <summary>
		/// Security for this object
		/// </summary>
		[DataMember(Name = "SavedSearchAccessControl")]
		public TrimStringProperty AccessControl
		{
			// The wire name is SavedSearchAccessControl, with the same SavedSearch prefix as the
			// other value properties. The lookup key passed here is the plain string
			// "AccessControl", so the serialized name and the lookup key are set in two different
			// places.
			get { _accessControl = this.setPropertyValue(_accessControl, "AccessControl"); return _accessControl; }
			set { _accessControl = value; }
		}
		/// <summary>
		/// SQL property ActivityDueSearchIncludesAuthorization
		/// </summary>
		[DataMember(Name = "SavedSearchActivityDueSearchIncludesAuthorization")]
		[ApiMember(Name = "SavedSearchActivityDueSearchIncludesAuthorization", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> ActivityDueSearchIncludesAuthorization
		{
			// From here on the key is a PropertyIds member. Each remaining property uses the same
			// text for its DataMember name, its ApiMember name and its PropertyIds member; for
			// example, SavedSearchActivityDueSearchIncludesAuthorization appears in all three
			// places.
			get { _activityDueSearchIncludesAuthorization = this.setPropertyValue(_activityDueSearchIncludesAuthorization, PropertyIds.SavedSearchActivityDueSearchIncludesAuthorization); return _activityDueSearchIncludesAuthorization; }
			set { _activityDueSearchIncludesAuthorization = value; }
		}
		/// <summary>
		/// SQL property ActivityDueSearchIncludesEscalated
		/// </summary>
		[DataMember(Name = "SavedSearchActivityDueSearchIncludesEscalated")]
		[ApiMember(Name = "SavedSearchActivityDueSearchIncludesEscalated", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> ActivityDueSearchIncludesEscalated
		{
			get { _activityDueSearchIncludesEscalated = this.setPropertyValue(_activityDueSearchIncludesEscalated, PropertyIds.SavedSearchActivityDueSearchIncludesEscalated); return _activityDueSearchIncludesEscalated; }
			set { _activityDueSearchIncludesEscalated = value; }
		}
		/// <summary>
		/// SQL property AssigneeSearchIncludesDelegates
		/// </summary>
		[DataMember(Name = "SavedSearchAssigneeSearchIncludesDelegates")]
		[ApiMember(Name = "SavedSearchAssigneeSearchIncludesDelegates", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AssigneeSearchIncludesDelegates
		{
			get { _assigneeSearchIncludesDelegates = this.setPropertyValue(_assigneeSearchIncludesDelegates, PropertyIds.SavedSearchAssigneeSearchIncludesDelegates); return _assigneeSearchIncludesDelegates; }
			set { _assigneeSearchIncludesDelegates = value; }
		}
		/// <summary>
		/// SQL property AssigneeSearchIncludesGroups
		/// </summary>
		[DataMember(Name = "SavedSearchAssigneeSearchIncludesGroups")]
		[ApiMember(Name = "SavedSearchAssigneeSearchIncludesGroups", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AssigneeSearchIncludesGroups
		{
			get { _assigneeSearchIncludesGroups = this.setPropertyValue(_assigneeSearchIncludesGroups, PropertyIds.SavedSearchAssigneeSearchIncludesGroups); return _assigneeSearchIncludesGroups; }
			set { _assigneeSearchIncludesGroups = value; }
		}
		/// <summary>
		/// SQL property AssigneeSearchIncludesPosition
		/// </summary>
		[DataMember(Name = "SavedSearchAssigneeSearchIncludesPosition")]
		[ApiMember(Name = "SavedSearchAssigneeSearchIncludesPosition", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AssigneeSearchIncludesPosition
		{
			get { _assigneeSearchIncludesPosition = this.setPropertyValue(_assigneeSearchIncludesPosition, PropertyIds.SavedSearchAssigneeSearchIncludesPosition); return _assigneeSearchIncludesPosition; }
			set { _assigneeSearchIncludesPosition = value; }
		}
		/// <summary>
		/// SQL property CanEdit
		/// </summary>
		[DataMember(Name = "SavedSearchCanEdit")]
		[ApiMember(Name = "SavedSearchCanEdit", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> CanEdit
		{
			// CanEdit and CanExecute use the same read path as the search options around them.
			// Nothing in this class derives them from other fields, so the getter returns whatever
			// setPropertyValue or a caller supplied.
			get { _canEdit = this.setPropertyValue(_canEdit, PropertyIds.SavedSearchCanEdit); return _canEdit; }
			set { _canEdit = value; }
		}
		/// <summary>
		/// SQL property CanExecute
		/// </summary>
		[DataMember(Name = "SavedSearchCanExecute")]
		[ApiMember(Name = "SavedSearchCanExecute", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> CanExecute
		{
			get { _canExecute = this.setPropertyValue(_canExecute, PropertyIds.SavedSearchCanExecute); return _canExecute; }
			set { _canExecute = value; }
		}
		/// <summary>
		/// SQL property DefaultIncludesContent
		/// </summary>
		[DataMember(Name = "SavedSearchDefaultIncludesContent")]
		[ApiMember(Name = "SavedSearchDefaultIncludesContent", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> DefaultIncludesContent
		{
			get { _defaultIncludesContent = this.setPropertyValue(_defaultIncludesContent, PropertyIds.SavedSearchDefaultIncludesContent); return _defaultIncludesContent; }
			set { _defaultIncludesContent = value; }
		}
		/// <summary>
		/// SQL property DefaultIncludesNotes
		/// </summary>
		[DataMember(Name = "SavedSearchDefaultIncludesNotes")]
		[ApiMember(Name = "SavedSearchDefaultIncludesNotes", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> DefaultIncludesNotes
		{
			get { _defaultIncludesNotes = this.setPropertyValue(_defaultIncludesNotes, PropertyIds.SavedSearchDefaultIncludesNotes); return _defaultIncludesNotes; }
			set { _defaultIncludesNotes = value; }
		}
		/// <summary>
		/// SQL property DefaultIncludesNumber
		/// </summary>
		[DataMember(Name = "SavedSearchDefaultIncludesNumber")]
		[ApiMember(Name = "SavedSearchDefaultIncludesNumber", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> DefaultIncludesNumber
		{
			get { _defaultIncludesNumber = this.setPropertyValue(_defaultIncludesNumber, PropertyIds.SavedSearchDefaultIncludesNumber); return _defaultIncludesNumber; }
			set { _defaultIncludesNumber = value; }
		}
		/// <summary>
		/// SQL property DefaultIncludesTitle
		/// </summary>
		[DataMember(Name = "SavedSearchDefaultIncludesTitle")]
		[ApiMember(Name = "SavedSearchDefaultIncludesTitle", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> DefaultIncludesTitle
		{
			get { _defaultIncludesTitle = this.setPropertyValue(_defaultIncludesTitle, PropertyIds.SavedSearchDefaultIncludesTitle); return _defaultIncludesTitle; }
			set { _defaultIncludesTitle = value; }
		}
		/// <summary>
		/// SQL property Description
		/// </summary>
		[DataMember(Name = "SavedSearchDescription")]
		[ApiMember(Name = "SavedSearchDescription", DataType = "string", IsRequired = false)]
		public TrimStringProperty Description
		{
			// String values use TrimStringProperty rather than TrimProperty<string>, and ApiMember
			// documents them with DataType "string".
			get { _description = this.setPropertyValue(_description, PropertyIds.SavedSearchDescription); return _description; }
			set { _description = value; }
		}
		/// <summary>
		/// SQL property FilterString
		/// </summary>
		[DataMember(Name = "SavedSearchFilterString")]
		[ApiMember(Name = "SavedSearchFilterString", DataType = "string", IsRequired = false)]
		public TrimStringProperty FilterString
		{
			get { _filterString = this.setPropertyValue(_filterString, PropertyIds.SavedSearchFilterString); return _filterString; }
			set { _filterString = value; }
		}
		/// <summary>
		/// SQL property FullName
		/// </summary>
		[DataMember(Name = "SavedSearchFullName")]
		[ApiMember(Name = "SavedSearchFullName", DataType = "string", IsRequired = false)]
		public TrimStringProperty FullName
		{
			get { _fullName = this.setPropertyValue(_fullName, PropertyIds.SavedSearchFullName); return _fullName; }
			set { _fullName = value; }
		}
		/// <summary>
		/// SQL property IconId
		/// </summary>
		[DataMember(Name = "SavedSearchIconId")]
		[ApiMember(Name = "SavedSearchIconId", DataType = "string", IsRequired = false)]
		[ApiAllowableValues("SavedSearchIconId", typeof (Icons))]
		public TrimProperty<Icons> IconId
		{
			// ApiAllowableValues lists the names of the Icons enum as the documented choices,
			// which is why DataType is "string" although the property is typed by an enum.
			// ObjectType and ResultPostProcessing follow the same scheme with their own enums.
			get { _iconId = this.setPropertyValue(_iconId, PropertyIds.SavedSearchIconId); return _iconId; }
			set { _iconId = value; }
		}
		/// <summary>
		/// SQL property IsGrouping
		/// </summary>
		[DataMember(Name = "SavedSearchIsGrouping")]
		[ApiMember(Name = "SavedSearchIsGrouping", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> IsGrouping
		{
			// IsGrouping, IsOldFormat and IsPublic are the only value properties whose ApiMember
			// sets Verb = "GET". That setting narrows where the API metadata documents them; the
			// serializer still reads and writes them like the rest.
			get { _isGrouping = this.setPropertyValue(_isGrouping, PropertyIds.SavedSearchIsGrouping); return _isGrouping; }
			set { _isGrouping = value; }
		}
		/// <summary>
		/// SQL property IsOldFormat
		/// </summary>
		[DataMember(Name = "SavedSearchIsOldFormat")]
		[ApiMember(Name = "SavedSearchIsOldFormat", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> IsOldFormat
		{
			get { _isOldFormat = this.setPropertyValue(_isOldFormat, PropertyIds.SavedSearchIsOldFormat); return _isOldFormat; }
			set { _isOldFormat = value; }
		}
		/// <summary>
		/// SQL property IsPublic
		/// </summary>
		[DataMember(Name = "SavedSearchIsPublic")]
		[ApiMember(Name = "SavedSearchIsPublic", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> IsPublic
		{
			get { _isPublic = this.setPropertyValue(_isPublic, PropertyIds.SavedSearchIsPublic); return _isPublic; }
			set { _isPublic = value; }
		}
		/// <summary>
		/// SQL property LastUsedOn
		/// </summary>
		[DataMember(Name = "SavedSearchLastUsedOn")]
		[ApiMember(Name = "SavedSearchLastUsedOn", DataType = "object", IsRequired = false)]
		public TrimDateTime LastUsedOn
		{
			// LastUsedOn is a TrimDateTime wrapper, and ApiMember documents it with DataType
			// "object" rather than as a bare date string.
			get { _lastUsedOn = this.setPropertyValue(_lastUsedOn, PropertyIds.SavedSearchLastUsedOn); return _lastUsedOn; }
			set { _lastUsedOn = value; }
		}
		/// <summary>
		/// SQL property Name
		/// </summary>
		[DataMember(Name = "SavedSearchName")]
		[ApiMember(Name = "SavedSearchName", DataType = "string", IsRequired = true)]
		public TrimStringProperty Name
		{
			// Name is the only member here whose ApiMember sets IsRequired = true. The attribute
			// only marks it in the API metadata; nothing in this class rejects a missing or null
			// name.
			get { _name = this.setPropertyValue(_name, PropertyIds.SavedSearchName); return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// SQL property ObjectType
		/// </summary>
		[DataMember(Name = "SavedSearchObjectType")]
		[ApiMember(Name = "SavedSearchObjectType", DataType = "string", IsRequired = false)]
		[ApiAllowableValues("SavedSearchObjectType", typeof (BaseObjectTypes))]
		public TrimProperty<BaseObjectTypes> ObjectType
		{
			get { _objectType = this.setPropertyValue(_objectType, PropertyIds.SavedSearchObjectType); return _objectType; }
			set { _objectType = value; }
		}
		/// <summary>
		/// SQL property Owner
		/// </summary>
		[DataMember(Name = "SavedSearchOwner")]
		[ApiMember(Name = "SavedSearchOwner", DataType = "object", IsRequired = false)]
		public LocationRef Owner
		{
			get { _owner = this.setPropertyValue(_owner, PropertyIds.SavedSearchOwner); return _owner; }
			set { _owner = value; }
		}
		/// <summary>
		/// SQL property Parent
		/// </summary>
		[DataMember(Name = "SavedSearchParent")]
		[ApiMember(Name = "SavedSearchParent", DataType = "object", IsRequired = false)]
		public SavedSearchRef Parent
		{
			// Parent is typed as SavedSearchRef, so one saved search can name another of the same
			// kind. It is read through the same setPropertyValue path as every other value
			// property.
			get { _parent = this.setPropertyValue(_parent, PropertyIds.SavedSearchParent); return _parent; }
			set { _parent = value; }
		}
		/// <summary>
		/// SQL property QueryString
		/// </summary>
		[DataMember(Name = "SavedSearchQueryString")]
		[ApiMember(Name = "SavedSearchQueryString", DataType = "string", IsRequired = false)]
		public TrimStringProperty QueryString
		{
			get { _queryString = this.setPropertyValue(_queryString, PropertyIds.SavedSearchQueryString); return _queryString; }
			set { _queryString = value; }
		}
		/// <summary>
		/// SQL property ResultPostProcessing
		/// </summary>
		[DataMember(Name = "SavedSearchResultPostProcessing")]
		[ApiMember(Name = "SavedSearchResultPostProcessing", DataType = "string", IsRequired = false)]
		[ApiAllowableValues("SavedSearchResultPostProcessing", typeof (ResultPostProcessingMethod))]
		public TrimProperty<ResultPostProcessingMethod> ResultPostProcessing
		{
			get { _resultPostProcessing = this.setPropertyValue(_resultPostProcessing, PropertyIds.SavedSearchResultPostProcessing); return _resultPostProcessing; }
			set { _resultPostProcessing = value; }
		}
		/// <summary>
		/// SQL property SortString
		/// </summary>
		[DataMember(Name = "SavedSearchSortString")]
		[ApiMember(Name = "SavedSearchSortString", DataType = "string", IsRequired = false)]
		public TrimStringProperty SortString
		{
			// SortString, QueryString and FilterString are separate string properties, each read
			// and written on its own. Nothing in this class connects them to one another or to
			// SearchDefinition.
			get { _sortString = this.setPropertyValue(_sortString, PropertyIds.SavedSearchSortString); return _sortString; }
			set { _sortString = value; }
		}
		#endregion Properties
	}
}
