/*
 * Request body POSTed to /UserOptions/DroppedFolders, carrying one string filter and five boolean
 * show options. Each getter feeds its private field and PropertyIds key through setPropertyValue
 * and keeps the result; each setter assigns only. Wire names are the class-prefixed DataMember
 * names.
 */
using ServiceStack;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Access Remote GARROLOR's dropped folders settings
    /// </summary>
    [DataContract]
    [Route("/UserOptions/DroppedFolders", "POST")]
    [Api("Update DroppedFolders", BodyParameter = 0)]
    public class DroppedFoldersUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        ///Gets or sets the value of the property <see cref="DocumentTypeFilter"/>.
        /// </summary>
        [DataMember(Name = "DroppedFoldersUserOptionsDocumentTypeFilter")]
        [ApiMember(Name = "DroppedFoldersUserOptionsDocumentTypeFilter", DataType = "string", IsRequired = false)]
        public TrimStringProperty DocumentTypeFilter
        {
            get
            {
                // DocumentTypeFilter is a TrimStringProperty documented as a plain string. The
                // setter applies no format check, so any text passes through unchanged.
                _documentTypeFilter = this.setPropertyValue<TrimStringProperty>(_documentTypeFilter, PropertyIds.DroppedFoldersUserOptionsDocumentTypeFilter);
                return _documentTypeFilter;
            }
            set
            {
                _documentTypeFilter = value;
            }
        }
    
        private TrimStringProperty _documentTypeFilter;

        /// <summary>
        ///Gets or sets the value of the property <see cref="ShowBinaryFiles"/>.
        /// </summary>
        [DataMember(Name = "DroppedFoldersUserOptionsShowBinaryFiles")]
        [ApiMember(Name = "DroppedFoldersUserOptionsShowBinaryFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowBinaryFiles
        {
            get
            {
                // First of five boolean show options. Each has its own field and key, so they
                // change independently.
                _showBinaryFiles = this.setPropertyValue<TrimProperty<bool>>(_showBinaryFiles, PropertyIds.DroppedFoldersUserOptionsShowBinaryFiles);
                return _showBinaryFiles;
            }
            set
            {
                _showBinaryFiles = value;
            }
        }
    
        private TrimProperty<bool> _showBinaryFiles;

        /// <summary>
        ///Gets or sets the value of the property <see cref="ShowHiddenFiles"/>.
        /// </summary>
        [DataMember(Name = "DroppedFoldersUserOptionsShowHiddenFiles")]
        [ApiMember(Name = "DroppedFoldersUserOptionsShowHiddenFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowHiddenFiles
        {
            get
            {
                // Reading replaces _showHiddenFiles with setPropertyValue's result before it is
                // returned.
                _showHiddenFiles = this.setPropertyValue<TrimProperty<bool>>(_showHiddenFiles, PropertyIds.DroppedFoldersUserOptionsShowHiddenFiles);
                return _showHiddenFiles;
            }
            set
            {
                _showHiddenFiles = value;
            }
        }
    
        private TrimProperty<bool> _showHiddenFiles;

        /// <summary>
        ///Gets or sets the value of the property <see cref="ShowReferenceFiles"/>.
        /// </summary>
        [DataMember(Name = "DroppedFoldersUserOptionsShowReferenceFiles")]
        [ApiMember(Name = "DroppedFoldersUserOptionsShowReferenceFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowReferenceFiles
        {
            get
            {
                // Same pattern, keyed to DroppedFoldersUserOptionsShowReferenceFiles.
                _showReferenceFiles = this.setPropertyValue<TrimProperty<bool>>(_showReferenceFiles, PropertyIds.DroppedFoldersUserOptionsShowReferenceFiles);
                return _showReferenceFiles;
            }
            set
            {
                _showReferenceFiles = value;
            }
        }
    
        private TrimProperty<bool> _showReferenceFiles;

        /// <summary>
        ///Gets or sets the value of the property <see cref="ShowRenditionFiles"/>.
        /// </summary>
        [DataMember(Name = "DroppedFoldersUserOptionsShowRenditionFiles")]
        [ApiMember(Name = "DroppedFoldersUserOptionsShowRenditionFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowRenditionFiles
        {
            get
            {
                // The wire name is DroppedFoldersUserOptionsShowRenditionFiles; a JSON body using
                // ShowRenditionFiles alone would not bind to this property.
                _showRenditionFiles = this.setPropertyValue<TrimProperty<bool>>(_showRenditionFiles, PropertyIds.DroppedFoldersUserOptionsShowRenditionFiles);
                return _showRenditionFiles;
            }
            set
            {
                _showRenditionFiles = value;
            }
        }
    
        private TrimProperty<bool> _showRenditionFiles;

        /// <summary>
        ///Gets or sets the value of the property <see cref="ShowSystemFiles"/>.
        /// </summary>
        [DataMember(Name = "DroppedFoldersUserOptionsShowSystemFiles")]
        [ApiMember(Name = "DroppedFoldersUserOptionsShowSystemFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowSystemFiles
        {
            get
            {
                // Last boolean option; like the others, it is optional in the ApiMember metadata.
                _showSystemFiles = this.setPropertyValue<TrimProperty<bool>>(_showSystemFiles, PropertyIds.DroppedFoldersUserOptionsShowSystemFiles);
                return _showSystemFiles;
            }
            set
            {
                _showSystemFiles = value;
            }
        }
    
        /// <summary>
        /// Backing field for ShowSystemFiles. It has no DataMember, so it never goes on the wire by
        /// itself.
        /// </summary>
        private TrimProperty<bool> _showSystemFiles;
    }
}
