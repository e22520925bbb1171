/*
 * Exposes one kind of main object, the one whose getTrimType reports
 * BaseObjectTypes.DocumentQueue, as a data contract whose settings are each held in a Trim wrapper
 * type. Every public property follows one pattern. It has a private backing field. Its getter
 * hands the field and a property key to the inherited setPropertyValue, stores what comes back in
 * the field and returns it. Its setter stores the given value with no further call. Only the
 * properties carry DataMember attributes, so the serializer reads and writes through these
 * accessors, and serializing an instance runs each getter. The ServiceStack attributes add API
 * metadata: data type names, allowed enum values and which member is required.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Only members marked with DataMemberAttribute take part in serialization under this contract.
    /// The private fields below carry no such mark, so their values travel only through the public
    /// properties that wrap them.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class DocumentQueueRef : IXVEVO.GARROLOR.ServiceModel.TrimMainObjectRef
    {
        /// <summary>
        /// Each backing field is read and written only through its matching property below. Every
        /// getter overwrites its field with the result of setPropertyValue, so after a read the
        /// field holds what that call returned, which may differ from what a caller last assigned.
        /// </summary>
        TrimAccessControlList _accessControlList;

        /// <summary>
        /// A plain string array rather than a Trim wrapper, yet its getter still goes through
        /// setPropertyValue like the wrapped members.
        /// </summary>
        string[] _allowedAccessControls;

        TrimStringProperty _accessControl;

        TrimProperty<bool> _allowAutomaticProcessing;

        TrimProperty<bool> _autoViewDocuments;

        TrimProperty<bool> _confirmCheckIn;

        TrimProperty<bool> _displayEntryForm;

        /// <summary>
        /// The enum-valued settings use TrimProperty&lt;T&gt; over enums from the same namespace.
        /// Their public properties name the enum as the source of allowable values and declare the
        /// data type as string.
        /// </summary>
        TrimProperty<DocumentUpdateStyles> _documentUpdateStyle;

        TrimProperty<EmailUpdateStyles> _emailUpdateStyle;

        TrimProperty<bool> _ignoreOriginals;

        /// <summary>
        /// A date held in the TrimDateTime wrapper. Its property is the only one whose API metadata
        /// names a verb.
        /// </summary>
        TrimDateTime _lastProcessed;

        TrimStringProperty _location;

        TrimStringProperty _locationDisplay;

        TrimStringProperty _machine;

        TrimStringProperty _name;

        TrimStringProperty _notes;

        TrimProperty<QueueTypes> _queueType;

        TrimStringProperty _selectFilter;

        TrimProperty<SetAuthorOptions> _setAuthorOption;

        TrimProperty<bool> _showBinaryFiles;

        TrimProperty<bool> _showHiddenFiles;

        TrimProperty<bool> _showReferenceFiles;

        TrimProperty<bool> _showRenditions;

        TrimProperty<bool> _showSystemFiles;

        /// <summary>
        /// Overrides the base hook with a constant, so every instance reports the same object type
        /// whatever its fields hold.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.DocumentQueue;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name = "AccessControlList")]
        public IXVEVO.GARROLOR.ServiceModel.TrimAccessControlList AccessControlList
        {
            // This getter and the next two key setPropertyValue with a string literal instead of a
            // PropertyIds member. Here the literal matches the data member name.
            get
            {
                // Assigning the result back means the next read passes this call's result, not
                // necessarily the value the setter stored, as the current value.
                this._accessControlList = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimAccessControlList>(this._accessControlList, "AccessControlList");
                return this._accessControlList;
            }
            // Stores the value as given, including null. No key or setPropertyValue call is
            // involved, so any work that setPropertyValue does happens only on the next read of
            // the property.
            set
            {
                this._accessControlList = value;
            }
        }

        /// <summary>
        /// The contract exposes the array directly, so an assigned array is kept by reference in
        /// the field and is not copied by this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                this._allowedAccessControls = this.setPropertyValue <string[]>(this._allowedAccessControls, "AllowedAccessControls");
                return this._allowedAccessControls;
            }
            set
            {
                this._allowedAccessControls = value;
            }
        }

        /// <summary>
        /// The contract name DocumentQueueAccessControl differs from the literal key
        /// "AccessControl" passed in the getter, so renaming either one means checking the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueAccessControl")]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty AccessControl
        {
            get
            {
                this._accessControl = this.setPropertyValue <TrimStringProperty>(this._accessControl, "AccessControl");
                return this._accessControl;
            }
            // Like every setter here, this one only replaces the field; the previous wrapper
            // object is simply dropped.
            set
            {
                this._accessControl = value;
            }
        }

        /// <summary>
        /// IsRequired is false here, as on every member except Name. The DataType string is API
        /// description metadata and does not change the wrapped bool.
        /// </summary>
        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueAllowAutomaticProcessing")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueAllowAutomaticProcessing")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> AllowAutomaticProcessing
        {
            get
            {
                // From here on, keys come from PropertyIds. For every remaining member, the
                // PropertyIds member used has the same name as the property's DataMember name, for
                // example DocumentQueueAllowAutomaticProcessing.
                this._allowAutomaticProcessing = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._allowAutomaticProcessing, PropertyIds.DocumentQueueAllowAutomaticProcessing);
                return this._allowAutomaticProcessing;
            }
            set
            {
                this._allowAutomaticProcessing = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueAutoViewDocuments")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueAutoViewDocuments")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> AutoViewDocuments
        {
            get
            {
                this._autoViewDocuments = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._autoViewDocuments, PropertyIds.DocumentQueueAutoViewDocuments);
                return this._autoViewDocuments;
            }
            set
            {
                this._autoViewDocuments = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueConfirmCheckIn")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueConfirmCheckIn")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> ConfirmCheckIn
        {
            get
            {
                this._confirmCheckIn = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._confirmCheckIn, PropertyIds.DocumentQueueConfirmCheckIn);
                return this._confirmCheckIn;
            }
            set
            {
                this._confirmCheckIn = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueDisplayEntryForm")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueDisplayEntryForm")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> DisplayEntryForm
        {
            get
            {
                this._displayEntryForm = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._displayEntryForm, PropertyIds.DocumentQueueDisplayEntryForm);
                return this._displayEntryForm;
            }
            set
            {
                this._displayEntryForm = value;
            }
        }

        /// <summary>
        /// The allowable values in the API description are taken from the DocumentUpdateStyles enum
        /// type, and DataType declares the member as a string in that description.
        /// </summary>
        [ServiceStack.ApiAllowableValuesAttribute("DocumentQueueDocumentUpdateStyle", typeof(IXVEVO.GARROLOR.ServiceModel.DocumentUpdateStyles))]
        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = false, Name = "DocumentQueueDocumentUpdateStyle")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueDocumentUpdateStyle")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.DocumentUpdateStyles> DocumentUpdateStyle
        {
            get
            {
                // The generic argument names the same type as the field, so the returned value is
                // stored without a cast.
                this._documentUpdateStyle = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<DocumentUpdateStyles>>(this._documentUpdateStyle, PropertyIds.DocumentQueueDocumentUpdateStyle);
                return this._documentUpdateStyle;
            }
            set
            {
                this._documentUpdateStyle = value;
            }
        }

        /// <summary>
        /// Same arrangement as DocumentUpdateStyle, with the allowable values drawn from
        /// EmailUpdateStyles instead.
        /// </summary>
        [ServiceStack.ApiAllowableValuesAttribute("DocumentQueueEmailUpdateStyle", typeof(IXVEVO.GARROLOR.ServiceModel.EmailUpdateStyles))]
        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = false, Name = "DocumentQueueEmailUpdateStyle")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueEmailUpdateStyle")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.EmailUpdateStyles> EmailUpdateStyle
        {
            get
            {
                // Keyed by PropertyIds.DocumentQueueEmailUpdateStyle; the stored wrapper is
                // replaced by the result just as in the bool-valued getters.
                this._emailUpdateStyle = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<EmailUpdateStyles>>(this._emailUpdateStyle, PropertyIds.DocumentQueueEmailUpdateStyle);
                return this._emailUpdateStyle;
            }
            set
            {
                this._emailUpdateStyle = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueIgnoreOriginals")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueIgnoreOriginals")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> IgnoreOriginals
        {
            get
            {
                this._ignoreOriginals = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._ignoreOriginals, PropertyIds.DocumentQueueIgnoreOriginals);
                return this._ignoreOriginals;
            }
            set
            {
                this._ignoreOriginals = value;
            }
        }

        /// <summary>
        /// Verb = "GET" ties this member's API metadata to the GET verb, and DataType is object
        /// because the value is the TrimDateTime wrapper rather than a plain string.
        /// </summary>
        [ServiceStack.ApiMemberAttribute(DataType = "object", IsRequired = false, Name = "DocumentQueueLastProcessed", Verb = "GET")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueLastProcessed")]
        public IXVEVO.GARROLOR.ServiceModel.TrimDateTime LastProcessed
        {
            get
            {
                // The stored TrimDateTime is passed in and replaced by whatever setPropertyValue
                // returns, following the same rule as the other getters.
                this._lastProcessed = this.setPropertyValue <TrimDateTime>(this._lastProcessed, PropertyIds.DocumentQueueLastProcessed);
                return this._lastProcessed;
            }
            set
            {
                this._lastProcessed = value;
            }
        }

        /// <summary>
        /// Location and LocationDisplay use separate fields and separate keys. Assigning one of
        /// them in this class never touches the other.
        /// </summary>
        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = false, Name = "DocumentQueueLocation")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueLocation")]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Location
        {
            get
            {
                this._location = this.setPropertyValue <TrimStringProperty>(this._location, PropertyIds.DocumentQueueLocation);
                return this._location;
            }
            set
            {
                this._location = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = false, Name = "DocumentQueueLocationDisplay")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueLocationDisplay")]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty LocationDisplay
        {
            get
            {
                this._locationDisplay = this.setPropertyValue <TrimStringProperty>(this._locationDisplay, PropertyIds.DocumentQueueLocationDisplay);
                return this._locationDisplay;
            }
            set
            {
                this._locationDisplay = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = false, Name = "DocumentQueueMachine")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueMachine")]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Machine
        {
            get
            {
                this._machine = this.setPropertyValue <TrimStringProperty>(this._machine, PropertyIds.DocumentQueueMachine);
                return this._machine;
            }
            set
            {
                this._machine = value;
            }
        }

        /// <summary>
        /// The only member marked IsRequired = true, so API descriptions list it as mandatory. The
        /// class itself performs no such check, and its setter accepts null like every other.
        /// </summary>
        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = true, Name = "DocumentQueueName")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueName")]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Name
        {
            get
            {
                // Keyed by PropertyIds.DocumentQueueName, whose name matches the DataMember name
                // above.
                this._name = this.setPropertyValue <TrimStringProperty>(this._name, PropertyIds.DocumentQueueName);
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = false, Name = "DocumentQueueNotes")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueNotes")]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Notes
        {
            get
            {
                this._notes = this.setPropertyValue <TrimStringProperty>(this._notes, PropertyIds.DocumentQueueNotes);
                return this._notes;
            }
            set
            {
                this._notes = value;
            }
        }

        /// <summary>
        /// The allowable values come from QueueTypes, and the member is declared as string,
        /// matching the other enum-valued members.
        /// </summary>
        [ServiceStack.ApiAllowableValuesAttribute("DocumentQueueQueueType", typeof(IXVEVO.GARROLOR.ServiceModel.QueueTypes))]
        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = false, Name = "DocumentQueueQueueType")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueQueueType")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.QueueTypes> QueueType
        {
            get
            {
                // The generic argument is written without the namespace prefix but names the same
                // TrimProperty<QueueTypes> type as the field.
                this._queueType = this.setPropertyValue <TrimProperty<QueueTypes>>(this._queueType, PropertyIds.DocumentQueueQueueType);
                return this._queueType;
            }
            set
            {
                this._queueType = value;
            }
        }

        /// <summary>
        /// The filter text is held as a TrimStringProperty. Nothing in this class parses, trims or
        /// validates it before storing or returning it.
        /// </summary>
        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = false, Name = "DocumentQueueSelectFilter")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueSelectFilter")]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty SelectFilter
        {
            get
            {
                this._selectFilter = this.setPropertyValue <TrimStringProperty>(this._selectFilter, PropertyIds.DocumentQueueSelectFilter);
                return this._selectFilter;
            }
            set
            {
                this._selectFilter = value;
            }
        }

        /// <summary>
        /// SetAuthorOptions supplies the allowable values in the API description for this
        /// enum-valued member.
        /// </summary>
        [ServiceStack.ApiAllowableValuesAttribute("DocumentQueueSetAuthorOption", typeof(IXVEVO.GARROLOR.ServiceModel.SetAuthorOptions))]
        [ServiceStack.ApiMemberAttribute(DataType = "string", IsRequired = false, Name = "DocumentQueueSetAuthorOption")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueSetAuthorOption")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.SetAuthorOptions> SetAuthorOption
        {
            get
            {
                // Passes the current field and PropertyIds.DocumentQueueSetAuthorOption, then
                // keeps the returned wrapper as the new field value.
                this._setAuthorOption = this.setPropertyValue <TrimProperty<SetAuthorOptions>>(this._setAuthorOption, PropertyIds.DocumentQueueSetAuthorOption);
                return this._setAuthorOption;
            }
            set
            {
                this._setAuthorOption = value;
            }
        }

        /// <summary>
        /// ShowBinaryFiles and the four flags after it share one shape: a bool wrapper, its own
        /// field and its own PropertyIds key. None of them reads another, so each can be assigned
        /// independently.
        /// </summary>
        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueShowBinaryFiles")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueShowBinaryFiles")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> ShowBinaryFiles
        {
            get
            {
                // Keyed by PropertyIds.DocumentQueueShowBinaryFiles. The bool wrapper is replaced
                // by the call's result on every read.
                this._showBinaryFiles = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._showBinaryFiles, PropertyIds.DocumentQueueShowBinaryFiles);
                return this._showBinaryFiles;
            }
            set
            {
                this._showBinaryFiles = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueShowHiddenFiles")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueShowHiddenFiles")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> ShowHiddenFiles
        {
            get
            {
                this._showHiddenFiles = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._showHiddenFiles, PropertyIds.DocumentQueueShowHiddenFiles);
                return this._showHiddenFiles;
            }
            set
            {
                this._showHiddenFiles = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueShowReferenceFiles")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueShowReferenceFiles")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> ShowReferenceFiles
        {
            get
            {
                this._showReferenceFiles = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._showReferenceFiles, PropertyIds.DocumentQueueShowReferenceFiles);
                return this._showReferenceFiles;
            }
            set
            {
                this._showReferenceFiles = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueShowRenditions")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueShowRenditions")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> ShowRenditions
        {
            get
            {
                this._showRenditions = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._showRenditions, PropertyIds.DocumentQueueShowRenditions);
                return this._showRenditions;
            }
            set
            {
                this._showRenditions = value;
            }
        }

        [ServiceStack.ApiMemberAttribute(DataType = "boolean", IsRequired = false, Name = "DocumentQueueShowSystemFiles")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "DocumentQueueShowSystemFiles")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> ShowSystemFiles
        {
            get
            {
                // As with every getter above, the field is first replaced by the result of
                // setPropertyValue before it is returned.
                this._showSystemFiles = this.setPropertyValue <IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool>>(this._showSystemFiles, PropertyIds.DocumentQueueShowSystemFiles);
                return this._showSystemFiles;
            }
            set
            {
                this._showSystemFiles = value;
            }
        }
    }
}
