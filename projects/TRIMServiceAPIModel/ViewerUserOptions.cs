/*
 * Defines the request body posted to /UserOptions/Viewer to change viewer options, with a
 * UserOptionsResponse in reply. Two options, BrowserFileTypes and NativeApplicationFileTypes, are
 * string-valued TrimStringProperty wrappers, and the other five are TrimProperty<bool> flags. Each
 * getter runs the backing field and its PropertyIds value through setPropertyValue and keeps the
 * result, and each setter just assigns.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// DataContract restricts the body to the seven DataMember properties, whose keys all start
    /// with ViewerUserOptions.
    /// </summary>
    [DataContract]
    [Api("Update Viewer", BodyParameter = 0)]
    [Route("/UserOptions/Viewer", "POST")]
    public class ViewerUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {

        /// <summary>
        /// Backing field for BrowserFileTypes; in this class only its two accessors use it.
        /// </summary>
        private TrimStringProperty _browserFileTypes;

        [ApiMember(Name="ViewerUserOptionsBrowserFileTypes", DataType="string", IsRequired=false)]
        [DataMember(Name="ViewerUserOptionsBrowserFileTypes")]
        public TrimStringProperty BrowserFileTypes
        {
            get
            {
                // The string option goes through setPropertyValue<TrimStringProperty>, the same
                // call the boolean options make with TrimProperty<bool>.
                this._browserFileTypes = this.setPropertyValue<TrimStringProperty>(this._browserFileTypes, PropertyIds.ViewerUserOptionsBrowserFileTypes);
                return this._browserFileTypes; 
            }
            set { this._browserFileTypes = value;}
        }
        
        
        /// <summary>
        /// LaunchNativeMailViewer is a flag separate from the NativeApplicationFileTypes string
        /// below; they share a word in their names but not a field or id.
        /// </summary>
        private TrimProperty<bool> _launchNativeMailViewer;

        [ApiMember(Name="ViewerUserOptionsLaunchNativeMailViewer", DataType="boolean", IsRequired=false)]
        [DataMember(Name="ViewerUserOptionsLaunchNativeMailViewer")]
        public TrimProperty<bool> LaunchNativeMailViewer
        {
            get
            {
                this._launchNativeMailViewer = this.setPropertyValue<TrimProperty<bool>>(this._launchNativeMailViewer, PropertyIds.ViewerUserOptionsLaunchNativeMailViewer);
                return this._launchNativeMailViewer; 
            }
            set { this._launchNativeMailViewer = value;}
        }
        
        
        /// <summary>
        /// Second string option; its wire key is ViewerUserOptionsNativeApplicationFileTypes.
        /// </summary>
        private TrimStringProperty _nativeApplicationFileTypes;

        [ApiMember(Name="ViewerUserOptionsNativeApplicationFileTypes", DataType="string", IsRequired=false)]
        [DataMember(Name="ViewerUserOptionsNativeApplicationFileTypes")]
        public TrimStringProperty NativeApplicationFileTypes
        {
            get
            {
                this._nativeApplicationFileTypes = this.setPropertyValue<TrimStringProperty>(this._nativeApplicationFileTypes, PropertyIds.ViewerUserOptionsNativeApplicationFileTypes);
                return this._nativeApplicationFileTypes; 
            }
            set { this._nativeApplicationFileTypes = value;}
        }
        
        
        /// <summary>
        /// The three Preview* flags each have their own field and id. Setting PreviewShowHighlights
        /// does not change PreviewDocument or PreviewRevision in this class.
        /// </summary>
        private TrimProperty<bool> _previewDocument;

        [ApiMember(Name="ViewerUserOptionsPreviewDocument", DataType="boolean", IsRequired=false)]
        [DataMember(Name="ViewerUserOptionsPreviewDocument")]
        public TrimProperty<bool> PreviewDocument
        {
            get
            {
                this._previewDocument = this.setPropertyValue<TrimProperty<bool>>(this._previewDocument, PropertyIds.ViewerUserOptionsPreviewDocument);
                return this._previewDocument; 
            }
            set { this._previewDocument = value;}
        }
        
        
        private TrimProperty<bool> _previewRevision;

        [ApiMember(Name="ViewerUserOptionsPreviewRevision", DataType="boolean", IsRequired=false)]
        [DataMember(Name="ViewerUserOptionsPreviewRevision")]
        public TrimProperty<bool> PreviewRevision
        {
            get
            {
                this._previewRevision = this.setPropertyValue<TrimProperty<bool>>(this._previewRevision, PropertyIds.ViewerUserOptionsPreviewRevision);
                return this._previewRevision; 
            }
            set { this._previewRevision = value;}
        }
        
        
        private TrimProperty<bool> _previewShowHighlights;

        [ApiMember(Name="ViewerUserOptionsPreviewShowHighlights", DataType="boolean", IsRequired=false)]
        [DataMember(Name="ViewerUserOptionsPreviewShowHighlights")]
        public TrimProperty<bool> PreviewShowHighlights
        {
            get
            {
                this._previewShowHighlights = this.setPropertyValue<TrimProperty<bool>>(this._previewShowHighlights, PropertyIds.ViewerUserOptionsPreviewShowHighlights);
                return this._previewShowHighlights; 
            }
            set { this._previewShowHighlights = value;}
        }
        
        
        /// <summary>
        /// Last option in the class, a boolean like the Preview* flags.
        /// </summary>
        private TrimProperty<bool> _reuseViewerWindow;

        [ApiMember(Name="ViewerUserOptionsReuseViewerWindow", DataType="boolean", IsRequired=false)]
        [DataMember(Name="ViewerUserOptionsReuseViewerWindow")]
        public TrimProperty<bool> ReuseViewerWindow
        {
            get
            {
                // Reading the property stores setPropertyValue's result in the field before
                // returning it.
                this._reuseViewerWindow = this.setPropertyValue<TrimProperty<bool>>(this._reuseViewerWindow, PropertyIds.ViewerUserOptionsReuseViewerWindow);
                return this._reuseViewerWindow; 
            }
            set { this._reuseViewerWindow = value;}
        }
        
        


    }
}
