/*
 * Exposes an external link object as a data-contract class whose serialized members are its
 * properties, each typed as a Trim wrapper. Every getter hands its backing field and a property
 * key to the inherited setPropertyValue, writes the result back into the field, and then returns
 * it, so whatever that call returns becomes the stored value for later reads. Setters assign the
 * field directly and do not call the helper. DataMember names fix the wire names, while the
 * ApiMember and ApiAllowableValues attributes give ServiceStack metadata type, required and verb
 * hints.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// POCO reflection of the IXVEVO.GARROLOR.SDK.ExternalLinkRef object
    /// </summary>
	[DataContract]
	public class ExternalLinkRef : TrimMainObjectRef
	{
		/// <summary>
		/// Backing fields hold either the last value a setter assigned or the last value
		/// setPropertyValue returned. None of them carries DataMember, so DataContract-based
		/// serializers write only the properties below.
		/// </summary>
		TrimAccessControlList _accessControlList;
		string[] _allowedAccessControls;
		TrimStringProperty _accessControl;
		TrimProperty<bool> _alwaysUseTaggedFormat;
		TrimStringProperty _assemblyClassName;
		TrimStringProperty _assemblyPath;
		TrimProperty<int> _commandId;
		TrimStringProperty _comProgId;
		TrimDateTime _dateModified;
		TrimStringProperty _defaultRecordParameters;
		TrimStringProperty _description;
		TrimProperty<long> _documentSize;
		TrimStringProperty _executablePath;
		TrimStringProperty _extension;
		TrimStringProperty _fileTypes;
		TrimProperty<bool> _hasUserInterface;
		TrimProperty<Icons> _iconId;
		TrimProperty<bool> _ignoreLoadError;
		TrimStringProperty _linkName;
		TrimStringProperty _linkPathFileName;
		TrimStringProperty _linkPathSubFolder;
		TrimProperty<PathTypes> _linkPathType;
		TrimProperty<ExternalLinkType> _linkType;
		TrimStringProperty _notes;
		TrimProperty<bool> _okReadOnly;
		TrimProperty<UserPermissions> _permission;
		TrimStringProperty _rootURL;
		TrimProperty<bool> _runAsAdmin;
		TrimStringProperty _storeID;
		TrimProperty<bool> _supportsMTA;
		TrimProperty<bool> _supportsTagged;
		TrimStringProperty _taggedCommandLine;
		TrimStringProperty _workFolder;

        /// <summary>
        /// Identifies this reference as BaseObjectTypes.ExternalLink to any caller of the inherited
        /// getTrimType hook. Changing the returned value changes the object type this class
        /// reports.
        /// </summary>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.ExternalLink; }

		/// <summary>
		/// Only this property and the next two carry DataMember without any ApiMember, so
		/// ServiceStack metadata gets no type, required or verb hint for them.
		/// </summary>
		[DataMember(Name = "AccessControlList")]
		public TrimAccessControlList AccessControlList
		{
			get
			{
				// Unlike the members further down, this getter and the next two pass a string key
				// instead of a PropertyIds value. Because the field is reassigned from the result,
				// the returned wrapper replaces whatever was stored before.
				_accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList");
				return _accessControlList;
			}
			// The assigned value is stored as is. On the next read it goes through
			// setPropertyValue, and the getter keeps whatever that call returns.
			set { this._accessControlList = value; }
		}

		[DataMember(Name = "AllowedAccessControls")]
		public string[] AllowedAccessControls
		{
			get
			{
				// The getter returns the field's own array reference, not a copy. A caller that
				// changes its elements therefore changes this object's stored state.
				_allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls");
				return _allowedAccessControls;
			}
			set { this._allowedAccessControls = value; }
		}

		/// <summary>
		/// The wire name is ExternalLinkAccessControl, but the key handed to setPropertyValue is
		/// plain AccessControl. Renaming either one does not rename the other.
		/// </summary>
		[DataMember(Name = "ExternalLinkAccessControl")]
		public TrimStringProperty AccessControl
		{
			get
			{
				_accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl");
				return _accessControl;
			}
			set { this._accessControl = value; }
		}

        /// <summary>
        /// The member type is the TrimProperty&lt;bool&gt; wrapper, but the ApiMember DataType
        /// documents it as a plain boolean. The other bool wrappers in this class are documented
        /// the same way.
        /// </summary>
        [DataMember(Name = "ExternalLinkAlwaysUseTaggedFormat")]
		[ApiMember(Name="ExternalLinkAlwaysUseTaggedFormat", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> AlwaysUseTaggedFormat
		{
			get
			{
				// From here on, every getter keys setPropertyValue by a PropertyIds value. When
				// adding a member, its PropertyIds entry must match the property it wraps.
				_alwaysUseTaggedFormat = setPropertyValue<TrimProperty<bool>>(_alwaysUseTaggedFormat, PropertyIds.ExternalLinkAlwaysUseTaggedFormat);
				return _alwaysUseTaggedFormat;
			}
			set { this._alwaysUseTaggedFormat = value; }
		}

        [DataMember(Name = "ExternalLinkAssemblyClassName")]
		[ApiMember(Name="ExternalLinkAssemblyClassName", DataType="string", IsRequired=false)]
		public TrimStringProperty AssemblyClassName
		{
			get
			{
				_assemblyClassName = setPropertyValue<TrimStringProperty>(_assemblyClassName, PropertyIds.ExternalLinkAssemblyClassName);
				return _assemblyClassName;
			}
			set { this._assemblyClassName = value; }
		}

        [DataMember(Name = "ExternalLinkAssemblyPath")]
		[ApiMember(Name="ExternalLinkAssemblyPath", DataType="string", IsRequired=false)]
		public TrimStringProperty AssemblyPath
		{
			get
			{
				_assemblyPath = setPropertyValue<TrimStringProperty>(_assemblyPath, PropertyIds.ExternalLinkAssemblyPath);
				return _assemblyPath;
			}
			set { this._assemblyPath = value; }
		}

        /// <summary>
        /// Ten members of this class set Verb to GET in their ApiMember: CommandId, DateModified,
        /// Description, DocumentSize, Extension, LinkPathFileName, LinkPathSubFolder, LinkPathType,
        /// LinkType and StoreID. The remaining ones name no verb.
        /// </summary>
        [DataMember(Name = "ExternalLinkCommandId")]
		[ApiMember(Name="ExternalLinkCommandId", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<int> CommandId
		{
			get
			{
				_commandId = setPropertyValue<TrimProperty<int>>(_commandId, PropertyIds.ExternalLinkCommandId);
				return _commandId;
			}
			set { this._commandId = value; }
		}

        [DataMember(Name = "ExternalLinkComProgId")]
		[ApiMember(Name="ExternalLinkComProgId", DataType="string", IsRequired=false)]
		public TrimStringProperty ComProgId
		{
			get
			{
				_comProgId = setPropertyValue<TrimStringProperty>(_comProgId, PropertyIds.ExternalLinkComProgId);
				return _comProgId;
			}
			set { this._comProgId = value; }
		}

        /// <summary>
        /// The TrimDateTime wrapper is documented with DataType object. The scalar wrappers use
        /// boolean, integer or string instead.
        /// </summary>
        [DataMember(Name = "ExternalLinkDateModified")]
		[ApiMember(Name="ExternalLinkDateModified", DataType="object", IsRequired=false, Verb="GET")]
		public TrimDateTime DateModified
		{
			get
			{
				_dateModified = setPropertyValue<TrimDateTime>(_dateModified, PropertyIds.ExternalLinkDateModified);
				return _dateModified;
			}
			set { this._dateModified = value; }
		}

        [DataMember(Name = "ExternalLinkDefaultRecordParameters")]
		[ApiMember(Name="ExternalLinkDefaultRecordParameters", DataType="string", IsRequired=false)]
		public TrimStringProperty DefaultRecordParameters
		{
			get
			{
				_defaultRecordParameters = setPropertyValue<TrimStringProperty>(_defaultRecordParameters, PropertyIds.ExternalLinkDefaultRecordParameters);
				return _defaultRecordParameters;
			}
			set { this._defaultRecordParameters = value; }
		}

        [DataMember(Name = "ExternalLinkDescription")]
		[ApiMember(Name="ExternalLinkDescription", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Description
		{
			get
			{
				_description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.ExternalLinkDescription);
				return _description;
			}
			set { this._description = value; }
		}

        /// <summary>
        /// This long wrapper is documented as integer, the same DataType that CommandId's int
        /// wrapper uses, so the metadata alone does not tell the two widths apart.
        /// </summary>
        [DataMember(Name = "ExternalLinkDocumentSize")]
		[ApiMember(Name="ExternalLinkDocumentSize", DataType="integer", IsRequired=false, Verb="GET")]
		public TrimProperty<long> DocumentSize
		{
			get
			{
				_documentSize = setPropertyValue<TrimProperty<long>>(_documentSize, PropertyIds.ExternalLinkDocumentSize);
				return _documentSize;
			}
			set { this._documentSize = value; }
		}

        [DataMember(Name = "ExternalLinkExecutablePath")]
		[ApiMember(Name="ExternalLinkExecutablePath", DataType="string", IsRequired=false)]
		public TrimStringProperty ExecutablePath
		{
			get
			{
				_executablePath = setPropertyValue<TrimStringProperty>(_executablePath, PropertyIds.ExternalLinkExecutablePath);
				return _executablePath;
			}
			set { this._executablePath = value; }
		}

        [DataMember(Name = "ExternalLinkExtension")]
		[ApiMember(Name="ExternalLinkExtension", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Extension
		{
			get
			{
				_extension = setPropertyValue<TrimStringProperty>(_extension, PropertyIds.ExternalLinkExtension);
				return _extension;
			}
			set { this._extension = value; }
		}

        [DataMember(Name = "ExternalLinkFileTypes")]
		[ApiMember(Name="ExternalLinkFileTypes", DataType="string", IsRequired=false)]
		public TrimStringProperty FileTypes
		{
			get
			{
				_fileTypes = setPropertyValue<TrimStringProperty>(_fileTypes, PropertyIds.ExternalLinkFileTypes);
				return _fileTypes;
			}
			set { this._fileTypes = value; }
		}

        [DataMember(Name = "ExternalLinkHasUserInterface")]
		[ApiMember(Name="ExternalLinkHasUserInterface", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> HasUserInterface
		{
			get
			{
				_hasUserInterface = setPropertyValue<TrimProperty<bool>>(_hasUserInterface, PropertyIds.ExternalLinkHasUserInterface);
				return _hasUserInterface;
			}
			set { this._hasUserInterface = value; }
		}

        /// <summary>
        /// The enum wrapper is documented as string, and ApiAllowableValues lists the members of
        /// the Icons enum as its permitted values. LinkPathType, LinkType and Permission follow the
        /// same pattern with their own enums.
        /// </summary>
        [DataMember(Name = "ExternalLinkIconId")]
		[ApiMember(Name="ExternalLinkIconId", DataType="string", IsRequired=false)]
		[ApiAllowableValues("ExternalLinkIconId", typeof(Icons))]
		public TrimProperty<Icons> IconId
		{
			get
			{
				_iconId = setPropertyValue<TrimProperty<Icons>>(_iconId, PropertyIds.ExternalLinkIconId);
				return _iconId;
			}
			set { this._iconId = value; }
		}

        [DataMember(Name = "ExternalLinkIgnoreLoadError")]
		[ApiMember(Name="ExternalLinkIgnoreLoadError", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> IgnoreLoadError
		{
			get
			{
				_ignoreLoadError = setPropertyValue<TrimProperty<bool>>(_ignoreLoadError, PropertyIds.ExternalLinkIgnoreLoadError);
				return _ignoreLoadError;
			}
			set { this._ignoreLoadError = value; }
		}

        /// <summary>
        /// LinkName is the only member in this class whose ApiMember sets IsRequired to true. Every
        /// other member is documented as optional.
        /// </summary>
        [DataMember(Name = "ExternalLinkLinkName")]
		[ApiMember(Name="ExternalLinkLinkName", DataType="string", IsRequired=true)]
		public TrimStringProperty LinkName
		{
			get
			{
				_linkName = setPropertyValue<TrimStringProperty>(_linkName, PropertyIds.ExternalLinkLinkName);
				return _linkName;
			}
			set { this._linkName = value; }
		}

        [DataMember(Name = "ExternalLinkLinkPathFileName")]
		[ApiMember(Name="ExternalLinkLinkPathFileName", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty LinkPathFileName
		{
			get
			{
				_linkPathFileName = setPropertyValue<TrimStringProperty>(_linkPathFileName, PropertyIds.ExternalLinkLinkPathFileName);
				return _linkPathFileName;
			}
			set { this._linkPathFileName = value; }
		}

        [DataMember(Name = "ExternalLinkLinkPathSubFolder")]
		[ApiMember(Name="ExternalLinkLinkPathSubFolder", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty LinkPathSubFolder
		{
			get
			{
				_linkPathSubFolder = setPropertyValue<TrimStringProperty>(_linkPathSubFolder, PropertyIds.ExternalLinkLinkPathSubFolder);
				return _linkPathSubFolder;
			}
			set { this._linkPathSubFolder = value; }
		}

        /// <summary>
        /// ApiAllowableValues takes its list from the PathTypes enum. Adding or renaming an enum
        /// member changes the values the metadata advertises.
        /// </summary>
        [DataMember(Name = "ExternalLinkLinkPathType")]
		[ApiMember(Name="ExternalLinkLinkPathType", DataType="string", IsRequired=false, Verb="GET")]
		[ApiAllowableValues("ExternalLinkLinkPathType", typeof(PathTypes))]
		public TrimProperty<PathTypes> LinkPathType
		{
			get
			{
				_linkPathType = setPropertyValue<TrimProperty<PathTypes>>(_linkPathType, PropertyIds.ExternalLinkLinkPathType);
				return _linkPathType;
			}
			set { this._linkPathType = value; }
		}

        [DataMember(Name = "ExternalLinkLinkType")]
		[ApiMember(Name="ExternalLinkLinkType", DataType="string", IsRequired=false, Verb="GET")]
		[ApiAllowableValues("ExternalLinkLinkType", typeof(ExternalLinkType))]
		public TrimProperty<ExternalLinkType> LinkType
		{
			get
			{
				_linkType = setPropertyValue<TrimProperty<ExternalLinkType>>(_linkType, PropertyIds.ExternalLinkLinkType);
				return _linkType;
			}
			set { this._linkType = value; }
		}

        [DataMember(Name = "ExternalLinkNotes")]
		[ApiMember(Name="ExternalLinkNotes", DataType="string", IsRequired=false)]
		public TrimStringProperty Notes
		{
			get
			{
				_notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.ExternalLinkNotes);
				return _notes;
			}
			set { this._notes = value; }
		}

        [DataMember(Name = "ExternalLinkOkReadOnly")]
		[ApiMember(Name="ExternalLinkOkReadOnly", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> OkReadOnly
		{
			get
			{
				_okReadOnly = setPropertyValue<TrimProperty<bool>>(_okReadOnly, PropertyIds.ExternalLinkOkReadOnly);
				return _okReadOnly;
			}
			set { this._okReadOnly = value; }
		}

        /// <summary>
        /// The permitted values come from the UserPermissions enum through ApiAllowableValues, and
        /// the member type is the matching TrimProperty&lt;UserPermissions&gt; wrapper.
        /// </summary>
        [DataMember(Name = "ExternalLinkPermission")]
		[ApiMember(Name="ExternalLinkPermission", DataType="string", IsRequired=false)]
		[ApiAllowableValues("ExternalLinkPermission", typeof(UserPermissions))]
		public TrimProperty<UserPermissions> Permission
		{
			get
			{
				_permission = setPropertyValue<TrimProperty<UserPermissions>>(_permission, PropertyIds.ExternalLinkPermission);
				return _permission;
			}
			set { this._permission = value; }
		}

        [DataMember(Name = "ExternalLinkRootURL")]
		[ApiMember(Name="ExternalLinkRootURL", DataType="string", IsRequired=false)]
		public TrimStringProperty RootURL
		{
			get
			{
				_rootURL = setPropertyValue<TrimStringProperty>(_rootURL, PropertyIds.ExternalLinkRootURL);
				return _rootURL;
			}
			set { this._rootURL = value; }
		}

        [DataMember(Name = "ExternalLinkRunAsAdmin")]
		[ApiMember(Name="ExternalLinkRunAsAdmin", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> RunAsAdmin
		{
			get
			{
				_runAsAdmin = setPropertyValue<TrimProperty<bool>>(_runAsAdmin, PropertyIds.ExternalLinkRunAsAdmin);
				return _runAsAdmin;
			}
			set { this._runAsAdmin = value; }
		}

        /// <summary>
        /// StoreID is the last GET-verb member of this class. Everything after it names no verb.
        /// </summary>
        [DataMember(Name = "ExternalLinkStoreID")]
		[ApiMember(Name="ExternalLinkStoreID", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty StoreID
		{
			get
			{
				_storeID = setPropertyValue<TrimStringProperty>(_storeID, PropertyIds.ExternalLinkStoreID);
				return _storeID;
			}
			set { this._storeID = value; }
		}

        [DataMember(Name = "ExternalLinkSupportsMTA")]
		[ApiMember(Name="ExternalLinkSupportsMTA", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> SupportsMTA
		{
			get
			{
				_supportsMTA = setPropertyValue<TrimProperty<bool>>(_supportsMTA, PropertyIds.ExternalLinkSupportsMTA);
				return _supportsMTA;
			}
			set { this._supportsMTA = value; }
		}

        [DataMember(Name = "ExternalLinkSupportsTagged")]
		[ApiMember(Name="ExternalLinkSupportsTagged", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> SupportsTagged
		{
			get
			{
				_supportsTagged = setPropertyValue<TrimProperty<bool>>(_supportsTagged, PropertyIds.ExternalLinkSupportsTagged);
				return _supportsTagged;
			}
			set { this._supportsTagged = value; }
		}

        [DataMember(Name = "ExternalLinkTaggedCommandLine")]
		[ApiMember(Name="ExternalLinkTaggedCommandLine", DataType="string", IsRequired=false)]
		public TrimStringProperty TaggedCommandLine
		{
			get
			{
				_taggedCommandLine = setPropertyValue<TrimStringProperty>(_taggedCommandLine, PropertyIds.ExternalLinkTaggedCommandLine);
				return _taggedCommandLine;
			}
			set { this._taggedCommandLine = value; }
		}

        /// <summary>
        /// To add a member, supply a backing field, a getter that routes through setPropertyValue
        /// with its PropertyIds key, and a DataMember name. Without the DataMember name,
        /// DataContract-based serializers skip the member.
        /// </summary>
        [DataMember(Name = "ExternalLinkWorkFolder")]
		[ApiMember(Name="ExternalLinkWorkFolder", DataType="string", IsRequired=false)]
		public TrimStringProperty WorkFolder
		{
			get
			{
				// As in every other getter here, the field is overwritten with the helper's result
				// before it is returned.
				_workFolder = setPropertyValue<TrimStringProperty>(_workFolder, PropertyIds.ExternalLinkWorkFolder);
				return _workFolder;
			}
			set { this._workFolder = value; }
		}

	}
}
