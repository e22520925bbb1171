/*
 * Defines the ServiceStack request contract for updating a document queue. A POST to
 * /DocumentQueue carries this object as its body and is answered with a DocumentQueuesResponse.
 * Four action sub-objects let one request ask for a label or favourites operation. The other
 * properties carry queue settings under wire names prefixed with DocumentQueue. Most getters pass
 * their backing field through the inherited setPropertyValue, usually with the matching
 * PropertyIds value, and keep the result; NewType, NotesUpdateType and the action properties are
 * plain auto-properties that hold only what a caller assigns.
 */
using ServiceStack;
using System.Runtime.Serialization;
using ServiceStack.Configuration;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Under a DataContract only members marked DataMember are serialized, so a new property added
	/// without that attribute would be left out of requests and responses.
	/// </summary>
	[DataContract]
	[Route("/DocumentQueue", "POST")]
	[Api("Update a DocumentQueue object.", BodyParameter = GenerateBodyParameter.Always)]
	public class DocumentQueue : TrimMainObject, IReturn<DocumentQueuesResponse>, INewCopy, ITrimNotes, ITrimAccessControl
	{
        #region SubObjects

        /// <summary>
        /// Each action property is an optional object in the POST body, documented for the POST
        /// verb only. When a caller omits it, the property stays null.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [MainActionRoute]
        [ApiMember(Name = "SetUserLabel", Description = "Allows for the setting of a user label.", DataType = "object", IsRequired = false, Verb = "POST")]
        public SetUserLabel SetUserLabel { get; set; }

        /// <summary>
        /// Same shape as SetUserLabel, differing only in the action type and its ApiMember text.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [MainActionRoute]
        [ApiMember(Name = "RemoveUserLabel", Description = "Allows for the removal of an object from a user label.", DataType = "object", IsRequired = false, Verb = "POST")]
        public RemoveUserLabel RemoveUserLabel { get; set; }

        /// <summary>
        /// Per its ApiMember text, the favourites order applies to searches only when no other sort
        /// is given.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [MainActionRoute]
        [ApiMember(Name = "ChangePositionWithinFavorites", Description = "When search for favorites they wil be returned in this order unless another sort is used.", DataType = "object", IsRequired = false, Verb = "POST")]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }

        /// <summary>
        /// Counterpart of the favourites action for user label searches, with the same rule about
        /// other sorts taking precedence.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [MainActionRoute]
        [ApiMember(Name = "ChangePositionWithinUserLabel", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.", DataType = "object", IsRequired = false, Verb = "POST")]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }
        #endregion SubObjects

        #region Non-TrimObjects
		
		/// <summary>
		/// Reports DocumentQueue as this object's type to the TrimMainObject base. A class copied
		/// from this one must change the returned value, or it will report the wrong type.
		/// </summary>
		protected override BaseObjectTypes getTrimType()
		{
			return BaseObjectTypes.DocumentQueue;
		}
        
        /// <summary>
        /// Nullable, so an omitted value stays null instead of falling back to an enum default. The
        /// metadata offers only Default and Copy, and the wire key is DocumentQueueNewType, not
        /// NewType.
        /// </summary>
        [DataMember(Name = "DocumentQueueNewType")]
        [ApiAllowableValues("DocumentQueueNewType", new string[] { "Default", "Copy" })]
        [ApiMember(Name = "DocumentQueueNewType", Description = "Leave as Default unless creating a New Copy.", DataType = "string", IsRequired = false, Verb = "POST")]
        public NewType? NewType { get; set; } 
        
        /// <summary>
        /// Backing field for the access control list. Each read overwrites it with whatever
        /// setPropertyValue returns, so the stored value can change without the setter ever
        /// running.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                // Uses the one-argument form of setPropertyValue, with no PropertyIds value,
                // unlike the queue settings further down.
                _accessControlList = setPropertyValue(_accessControlList);
                return _accessControlList;
            }
            set
            {
                _accessControlList = value;
            }
        }
        
        /// <summary>
        /// String array sent under the key AllowedAccessControls. Like the list above, it is
        /// refreshed through setPropertyValue on every read, with no PropertyIds value.
        /// </summary>
        private string[] _allowedAccessControls;
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                _allowedAccessControls = setPropertyValue(_allowedAccessControls);
                return _allowedAccessControls;
            }
            set
            {
                _allowedAccessControls = value;
            }
        }
        #endregion Non-TrimObjects

        #region TrimProperties

        /// <summary>
        /// Its wire key is DocumentQueueAccessControl, while the list above uses the unprefixed
        /// AccessControlList, so clients must use each key exactly as written.
        /// </summary>
        private TrimStringProperty _accessControl;
        [DataMember(Name = "DocumentQueueAccessControl")]
		public TrimStringProperty AccessControl
		{
			get
			{
				// No PropertyIds value is passed, and the property carries no ApiMember attribute,
				// unlike each queue setting from Addressee on.
				_accessControl = setPropertyValue(_accessControl);
				return _accessControl;
			}
			set
			{
				_accessControl = value;
			}
		}

        /// <summary>
        /// Reference-typed settings such as LocationRef, RecordRef and ClassificationRef are
        /// documented with DataType object, because they point to other objects rather than holding
        /// plain values.
        /// </summary>
        private LocationRef _addressee;
        [DataMember(Name = "DocumentQueueAddressee")]
        [ApiMember(Name = "DocumentQueueAddressee", DataType = "object", IsRequired = false)]
        public LocationRef Addressee
        {
            get
            {
                // The PropertyIds value is named exactly like the DataMember name, and every
                // property below keeps that same pairing of id and wire key.
                _addressee = setPropertyValue(_addressee, PropertyIds.DocumentQueueAddressee);
                return _addressee;
            }
            set
            {
                _addressee = value;
            }
        }

        /// <summary>
        /// Boolean settings are wrapped in TrimProperty&lt;bool&gt; rather than plain bool, and are
        /// documented with DataType boolean.
        /// </summary>
        private TrimProperty<bool> _allowAutomaticProcessing;
        [DataMember(Name = "DocumentQueueAllowAutomaticProcessing")]
        [ApiMember(Name = "DocumentQueueAllowAutomaticProcessing", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowAutomaticProcessing
        {
            get
            {
                _allowAutomaticProcessing = setPropertyValue(_allowAutomaticProcessing, PropertyIds.DocumentQueueAllowAutomaticProcessing);
                return _allowAutomaticProcessing;
            }
            set
            {
                _allowAutomaticProcessing = value;
            }
        }

        /// <summary>
        /// Kept separate from Container further down. Each reference has its own PropertyIds value
        /// and wire key, so setting one leaves the other as it was.
        /// </summary>
        private RecordRef _alternativeContainer;
        [DataMember(Name = "DocumentQueueAlternativeContainer")]
        [ApiMember(Name = "DocumentQueueAlternativeContainer", DataType = "object", IsRequired = false)]
        public RecordRef AlternativeContainer
        {
            get
            {
                _alternativeContainer = setPropertyValue(_alternativeContainer, PropertyIds.DocumentQueueAlternativeContainer);
                return _alternativeContainer;
            }
            set
            {
                _alternativeContainer = value;
            }
        }

        private TrimProperty<bool> _autoViewDocuments;
        [DataMember(Name = "DocumentQueueAutoViewDocuments")]
        [ApiMember(Name = "DocumentQueueAutoViewDocuments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoViewDocuments
        {
            get
            {
                _autoViewDocuments = setPropertyValue(_autoViewDocuments, PropertyIds.DocumentQueueAutoViewDocuments);
                return _autoViewDocuments;
            }
            set
            {
                _autoViewDocuments = value;
            }
        }

        /// <summary>
        /// The check-in style is a reference to another object, not an enum, so it is documented as
        /// object.
        /// </summary>
        private CheckinStyleRef _checkinAs;
        [DataMember(Name = "DocumentQueueCheckinAs")]
        [ApiMember(Name = "DocumentQueueCheckinAs", DataType = "object", IsRequired = false)]
        public CheckinStyleRef CheckinAs
        {
            get
            {
                _checkinAs = setPropertyValue(_checkinAs, PropertyIds.DocumentQueueCheckinAs);
                return _checkinAs;
            }
            set
            {
                _checkinAs = value;
            }
        }

        /// <summary>
        /// The classification reference follows the same read-and-store getter pattern as
        /// Addressee.
        /// </summary>
        private ClassificationRef _classification;
        [DataMember(Name = "DocumentQueueClassification")]
        [ApiMember(Name = "DocumentQueueClassification", DataType = "object", IsRequired = false)]
        public ClassificationRef Classification
        {
            get
            {
                _classification = setPropertyValue(_classification, PropertyIds.DocumentQueueClassification);
                return _classification;
            }
            set
            {
                _classification = value;
            }
        }

        /// <summary>
        /// One of several independent boolean switches. Each uses its own id, so none of them reads
        /// another's value.
        /// </summary>
        private TrimProperty<bool> _confirmCheckIn;
        [DataMember(Name = "DocumentQueueConfirmCheckIn")]
        [ApiMember(Name = "DocumentQueueConfirmCheckIn", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ConfirmCheckIn
        {
            get
            {
                _confirmCheckIn = setPropertyValue(_confirmCheckIn, PropertyIds.DocumentQueueConfirmCheckIn);
                return _confirmCheckIn;
            }
            set
            {
                _confirmCheckIn = value;
            }
        }

        private RecordRef _container;
        [DataMember(Name = "DocumentQueueContainer")]
        [ApiMember(Name = "DocumentQueueContainer", DataType = "object", IsRequired = false)]
        public RecordRef Container
        {
            get
            {
                _container = setPropertyValue(_container, PropertyIds.DocumentQueueContainer);
                return _container;
            }
            set
            {
                _container = value;
            }
        }

        /// <summary>
        /// Another boolean switch. It is stored and refreshed exactly like ConfirmCheckIn.
        /// </summary>
        private TrimProperty<bool> _displayEntryForm;
        [DataMember(Name = "DocumentQueueDisplayEntryForm")]
        [ApiMember(Name = "DocumentQueueDisplayEntryForm", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DisplayEntryForm
        {
            get
            {
                _displayEntryForm = setPropertyValue(_displayEntryForm, PropertyIds.DocumentQueueDisplayEntryForm);
                return _displayEntryForm;
            }
            set
            {
                _displayEntryForm = value;
            }
        }

        /// <summary>
        /// Enum-valued settings use TrimProperty with the enum as its type argument.
        /// ApiAllowableValues with typeof lists the enum's names, and the metadata type is string.
        /// </summary>
        private TrimProperty<DocumentUpdateStyles> _documentUpdateStyle;
        [DataMember(Name = "DocumentQueueDocumentUpdateStyle")]
        [ApiMember(Name = "DocumentQueueDocumentUpdateStyle", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("DocumentQueueDocumentUpdateStyle", typeof(DocumentUpdateStyles))]
        public TrimProperty<DocumentUpdateStyles> DocumentUpdateStyle
        {
            get
            {
                _documentUpdateStyle = setPropertyValue(_documentUpdateStyle, PropertyIds.DocumentQueueDocumentUpdateStyle);
                return _documentUpdateStyle;
            }
            set
            {
                _documentUpdateStyle = value;
            }
        }

        /// <summary>
        /// Same enum pattern as DocumentUpdateStyle, but it uses the EmailUpdateStyles enum and its
        /// own PropertyIds value.
        /// </summary>
        private TrimProperty<EmailUpdateStyles> _emailUpdateStyle;
        [DataMember(Name = "DocumentQueueEmailUpdateStyle")]
        [ApiMember(Name = "DocumentQueueEmailUpdateStyle", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("DocumentQueueEmailUpdateStyle", typeof(EmailUpdateStyles))]
        public TrimProperty<EmailUpdateStyles> EmailUpdateStyle
        {
            get
            {
                _emailUpdateStyle = setPropertyValue(_emailUpdateStyle, PropertyIds.DocumentQueueEmailUpdateStyle);
                return _emailUpdateStyle;
            }
            set
            {
                _emailUpdateStyle = value;
            }
        }

        /// <summary>
        /// A boolean flag with its own id and its own wire key.
        /// </summary>
        private TrimProperty<bool> _ignoreOriginals;
        [DataMember(Name = "DocumentQueueIgnoreOriginals")]
        [ApiMember(Name = "DocumentQueueIgnoreOriginals", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IgnoreOriginals
        {
            get
            {
                _ignoreOriginals = setPropertyValue(_ignoreOriginals, PropertyIds.DocumentQueueIgnoreOriginals);
                return _ignoreOriginals;
            }
            set
            {
                _ignoreOriginals = value;
            }
        }

        /// <summary>
        /// Its ApiMember is tagged with Verb GET, so the metadata presents it for reads. The setter
        /// is still public, and the DataMember still lets it be deserialized.
        /// </summary>
        private TrimDateTime _lastProcessed;
        [DataMember(Name = "DocumentQueueLastProcessed")]
        [ApiMember(Name = "DocumentQueueLastProcessed", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime LastProcessed
        {
            get
            {
                _lastProcessed = setPropertyValue(_lastProcessed, PropertyIds.DocumentQueueLastProcessed);
                return _lastProcessed;
            }
            set
            {
                _lastProcessed = value;
            }
        }

        /// <summary>
        /// Location and LocationDisplay are separate string properties with separate PropertyIds
        /// values. Assigning one does not assign the other in this class.
        /// </summary>
        private TrimStringProperty _location;
        [DataMember(Name = "DocumentQueueLocation")]
        [ApiMember(Name = "DocumentQueueLocation", DataType = "string", IsRequired = false)]
        public TrimStringProperty Location
        {
            get
            {
                _location = setPropertyValue(_location, PropertyIds.DocumentQueueLocation);
                return _location;
            }
            set
            {
                _location = value;
            }
        }

        /// <summary>
        /// The display form of the location, refreshed through setPropertyValue with its own id.
        /// </summary>
        private TrimStringProperty _locationDisplay;
        [DataMember(Name = "DocumentQueueLocationDisplay")]
        [ApiMember(Name = "DocumentQueueLocationDisplay", DataType = "string", IsRequired = false)]
        public TrimStringProperty LocationDisplay
        {
            get
            {
                _locationDisplay = setPropertyValue(_locationDisplay, PropertyIds.DocumentQueueLocationDisplay);
                return _locationDisplay;
            }
            set
            {
                _locationDisplay = value;
            }
        }

        /// <summary>
        /// A plain string setting stored under DocumentQueueMachine.
        /// </summary>
        private TrimStringProperty _machine;
        [DataMember(Name = "DocumentQueueMachine")]
        [ApiMember(Name = "DocumentQueueMachine", DataType = "string", IsRequired = false)]
        public TrimStringProperty Machine
        {
            get
            {
                _machine = setPropertyValue(_machine, PropertyIds.DocumentQueueMachine);
                return _machine;
            }
            set
            {
                _machine = value;
            }
        }

        /// <summary>
        /// The only member of this class whose ApiMember has IsRequired set to true. That flag
        /// documents the requirement, but nothing in this class checks it.
        /// </summary>
        private TrimStringProperty _name;
        [DataMember(Name = "DocumentQueueName")]
        [ApiMember(Name = "DocumentQueueName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue(_name, PropertyIds.DocumentQueueName);
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        
        /// <summary>
        /// An auto-property outside the setPropertyValue pattern. It returns exactly what the
        /// caller assigned and is null when omitted, and its wire key has no DocumentQueue prefix.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }                

        /// <summary>
        /// The notes text itself. NotesUpdateType above travels beside it in the same request.
        /// </summary>
        private TrimStringProperty _notes;
        [DataMember(Name = "DocumentQueueNotes")]
        [ApiMember(Name = "DocumentQueueNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.DocumentQueueNotes);
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        /// <summary>
        /// Enum setting whose allowed names come from QueueTypes.
        /// </summary>
        private TrimProperty<QueueTypes> _queueType;
        [DataMember(Name = "DocumentQueueQueueType")]
        [ApiMember(Name = "DocumentQueueQueueType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("DocumentQueueQueueType", typeof(QueueTypes))]
        public TrimProperty<QueueTypes> QueueType
        {
            get
            {
                _queueType = setPropertyValue(_queueType, PropertyIds.DocumentQueueQueueType);
                return _queueType;
            }
            set
            {
                _queueType = value;
            }
        }

        /// <summary>
        /// Record type reference, documented as object like the other Ref properties.
        /// </summary>
        private RecordTypeRef _recordType;
        [DataMember(Name = "DocumentQueueRecordType")]
        [ApiMember(Name = "DocumentQueueRecordType", DataType = "object", IsRequired = false)]
        public RecordTypeRef RecordType
        {
            get
            {
                _recordType = setPropertyValue(_recordType, PropertyIds.DocumentQueueRecordType);
                return _recordType;
            }
            set
            {
                _recordType = value;
            }
        }

        /// <summary>
        /// A string setting sent as DocumentQueueSelectFilter. This class applies no parsing or
        /// validation to it.
        /// </summary>
        private TrimStringProperty _selectFilter;
        [DataMember(Name = "DocumentQueueSelectFilter")]
        [ApiMember(Name = "DocumentQueueSelectFilter", DataType = "string", IsRequired = false)]
        public TrimStringProperty SelectFilter
        {
            get
            {
                _selectFilter = setPropertyValue(_selectFilter, PropertyIds.DocumentQueueSelectFilter);
                return _selectFilter;
            }
            set
            {
                _selectFilter = value;
            }
        }

        /// <summary>
        /// Enum option for setting the author. SpecificAuthor at the end is a separate LocationRef
        /// property, and nothing in this class links the two.
        /// </summary>
        private TrimProperty<SetAuthorOptions> _setAuthorOption;
        [DataMember(Name = "DocumentQueueSetAuthorOption")]
        [ApiMember(Name = "DocumentQueueSetAuthorOption", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("DocumentQueueSetAuthorOption", typeof(SetAuthorOptions))]
        public TrimProperty<SetAuthorOptions> SetAuthorOption
        {
            get
            {
                _setAuthorOption = setPropertyValue(_setAuthorOption, PropertyIds.DocumentQueueSetAuthorOption);
                return _setAuthorOption;
            }
            set
            {
                _setAuthorOption = value;
            }
        }

        /// <summary>
        /// The first of five Show flags. Each is its own TrimProperty&lt;bool&gt; with its own
        /// PropertyIds value and DocumentQueue-prefixed key.
        /// </summary>
        private TrimProperty<bool> _showBinaryFiles;
        [DataMember(Name = "DocumentQueueShowBinaryFiles")]
        [ApiMember(Name = "DocumentQueueShowBinaryFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowBinaryFiles
        {
            get
            {
                _showBinaryFiles = setPropertyValue(_showBinaryFiles, PropertyIds.DocumentQueueShowBinaryFiles);
                return _showBinaryFiles;
            }
            set
            {
                _showBinaryFiles = value;
            }
        }

        private TrimProperty<bool> _showHiddenFiles;
        [DataMember(Name = "DocumentQueueShowHiddenFiles")]
        [ApiMember(Name = "DocumentQueueShowHiddenFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowHiddenFiles
        {
            get
            {
                _showHiddenFiles = setPropertyValue(_showHiddenFiles, PropertyIds.DocumentQueueShowHiddenFiles);
                return _showHiddenFiles;
            }
            set
            {
                _showHiddenFiles = value;
            }
        }

        private TrimProperty<bool> _showReferenceFiles;
        [DataMember(Name = "DocumentQueueShowReferenceFiles")]
        [ApiMember(Name = "DocumentQueueShowReferenceFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowReferenceFiles
        {
            get
            {
                _showReferenceFiles = setPropertyValue(_showReferenceFiles, PropertyIds.DocumentQueueShowReferenceFiles);
                return _showReferenceFiles;
            }
            set
            {
                _showReferenceFiles = value;
            }
        }

        /// <summary>
        /// Renditions get their own flag, separate from the file-type flags around it.
        /// </summary>
        private TrimProperty<bool> _showRenditions;
        [DataMember(Name = "DocumentQueueShowRenditions")]
        [ApiMember(Name = "DocumentQueueShowRenditions", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowRenditions
        {
            get
            {
                _showRenditions = setPropertyValue(_showRenditions, PropertyIds.DocumentQueueShowRenditions);
                return _showRenditions;
            }
            set
            {
                _showRenditions = value;
            }
        }

        private TrimProperty<bool> _showSystemFiles;
        [DataMember(Name = "DocumentQueueShowSystemFiles")]
        [ApiMember(Name = "DocumentQueueShowSystemFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowSystemFiles
        {
            get
            {
                _showSystemFiles = setPropertyValue(_showSystemFiles, PropertyIds.DocumentQueueShowSystemFiles);
                return _showSystemFiles;
            }
            set
            {
                _showSystemFiles = value;
            }
        }

        /// <summary>
        /// Location reference that ends the queue settings. It follows the same read-and-store
        /// getter pattern as Addressee.
        /// </summary>
        private LocationRef _specificAuthor;
        [DataMember(Name = "DocumentQueueSpecificAuthor")]
        [ApiMember(Name = "DocumentQueueSpecificAuthor", DataType = "object", IsRequired = false)]
        public LocationRef SpecificAuthor
        {
            get
            {
                _specificAuthor = setPropertyValue(_specificAuthor, PropertyIds.DocumentQueueSpecificAuthor);
                return _specificAuthor;
            }
            set
            {
                _specificAuthor = value;
            }
        }
        #endregion TrimProperties
    }
}
