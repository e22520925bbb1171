/*
 * Describes the request body for updating a user label, sent as a ServiceStack POST to /UserLabel
 * and answered with a UserLabelsResponse. Each label property keeps a private backing field. Its
 * getter passes that field and a key to the inherited setPropertyValue, stores the result back in
 * the field, and then returns it, so every read goes through the base class. Setters only store
 * the value. Two nested action objects carry the delete and set-items operations, while
 * NewLowerLevel and NotesUpdateType are plain values that skip the base-class call.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel {
	/// <summary>
	/// Update a UserLabel object.
	/// </summary>
	[DataContract]
	[Route ("/UserLabel", "POST")]
	[Api ("Update a UserLabel object.", BodyParameter = 0)]
	public class UserLabel : TrimMainObject, INewLowerLevel, IReturn<UserLabelsResponse>, ITrimNotes, ITrimAccessControl, ITrimCustomIcon {
		/// <summary>
		/// Carries the optional delete action as a nested object in the POST body. The
		/// action-property and action-route attributes set it apart from the ordinary label fields
		/// below.
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMember (Name = "DeleteUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Delete a User Label.")]
		[MainActionRoute]
		public DeleteUserLabel DeleteUserLabel { get; set; }

		/// <summary>
		/// Carries the optional set-items action as a nested object. Per its own description, it is
		/// meant only for object types that implement ITrimLabels.
		/// </summary>
		[DataMember]
		[MainObjectActionProperty]
		[ApiMember (Name = "SetItemsAs", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows you to set the list of items attached to this label (for the specified object type) to correspond to array passed in. You should only use this function for main object types that implement the ITrimLabels interface.")]
		[MainActionRoute]
		public SetItemsAs SetItemsAs { get; set; }

		/// <summary>
		/// Backs NewLowerLevel. It is nullable, so an omitted flag can be told apart from an
		/// explicit false.
		/// </summary>
		private bool? _newLowerLevel;

		/// <summary>
		/// Unlike the label fields, both accessors use the field directly without setPropertyValue,
		/// so a value is returned exactly as it was deserialized or set.
		/// </summary>
		[DataMember (Name = "NewLowerLevel")]
		[ApiMember (Name = "NewLowerLevel", IsRequired = false, Verb = "POST", Description = "True to create and return a new lower level User Label.")]
		public bool? NewLowerLevel {
			get {
				return _newLowerLevel;
			}
			set {
				_newLowerLevel = value;
			}
		}

		/// <summary>
		/// Tells the TrimMainObject base which object type this class stands for, by returning the
		/// UserLabel member of BaseObjectTypes.
		/// </summary>
		protected override BaseObjectTypes getTrimType () {
			return BaseObjectTypes.UserLabel;
		}

		private TrimAccessControlList _accessControlList;
		/// <summary>
		/// Keyed by the literal string "AccessControlList" rather than a PropertyIds member. Its
		/// serialized name also lacks the "UserLabel" prefix that most other fields carry.
		/// </summary>
		[DataMember (Name = "AccessControlList")]
		public TrimAccessControlList AccessControlList {
			get {
				_accessControlList = setPropertyValue (_accessControlList, "AccessControlList");
				return _accessControlList;
			}
			set {
				_accessControlList = value;
			}
		}
		private string[] _allowedAccessControls;

		/// <summary>
		/// Also keyed by a literal string rather than PropertyIds, and serialized under its plain
		/// name.
		/// </summary>
		[DataMember (Name = "AllowedAccessControls")]
		public string[] AllowedAccessControls {
			get {
				_allowedAccessControls = setPropertyValue (_allowedAccessControls, "AllowedAccessControls");
				return _allowedAccessControls;
			}
			set {
				_allowedAccessControls = value;
			}
		}
		private TrimStringProperty _accessControl;

		/// <summary>
		/// The wire name "UserLabelAccessControl" differs from the key "AccessControl" passed to
		/// setPropertyValue. Renaming one changes either the JSON field or the base-class lookup,
		/// but not both.
		/// </summary>
		[DataMember (Name = "UserLabelAccessControl")]
		public TrimStringProperty AccessControl {
			get {
				_accessControl = setPropertyValue (_accessControl, "AccessControl");
				return _accessControl;
			}
			set {
				_accessControl = value;
			}
		}
		private TrimProperty<bool> _attachable;

		/// <summary>
		/// The ApiMember verb is GET, so the API docs list this flag on the read side only. The
		/// same holds for DateCreated, Detachable, FullName, HasChildLabels and LabelType.
		/// </summary>
		[DataMember (Name = "UserLabelAttachable")]
		[ApiMember (Name = "UserLabelAttachable", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> Attachable {
			get {
				_attachable = setPropertyValue (_attachable, PropertyIds.UserLabelAttachable);
				return _attachable;
			}
			set {
				_attachable = value;
			}
		}
		private TrimDateTime _dateCreated;

		[DataMember (Name = "UserLabelDateCreated")]
		[ApiMember (Name = "UserLabelDateCreated", DataType = "object", IsRequired = false, Verb = "GET")]
		public TrimDateTime DateCreated {
			get {
				_dateCreated = setPropertyValue (_dateCreated, PropertyIds.UserLabelDateCreated);
				return _dateCreated;
			}
			set {
				_dateCreated = value;
			}
		}
		private TrimProperty<bool> _detachable;

		[DataMember (Name = "UserLabelDetachable")]
		[ApiMember (Name = "UserLabelDetachable", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> Detachable {
			get {
				_detachable = setPropertyValue (_detachable, PropertyIds.UserLabelDetachable);
				return _detachable;
			}
			set {
				_detachable = value;
			}
		}
		private TrimStringProperty _fullName;

		[DataMember (Name = "UserLabelFullName")]
		[ApiMember (Name = "UserLabelFullName", DataType = "string", IsRequired = false, Verb = "GET")]
		public TrimStringProperty FullName {
			get {
				_fullName = setPropertyValue (_fullName, PropertyIds.UserLabelFullName);
				return _fullName;
			}
			set {
				_fullName = value;
			}
		}
		private TrimProperty<bool> _hasChildLabels;

		[DataMember (Name = "UserLabelHasChildLabels")]
		[ApiMember (Name = "UserLabelHasChildLabels", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> HasChildLabels {
			get {
				_hasChildLabels = setPropertyValue (_hasChildLabels, PropertyIds.UserLabelHasChildLabels);
				return _hasChildLabels;
			}
			set {
				_hasChildLabels = value;
			}
		}
		private TrimProperty<Icons> _iconId;
		/// <summary>
		/// Documented allowable values come from the Icons enum. Because no Verb is given, the docs
		/// show this field for both reading and updating.
		/// </summary>
		[DataMember (Name = "UserLabelIconId")]
		[ApiMember (Name = "UserLabelIconId", DataType = "string", IsRequired = false)]
		[ApiAllowableValues ("UserLabelIconId", typeof (Icons))]
		public TrimProperty<Icons> IconId {
			get {
				_iconId = setPropertyValue (_iconId, PropertyIds.UserLabelIconId);
				return _iconId;
			}
			set {
				_iconId = value;
			}
		}
		private TrimProperty<UserLabelType> _labelType;
		/// <summary>
		/// Allowable values are listed from the UserLabelType enum, although the documented data
		/// type is string.
		/// </summary>
		[DataMember (Name = "UserLabelLabelType")]
		[ApiMember (Name = "UserLabelLabelType", DataType = "string", IsRequired = false, Verb = "GET")]
		[ApiAllowableValues ("UserLabelLabelType", typeof (UserLabelType))]
		public TrimProperty<UserLabelType> LabelType {
			get {
				_labelType = setPropertyValue (_labelType, PropertyIds.UserLabelLabelType);
				return _labelType;
			}
			set {
				_labelType = value;
			}
		}
		private TrimStringProperty _name;
		/// <summary>
		/// Name and Owner are the only two members declared with IsRequired = true in their
		/// ApiMember metadata.
		/// </summary>
		[DataMember (Name = "UserLabelName")]
		[ApiMember (Name = "UserLabelName", DataType = "string", IsRequired = true)]
		public TrimStringProperty Name {
			get {
				_name = setPropertyValue (_name, PropertyIds.UserLabelName);
				return _name;
			}
			set {
				_name = value;
			}
		}
		/// <summary>
		/// An auto-property with no backing field and no setPropertyValue call. It is a per-request
		/// option for how Notes is applied, and it is never read from the base class.
		/// </summary>
		[DataMember (Name = "NotesUpdateType")]
		[ApiMember (Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
		[ApiAllowableValues ("NotesUpdateType", typeof (NotesUpdateType))]
		public TrimProperty<NotesUpdateType> NotesUpdateType {
			get;
			set;
		}

		private TrimStringProperty _notes;
		[DataMember (Name = "UserLabelNotes")]
		[ApiMember (Name = "UserLabelNotes", DataType = "string", IsRequired = false)]
		public TrimStringProperty Notes {
			get {
				_notes = setPropertyValue (_notes, PropertyIds.UserLabelNotes);
				return _notes;
			}
			set {
				_notes = value;
			}
		}
		private LocationRef _owner;
		/// <summary>
		/// A LocationRef rather than a string, so the owner is sent as a reference object, as the
		/// documented data type "object" shows.
		/// </summary>
		[DataMember (Name = "UserLabelOwner")]
		[ApiMember (Name = "UserLabelOwner", DataType = "object", IsRequired = true)]
		public LocationRef Owner {
			get {
				_owner = setPropertyValue (_owner, PropertyIds.UserLabelOwner);
				return _owner;
			}
			set {
				_owner = value;
			}
		}
		private UserLabelRef _parentLabel;

		/// <summary>
		/// Refers to another user label through UserLabelRef. It is optional, so a label with no
		/// parent leaves it unset.
		/// </summary>
		[DataMember (Name = "UserLabelParentLabel")]
		[ApiMember (Name = "UserLabelParentLabel", DataType = "object", IsRequired = false)]
		public UserLabelRef ParentLabel {
			get {
				_parentLabel = setPropertyValue (_parentLabel, PropertyIds.UserLabelParentLabel);
				return _parentLabel;
			}
			set {
				_parentLabel = value;
			}
		}
	}
}
