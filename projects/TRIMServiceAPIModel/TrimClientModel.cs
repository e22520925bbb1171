using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
#if !SILVERLIGHT
    [Route("/ExternalLink", "POST")] 
    [Api("Update a ExternalLink object.", BodyParameter = GenerateBodyParameter.Always)] 
#endif
    [DataContract]
    public class ExternalLink : TrimMainObject, IReturn<ExternalLinksResponse>, ITrimNotes, ITrimAccessControl, ITrimCustomIcon
    {
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ExternalLink;
        }

        private TrimAccessControlList _accessControlList;

        /// <summary>
        /// The access control list of this object.
        /// </summary>
        [DataMember(Name = "AccessControlList")] 
        public TrimAccessControlList AccessControlList 
        { 
            get
            {
                _accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set { _accessControlList = value; }
        }

        private string[] _allowedAccessControls;

        /// <summary>
        /// The accesscontrols you can assign to a policy/process task, if that is what this object is.
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")] 
        public string[] AllowedAccessControls 
        { 
            get
            {
                _allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set { _allowedAccessControls = value; }
        }

		private TrimStringProperty _accessControl;

		/// <summary>
		/// The access control to specify who can use this external link (not relevant for all link types).
		/// Valid value includes "Run", "Launch", "TagAndOpen", "TagAndEmail", "AddToWorkFolder", "RunWord", "ComLink" .
		/// </summary>
		[DataMember(Name = "ExternalLinkAccessControl")]
		public TrimStringProperty AccessControl
		{
			get
			{
				_accessControl = setPropertyValue(_accessControl, "AccessControl");
				return _accessControl;
			}
			set { _accessControl = value; }
		}

		private TrimProperty<bool> _alwaysUseTaggedFormat;

		/// <summary>
		/// Determines if this link always wants to be called in the tagged (space delimited) format (ie. ignores the callingmethod sent at run time).
		/// </summary>
		[DataMember(Name = "ExternalLinkAlwaysUseTaggedFormat")]
		[ApiMember(Name = "ExternalLinkAlwaysUseTaggedFormat", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AlwaysUseTaggedFormat
		{
			get
			{
				_alwaysUseTaggedFormat = setPropertyValue(_alwaysUseTaggedFormat, PropertyIds.ExternalLinkAlwaysUseTaggedFormat);
				return _alwaysUseTaggedFormat;
			}
			set { _alwaysUseTaggedFormat = value; }
		}

		private TrimStringProperty _assemblyClassName;

		/// <summary>
		/// Assembly class name for this external link e.g. required for assembly command line type
		/// </summary>
		[DataMember(Name = "ExternalLinkAssemblyClassName")]
		[ApiMember(Name = "ExternalLinkAssemblyClassName", DataType = "string", IsRequired = false)]
		public TrimStringProperty AssemblyClassName
		{
			get
			{
				_assemblyClassName = setPropertyValue(_assemblyClassName, PropertyIds.ExternalLinkAssemblyClassName);
				return _assemblyClassName;
			}
			set { _assemblyClassName = value; }
		}

		private TrimStringProperty _assemblyPath;

		/// <summary>
		/// Assembly path for this external link e.g. required for assembly command line type
		/// </summary>
		[DataMember(Name = "ExternalLinkAssemblyPath")]
		[ApiMember(Name = "ExternalLinkAssemblyPath", DataType = "string", IsRequired = false)]
		public TrimStringProperty AssemblyPath
		{
			get
			{
				_assemblyPath = setPropertyValue(_assemblyPath, PropertyIds.ExternalLinkAssemblyPath);
				return _assemblyPath;
			}
			set { _assemblyPath = value; }
		}

		private TrimProperty<int> _commandId;

		/// <summary>
		/// Toolbar command id of this external link's menu item (applies to some command line types like Toolbar).
		/// </summary>
		[DataMember(Name = "ExternalLinkCommandId")]
		[ApiMember(Name = "ExternalLinkCommandId", DataType = "integer", IsRequired = false, Verb = "GET")] 
		public TrimProperty<int> CommandId
		{
			get
			{
				_commandId = setPropertyValue(_commandId, PropertyIds.ExternalLinkCommandId);
				return _commandId;
			}
			set { _commandId = value; }
		}

		private TrimStringProperty _comProgId;

		/// <summary>
		/// COM program id of this external link's.
		/// </summary>
		[DataMember(Name = "ExternalLinkComProgId")]
		[ApiMember(Name = "ExternalLinkComProgId", DataType = "string", IsRequired = false)]
		public TrimStringProperty ComProgId
		{
			get
			{
				_comProgId = setPropertyValue(_comProgId, PropertyIds.ExternalLinkComProgId);
				return _comProgId;
			}
			set { _comProgId = value; }
		}

		private TrimDateTime _dateModified;

		/// <summary>
		/// The date that this external link was last updated
		/// </summary>
		[DataMember(Name = "ExternalLinkDateModified")]
		[ApiMember(Name = "ExternalLinkDateModified", DataType = "object", IsRequired = false, Verb = "GET")] 
		public TrimDateTime DateModified
		{
			get
			{
				_dateModified = setPropertyValue(_dateModified, PropertyIds.ExternalLinkDateModified);
				return _dateModified;
			}
			set { _dateModified = value; }
		}

		private TrimStringProperty _defaultRecordParameters;

		/// <summary>
		/// Optional extra parameters passed as default values for command line 'call' - for example, adding a record to a WorkClass defines which WorkClass manageable metadata set to initially display. The parameters are included within these markers eg "WOCL1"
		/// </summary>
		[DataMember(Name = "ExternalLinkDefaultRecordParameters")]
		[ApiMember(Name = "ExternalLinkDefaultRecordParameters", DataType = "string", IsRequired = false)]
		public TrimStringProperty DefaultRecordParameters
		{
			get
			{
				_defaultRecordParameters = setPropertyValue(_defaultRecordParameters, PropertyIds.ExternalLinkDefaultRecordParameters);
				return _defaultRecordParameters;
			}
			set { _defaultRecordParameters = value; }
		}

		private TrimStringProperty _description;

		/// <summary>
		/// The configured description of this external link
		/// </summary>
		[DataMember(Name = "ExternalLinkDescription")]
		[ApiMember(Name = "ExternalLinkDescription", DataType = "string", IsRequired = false, Verb = "GET")] 
		public TrimStringProperty Description
		{
			get
			{
				_description = setPropertyValue(_description, PropertyIds.ExternalLinkDescription);
				return _description;
			}
			set { _description = value; }
		}

		private TrimProperty<long> _documentSize;

		/// <summary>
		/// Size in bytes of the changes of this external link
		/// </summary>
		[DataMember(Name = "ExternalLinkDocumentSize")]
		[ApiMember(Name = "ExternalLinkDocumentSize", DataType = "integer", IsRequired = false, Verb = "GET")] 
		public TrimProperty<long> DocumentSize
		{
			get
			{
				_documentSize = setPropertyValue(_documentSize, PropertyIds.ExternalLinkDocumentSize);
				return _documentSize;
			}
			set { _documentSize = value; }
		}

		private TrimStringProperty _executablePath;

		/// <summary>
		/// Direct path to executable to run.  For Local, extract from path and filename, for a URL, it is the URL itself.
		/// </summary>
		[DataMember(Name = "ExternalLinkExecutablePath")]
		[ApiMember(Name = "ExternalLinkExecutablePath", DataType = "string", IsRequired = false)]
		public TrimStringProperty ExecutablePath
		{
			get
			{
				_executablePath = setPropertyValue(_executablePath, PropertyIds.ExternalLinkExecutablePath);
				return _executablePath;
			}
			set { _executablePath = value; }
		}

		private TrimStringProperty _extension;

		/// <summary>
		/// The file extension (type) of the link file target, used to select the correct external link configuration for that type
		/// </summary>
		[DataMember(Name = "ExternalLinkExtension")]
		[ApiMember(Name = "ExternalLinkExtension", DataType = "string", IsRequired = false, Verb = "GET")] 
		public TrimStringProperty Extension
		{
			get
			{
				_extension = setPropertyValue(_extension, PropertyIds.ExternalLinkExtension);
				return _extension;
			}
			set { _extension = value; }
		}

		private TrimStringProperty _fileTypes;

		/// <summary>
		/// The configured file types that this external link can deal with (eg. .doc, .xls)
		/// </summary>
		[DataMember(Name = "ExternalLinkFileTypes")]
		[ApiMember(Name = "ExternalLinkFileTypes", DataType = "string", IsRequired = false)]
		public TrimStringProperty FileTypes
		{
			get
			{
				_fileTypes = setPropertyValue(_fileTypes, PropertyIds.ExternalLinkFileTypes);
				return _fileTypes;
			}
			set { _fileTypes = value; }
		}

		private TrimProperty<bool> _hasUserInterface;

		/// <summary>
		/// Some external links types (like Toolbar commands) do not have UI; this inhibits a warning to the user
		/// </summary>
		[DataMember(Name = "ExternalLinkHasUserInterface")]
		[ApiMember(Name = "ExternalLinkHasUserInterface", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> HasUserInterface
		{
			get
			{
				_hasUserInterface = setPropertyValue(_hasUserInterface, PropertyIds.ExternalLinkHasUserInterface);
				return _hasUserInterface;
			}
			set { _hasUserInterface = value; }
		}

		private TrimProperty<Icons> _iconId;

		/// <summary>
		/// Icon id value of the navigation menu for this link external link/file
		/// </summary>
		[DataMember(Name = "ExternalLinkIconId")]
		[ApiAllowableValues("ExternalLinkIconId", typeof(Icons))]
		[ApiMember(Name = "ExternalLinkIconId", DataType = "string", IsRequired = false)]
		public TrimProperty<Icons> IconId
		{
			get
			{
				_iconId = setPropertyValue(_iconId, PropertyIds.ExternalLinkIconId);
				return _iconId;
			}
			set { _iconId = value; }
		}

		private TrimProperty<bool> _ignoreLoadError;

		/// <summary>
		/// The configured default 'Ignore Load Error' value
		/// </summary>
		[DataMember(Name = "ExternalLinkIgnoreLoadError")]
		[ApiMember(Name = "ExternalLinkIgnoreLoadError", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> IgnoreLoadError
		{
			get
			{
				_ignoreLoadError = setPropertyValue(_ignoreLoadError, PropertyIds.ExternalLinkIgnoreLoadError);
				return _ignoreLoadError;
			}
			set { _ignoreLoadError = value; }
		}

		private TrimStringProperty _linkName;

		/// <summary>
		/// Name to display of this external link
		/// </summary>
		[DataMember(Name = "ExternalLinkLinkName")]
		[ApiMember(Name = "ExternalLinkLinkName", DataType = "string", IsRequired = true)]
		public TrimStringProperty LinkName
		{
			get
			{
				_linkName = setPropertyValue(_linkName, PropertyIds.ExternalLinkLinkName);
				return _linkName;
			}
			set { _linkName = value; }
		}

		private TrimStringProperty _linkPathFileName;

		/// <summary>
		/// The configured default 'Path File Name', used for Hyperlink links or complex paths like "c:\[app:]\[syst:]"
		/// </summary>
		[DataMember(Name = "ExternalLinkLinkPathFileName")]
		[ApiMember(Name = "ExternalLinkLinkPathFileName", DataType = "string", IsRequired = false, Verb = "GET")] 
		public TrimStringProperty LinkPathFileName
		{
			get
			{
				_linkPathFileName = setPropertyValue(_linkPathFileName, PropertyIds.ExternalLinkLinkPathFileName);
				return _linkPathFileName;
			}
			set { _linkPathFileName = value; }
		}

		private TrimStringProperty _linkPathSubFolder;

		/// <summary>
		/// The sub-folder in the LinkLocal folder where the executable for this link lives (if a local application)
		/// </summary>
		[DataMember(Name = "ExternalLinkLinkPathSubFolder")]
		[ApiMember(Name = "ExternalLinkLinkPathSubFolder", DataType = "string", IsRequired = false, Verb = "GET")] 
		public TrimStringProperty LinkPathSubFolder
		{
			get
			{
				_linkPathSubFolder = setPropertyValue(_linkPathSubFolder, PropertyIds.ExternalLinkLinkPathSubFolder);
				return _linkPathSubFolder;
			}
			set { _linkPathSubFolder = value; }
		}

		private TrimProperty<PathTypes> _linkPathType;

		/// <summary>
		/// Where does the default of this external link live (ie. Locally, a URL, or an Agent variable) 
		/// </summary>
		[DataMember(Name = "ExternalLinkLinkPathType")]
		[ApiAllowableValues("ExternalLinkLinkPathType", typeof(PathTypes))]
		[ApiMember(Name = "ExternalLinkLinkPathType", DataType = "string", IsRequired = false, Verb = "GET")] 
		public TrimProperty<PathTypes> LinkPathType
		{
			get
			{
				_linkPathType = setPropertyValue(_linkPathType, PropertyIds.ExternalLinkLinkPathType);
				return _linkPathType;
			}
			set { _linkPathType = value; }
		}

		private TrimProperty<ExternalLinkType> _linkType;

		/// <summary>
		/// The client software type (ie. Custom, COM, URL, Application) of command line to reference this link with
		/// </summary>
		[DataMember(Name = "ExternalLinkLinkType")]
		[ApiAllowableValues("ExternalLinkLinkType", typeof(ExternalLinkType))]
		[ApiMember(Name = "ExternalLinkLinkType", DataType = "string", IsRequired = false, Verb = "GET")] 
		public TrimProperty<ExternalLinkType> LinkType
		{
			get
			{
				_linkType = setPropertyValue(_linkType, PropertyIds.ExternalLinkLinkType);
				return _linkType;
			}
			set { _linkType = value; }
		}

        /// <summary>
        /// Specifies the type of update to the notes of this ExternalLink.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)] 
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        private TrimStringProperty _notes;

		/// <summary>
		/// Notes of the external link (or file)
		/// </summary>
		[DataMember(Name = "ExternalLinkNotes")]
		[ApiMember(Name = "ExternalLinkNotes", DataType = "string", IsRequired = false)]
		public TrimStringProperty Notes
		{
			get
			{
				_notes = setPropertyValue(_notes, PropertyIds.ExternalLinkNotes);
				return _notes;
			}
			set { _notes = value; }
		}

		private TrimProperty<bool> _okReadOnly;

		/// <summary>
		/// The configured default 'Read Only' value, used in File External Links
		/// </summary>
		[DataMember(Name = "ExternalLinkOkReadOnly")]
		[ApiMember(Name = "ExternalLinkOkReadOnly", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> OkReadOnly
		{
			get
			{
				_okReadOnly = setPropertyValue(_okReadOnly, PropertyIds.ExternalLinkOkReadOnly);
				return _okReadOnly;
			}
			set { _okReadOnly = value; }
		}

		private TrimProperty<UserPermissions> _permission;

		/// <summary>
		/// The configured default 'Run Permission' value, used in File External Links
		/// </summary>
		[DataMember(Name = "ExternalLinkPermission")]
		[ApiAllowableValues("ExternalLinkPermission", typeof(UserPermissions))]
		[ApiMember(Name = "ExternalLinkPermission", DataType = "string", IsRequired = false)]
		public TrimProperty<UserPermissions> Permission
		{
			get
			{
				_permission = setPropertyValue(_permission, PropertyIds.ExternalLinkPermission);
				return _permission;
			}
			set { _permission = value; }
		}

		private TrimStringProperty _rootURL;

		/// <summary>
		/// Root part of LinkPathFileName.  Under the administration product root folder, it has a link configuration and within that has folders (this ExternalLink object is one of those folders) with two key values, LinkPathFileName (which is path + file name + default parameters) and the rootURL (which is just the page to open to).
		/// </summary>
		[DataMember(Name = "ExternalLinkRootURL")]
		[ApiMember(Name = "ExternalLinkRootURL", DataType = "string", IsRequired = false)]
		public TrimStringProperty RootURL
		{
			get
			{
				_rootURL = setPropertyValue(_rootURL, PropertyIds.ExternalLinkRootURL);
				return _rootURL;
			}
			set { _rootURL = value; }
		}

		private TrimProperty<bool> _runAsAdmin;

		/// <summary>
		/// The configured default 'Run as Administrator' value
		/// </summary>
		[DataMember(Name = "ExternalLinkRunAsAdmin")]
		[ApiMember(Name = "ExternalLinkRunAsAdmin", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> RunAsAdmin
		{
			get
			{
				_runAsAdmin = setPropertyValue(_runAsAdmin, PropertyIds.ExternalLinkRunAsAdmin);
				return _runAsAdmin;
			}
			set { _runAsAdmin = value; }
		}

		private ElectronicStoreRef _store;

		/// <summary>
		/// The electronic store where the target file of this external link lives
		/// </summary>
		[DataMember(Name = "ExternalLinkStore")]
		[ApiMember(Name = "ExternalLinkStore", DataType = "object", IsRequired = false, Verb = "GET")] 
		public ElectronicStoreRef Store
		{
			get
			{
				_store = setPropertyValue(_store, PropertyIds.ExternalLinkStore);
				return _store;
			}
			set { _store = value; }
		}

		private TrimStringProperty _storeID;

		/// <summary>
		/// The store ID of this external link
		/// </summary>
		[DataMember(Name = "ExternalLinkStoreID")]
		[ApiMember(Name = "ExternalLinkStoreID", DataType = "string", IsRequired = false, Verb = "GET")] 
		public TrimStringProperty StoreID
		{
			get
			{
				_storeID = setPropertyValue(_storeID, PropertyIds.ExternalLinkStoreID);
				return _storeID;
			}
			set { _storeID = value; }
		}

		private TrimProperty<bool> _supportsMTA;

		/// <summary>
		/// The configured default 'Supports MTA' value
		/// </summary>
		[DataMember(Name = "ExternalLinkSupportsMTA")]
		[ApiMember(Name = "ExternalLinkSupportsMTA", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> SupportsMTA
		{
			get
			{
				_supportsMTA = setPropertyValue(_supportsMTA, PropertyIds.ExternalLinkSupportsMTA);
				return _supportsMTA;
			}
			set { _supportsMTA = value; }
		}

		private TrimProperty<bool> _supportsTagged;

		/// <summary>
		/// The configured default 'Supports Tagged' value
		/// </summary>
		[DataMember(Name = "ExternalLinkSupportsTagged")]
		[ApiMember(Name = "ExternalLinkSupportsTagged", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> SupportsTagged
		{
			get
			{
				_supportsTagged = setPropertyValue(_supportsTagged, PropertyIds.ExternalLinkSupportsTagged);
				return _supportsTagged;
			}
			set { _supportsTagged = value; }
		}

		private TrimStringProperty _taggedCommandLine;

		/// <summary>
		/// Command line used for the TAGGED format - reference to tags compiled from the mapped metadata (used more commonly these days)
		/// </summary>
		[DataMember(Name = "ExternalLinkTaggedCommandLine")]
		[ApiMember(Name = "ExternalLinkTaggedCommandLine", DataType = "string", IsRequired = false)]
		public TrimStringProperty TaggedCommandLine
		{
			get
			{
				_taggedCommandLine = setPropertyValue(_taggedCommandLine, PropertyIds.ExternalLinkTaggedCommandLine);
				return _taggedCommandLine;
			}
			set { _taggedCommandLine = value; }
		}

		private TrimStringProperty _workFolder;

		/// <summary>
		/// The default work folder for the client software to run in
		/// </summary>
		[DataMember(Name = "ExternalLinkWorkFolder")]
		[ApiMember(Name = "ExternalLinkWorkFolder", DataType = "string", IsRequired = false)]
		public TrimStringProperty WorkFolder
		{
			get
			{
				_workFolder = setPropertyValue(_workFolder, PropertyIds.ExternalLinkWorkFolder);
				return _workFolder;
			}
			set { _workFolder = value; }
		}
	}

#if !SILVERLIGHT
    [Route("/ExternalWorkflow", "POST")] 
    [Api("Update a ExternalWorkflow object.", BodyParameter = GenerateBodyParameter.Always)] 
#endif
    [DataContract]
    public class ExternalWorkflow : TrimMainObject, IReturn<ExternalWorkflowsResponse>
    {
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ExternalWorkflow;
        }

		private RecordRef _case;

		/// <summary>
		/// A reference to the TRIM container that this External Workflow is associated with.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowCase")]
		[ApiMember(Name = "ExternalWorkflowCase", DataType = "object", IsRequired = false)]
		public RecordRef Case
		{
			get
			{
				_case = setPropertyValue(_case, PropertyIds.ExternalWorkflowCase);
				return _case;
			}
			set { _case = value; }
		}

        /// <summary>
        /// Specifies the type of update to the notes of this ExternalWorkflow.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)] 
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        private TrimStringProperty _comments;

		/// <summary>
		/// The assigner comments associated with the workflow.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowComments")]
		[ApiMember(Name = "ExternalWorkflowComments", DataType = "string", IsRequired = false)]
		public TrimStringProperty Comments
		{
			get
			{
				_comments = setPropertyValue(_comments, PropertyIds.ExternalWorkflowComments);
				return _comments;
			}
			set { _comments = value; }
		}

		private TrimDateTime _dateComplete;

		/// <summary>
		/// Indcates when the workflow was completed.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowDateComplete")]
		[ApiMember(Name = "ExternalWorkflowDateComplete", DataType = "object", IsRequired = false)]
		public TrimDateTime DateComplete
		{
			get
			{
				_dateComplete = setPropertyValue(_dateComplete, PropertyIds.ExternalWorkflowDateComplete);
				return _dateComplete;
			}
			set { _dateComplete = value; }
		}

		private TrimDateTime _dateDue;

		/// <summary>
		/// Indicates when the workflow is due.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowDateDue")]
		[ApiMember(Name = "ExternalWorkflowDateDue", DataType = "object", IsRequired = false)]
		public TrimDateTime DateDue
		{
			get
			{
				_dateDue = setPropertyValue(_dateDue, PropertyIds.ExternalWorkflowDateDue);
				return _dateDue;
			}
			set { _dateDue = value; }
		}

		private RecordRef _initiatingRecord;

		/// <summary>
		/// A reference to the TRIM document that started this workflow.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowInitiatingRecord")]
		[ApiMember(Name = "ExternalWorkflowInitiatingRecord", DataType = "object", IsRequired = false)]
		public RecordRef InitiatingRecord
		{
			get
			{
				_initiatingRecord = setPropertyValue(_initiatingRecord, PropertyIds.ExternalWorkflowInitiatingRecord);
				return _initiatingRecord;
			}
			set { _initiatingRecord = value; }
		}

		private TrimProperty<bool> _isActive;

		/// <summary>
		/// Indicates if the workflow is currently active (i.e. doesnt require more input from the assignee).
		/// </summary>
		[DataMember(Name = "ExternalWorkflowIsActive")]
		[ApiMember(Name = "ExternalWorkflowIsActive", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> IsActive
		{
			get
			{
				_isActive = setPropertyValue(_isActive, PropertyIds.ExternalWorkflowIsActive);
				return _isActive;
			}
			set { _isActive = value; }
		}

		private TrimProperty<bool> _isComplete;

		/// <summary>
		/// Indicates if this workflow item is complete.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowIsComplete")]
		[ApiMember(Name = "ExternalWorkflowIsComplete", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> IsComplete
		{
			get
			{
				_isComplete = setPropertyValue(_isComplete, PropertyIds.ExternalWorkflowIsComplete);
				return _isComplete;
			}
			set { _isComplete = value; }
		}

		private TrimProperty<bool> _isOverdue;

		/// <summary>
		/// Indicates if the workflow is overdue.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowIsOverdue")]
		[ApiMember(Name = "ExternalWorkflowIsOverdue", DataType = "boolean", IsRequired = false, Verb = "GET")]
		public TrimProperty<bool> IsOverdue
		{
			get
			{
				_isOverdue = setPropertyValue(_isOverdue, PropertyIds.ExternalWorkflowIsOverdue);
				return _isOverdue;
			}
			set { _isOverdue = value; }
		}

		private TrimStringProperty _slipId;

		/// <summary>
		/// The workflow system GUID.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowSlipId")]
		[ApiMember(Name = "ExternalWorkflowSlipId", DataType = "string", IsRequired = true)]
		public TrimStringProperty SlipId
		{
			get
			{
				_slipId = setPropertyValue(_slipId, PropertyIds.ExternalWorkflowSlipId);
				return _slipId;
			}
			set { _slipId = value; }
		}

		private TrimStringProperty _status;

		/// <summary>
		/// The status of the workflow.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowStatus")]
		[ApiMember(Name = "ExternalWorkflowStatus", DataType = "string", IsRequired = false)]
		public TrimStringProperty Status
		{
			get
			{
				_status = setPropertyValue(_status, PropertyIds.ExternalWorkflowStatus);
				return _status;
			}
			set { _status = value; }
		}

		private ExternalWorkflowTypeRef _workflowType;

		/// <summary>
		/// A reference to the type of workflow being processed.
		/// </summary>
		[DataMember(Name = "ExternalWorkflowWorkflowType")]
		[ApiMember(Name = "ExternalWorkflowWorkflowType", DataType = "object", IsRequired = true)]
		public ExternalWorkflowTypeRef WorkflowType
		{
			get
			{
				_workflowType = setPropertyValue(_workflowType, PropertyIds.ExternalWorkflowWorkflowType);
				return _workflowType;
			}
			set { _workflowType = value; }
		}
    }
}
