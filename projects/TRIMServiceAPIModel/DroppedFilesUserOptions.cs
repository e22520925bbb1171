/*
 * Request body POSTed to /UserOptions/DroppedFiles to change how dropped files are handled. Most
 * options are booleans or an enum wrapped in TrimProperty. CheckinAs, Container and RecordType are
 * reference objects that the API documents with DataType object, so clients send nested objects
 * for them. Every getter passes its private field and matching PropertyIds key to setPropertyValue
 * and keeps the result. Setters only assign, and only DataMember properties are serialized.
 */
using ServiceStack;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Access Remote GARROLOR's dropped files settings
    /// </summary>
    [DataContract]
    [Route("/UserOptions/DroppedFiles", "POST")]
    [Api("Update DroppedFiles", BodyParameter = 0)]
    public class DroppedFilesUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        ///Gets or sets the value of the property <see cref="AddAllDocsToRecent"/>.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsAddAllDocsToRecent")]
        [ApiMember(Name = "DroppedFilesUserOptionsAddAllDocsToRecent", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AddAllDocsToRecent
        {
            get
            {
                // Reading the property replaces the field with setPropertyValue's result, so the
                // value returned may differ from the one last set.
                _addAllDocsToRecent = this.setPropertyValue<TrimProperty<bool>>(_addAllDocsToRecent, PropertyIds.DroppedFilesUserOptionsAddAllDocsToRecent);
                return _addAllDocsToRecent;
            }
            set
            {
                _addAllDocsToRecent = value;
            }
        }
    
        private TrimProperty<bool> _addAllDocsToRecent;

        /// <summary>
        ///Gets or sets the value of the property <see cref="AutoViewDocuments"/>.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsAutoViewDocuments")]
        [ApiMember(Name = "DroppedFilesUserOptionsAutoViewDocuments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoViewDocuments
        {
            get
            {
                // Same pattern, keyed to DroppedFilesUserOptionsAutoViewDocuments. The field and
                // the key must stay matched if this block is copied.
                _autoViewDocuments = this.setPropertyValue<TrimProperty<bool>>(_autoViewDocuments, PropertyIds.DroppedFilesUserOptionsAutoViewDocuments);
                return _autoViewDocuments;
            }
            set
            {
                _autoViewDocuments = value;
            }
        }
    
        private TrimProperty<bool> _autoViewDocuments;

        /// <summary>
        ///Gets or sets the value of the property <see cref="CheckinAs"/>.  This is a reference to a CheckinStyle object.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsCheckinAs")]
        [ApiMember(Name = "DroppedFilesUserOptionsCheckinAs", DataType = "object", IsRequired = false)]
        public CheckinStyleRef CheckinAs
        {
            get
            {
                // CheckinAs is a CheckinStyleRef, documented as an object rather than a scalar.
                // The whole reference is passed to and taken back from setPropertyValue.
                _checkinAs = this.setPropertyValue<CheckinStyleRef>(_checkinAs, PropertyIds.DroppedFilesUserOptionsCheckinAs);
                return _checkinAs;
            }
            set
            {
                // No null check, so assigning null clears the reference and the next read passes
                // null to setPropertyValue.
                _checkinAs = value;
            }
        }
    
        private CheckinStyleRef _checkinAs;

        /// <summary>
        ///Gets or sets the value of the property <see cref="ConfirmCheckIn"/>.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsConfirmCheckIn")]
        [ApiMember(Name = "DroppedFilesUserOptionsConfirmCheckIn", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ConfirmCheckIn
        {
            get
            {
                // Optional boolean; a request that leaves it out keeps the field at its default
                // until the getter runs.
                _confirmCheckIn = this.setPropertyValue<TrimProperty<bool>>(_confirmCheckIn, PropertyIds.DroppedFilesUserOptionsConfirmCheckIn);
                return _confirmCheckIn;
            }
            set
            {
                _confirmCheckIn = value;
            }
        }
    
        private TrimProperty<bool> _confirmCheckIn;

        /// <summary>
        ///Gets or sets the value of the property <see cref="Container"/>.  This is a reference to a RecordOrFolder object.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsContainer")]
        [ApiMember(Name = "DroppedFilesUserOptionsContainer", DataType = "object", IsRequired = false)]
        public RecordRef Container
        {
            get
            {
                // Typed as RecordRef and documented as an object, so clients supply a nested
                // record reference under DroppedFilesUserOptionsContainer.
                _container = this.setPropertyValue<RecordRef>(_container, PropertyIds.DroppedFilesUserOptionsContainer);
                return _container;
            }
            set
            {
                _container = value;
            }
        }
    
        private RecordRef _container;

        /// <summary>
        ///Gets or sets the value of the property <see cref="DeleteFromDisk"/>.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsDeleteFromDisk")]
        [ApiMember(Name = "DroppedFilesUserOptionsDeleteFromDisk", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DeleteFromDisk
        {
            get
            {
                // Boolean option keyed to DroppedFilesUserOptionsDeleteFromDisk. The setter stores
                // it without any confirmation or check.
                _deleteFromDisk = this.setPropertyValue<TrimProperty<bool>>(_deleteFromDisk, PropertyIds.DroppedFilesUserOptionsDeleteFromDisk);
                return _deleteFromDisk;
            }
            set
            {
                _deleteFromDisk = value;
            }
        }
    
        private TrimProperty<bool> _deleteFromDisk;

        /// <summary>
        ///Gets or sets the value of the property <see cref="DisplayDataEntryForm"/>.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsDisplayDataEntryForm")]
        [ApiMember(Name = "DroppedFilesUserOptionsDisplayDataEntryForm", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DisplayDataEntryForm
        {
            get
            {
                // Same read-then-store pattern as the other boolean options in this class.
                _displayDataEntryForm = this.setPropertyValue<TrimProperty<bool>>(_displayDataEntryForm, PropertyIds.DroppedFilesUserOptionsDisplayDataEntryForm);
                return _displayDataEntryForm;
            }
            set
            {
                _displayDataEntryForm = value;
            }
        }
    
        private TrimProperty<bool> _displayDataEntryForm;

        /// <summary>
        ///Gets or sets the value of the property <see cref="EmailUpdateStyle"/>.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsEmailUpdateStyle")]
        [ApiMember(Name = "DroppedFilesUserOptionsEmailUpdateStyle", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("DroppedFilesUserOptionsEmailUpdateStyle", typeof(EmailUpdateStyles))]
        public TrimProperty<EmailUpdateStyles> EmailUpdateStyle
        {
            // Enum-typed, but documented as a string limited to the names of EmailUpdateStyles.
            get
            {
                _emailUpdateStyle = this.setPropertyValue<TrimProperty<EmailUpdateStyles>>(_emailUpdateStyle, PropertyIds.DroppedFilesUserOptionsEmailUpdateStyle);
                return _emailUpdateStyle;
            }
            set
            {
                _emailUpdateStyle = value;
            }
        }
    
        private TrimProperty<EmailUpdateStyles> _emailUpdateStyle;

        /// <summary>
        ///Gets or sets the value of the property <see cref="RecordType"/>.  This is a reference to a RecordType object.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsRecordType")]
        [ApiMember(Name = "DroppedFilesUserOptionsRecordType", DataType = "object", IsRequired = false)]
        public RecordTypeRef RecordType
        {
            get
            {
                // RecordType is a RecordTypeRef sent as a nested object. The property name matches
                // its type's subject, but its wire name is prefixed with DroppedFilesUserOptions.
                _recordType = this.setPropertyValue<RecordTypeRef>(_recordType, PropertyIds.DroppedFilesUserOptionsRecordType);
                return _recordType;
            }
            set
            {
                _recordType = value;
            }
        }
    
        private RecordTypeRef _recordType;

        /// <summary>
        ///Gets or sets the value of the property <see cref="RemoveEmptyOfflineFolder"/>.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsRemoveEmptyOfflineFolder")]
        [ApiMember(Name = "DroppedFilesUserOptionsRemoveEmptyOfflineFolder", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> RemoveEmptyOfflineFolder
        {
            get
            {
                // Boolean option; the getter stores setPropertyValue's result before returning, as
                // elsewhere.
                _removeEmptyOfflineFolder = this.setPropertyValue<TrimProperty<bool>>(_removeEmptyOfflineFolder, PropertyIds.DroppedFilesUserOptionsRemoveEmptyOfflineFolder);
                return _removeEmptyOfflineFolder;
            }
            set
            {
                _removeEmptyOfflineFolder = value;
            }
        }
    
        private TrimProperty<bool> _removeEmptyOfflineFolder;

        /// <summary>
        ///Gets or sets the value of the property <see cref="UseDefaultRecordTypeInOffice"/>.
        /// </summary>
        [DataMember(Name = "DroppedFilesUserOptionsUseDefaultRecordTypeInOffice")]
        [ApiMember(Name = "DroppedFilesUserOptionsUseDefaultRecordTypeInOffice", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseDefaultRecordTypeInOffice
        {
            get
            {
                _useDefaultRecordTypeInOffice = this.setPropertyValue<TrimProperty<bool>>(_useDefaultRecordTypeInOffice, PropertyIds.DroppedFilesUserOptionsUseDefaultRecordTypeInOffice);
                return _useDefaultRecordTypeInOffice;
            }
            set
            {
                _useDefaultRecordTypeInOffice = value;
            }
        }
    
        /// <summary>
        /// Backing field for UseDefaultRecordTypeInOffice, the last option in this class. It is
        /// serialized only through its property.
        /// </summary>
        private TrimProperty<bool> _useDefaultRecordTypeInOffice;
    }
}
