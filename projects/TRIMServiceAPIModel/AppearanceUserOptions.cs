/*
 * Defines the request body a ServiceStack client POSTs to /UserOptions/Appearance to change
 * appearance options, and types the reply as UserOptionsResponse. Each option is a wrapped value
 * kept in a private field. Its getter passes that field and the matching PropertyIds key to
 * setPropertyValue, stores the result back into the field, then returns it. Its setter only
 * stores. Because the class is a DataContract, only DataMember-marked properties are serialized,
 * and they travel under the prefixed names in those attributes rather than the C# property names.
 */
using ServiceStack;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Access Remote GARROLOR's appearance settings
    /// </summary>
    [DataContract]
    [Route("/UserOptions/Appearance", "POST")]
    [Api("Update Appearance", BodyParameter = 0)]
    public class AppearanceUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        ///Gets or sets the value of the property <see cref="ApplyFilterToTreeChildren"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsApplyFilterToTreeChildren")]
        [ApiMember(Name = "AppearanceUserOptionsApplyFilterToTreeChildren", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ApplyFilterToTreeChildren
        {
            // Reading this property has a side effect: the field is overwritten with whatever
            // setPropertyValue returns for this key. A later read starts from that value, not from
            // the one last assigned through the setter.
            get
            {
                // Each getter pairs its own field with the PropertyIds entry of the same name.
                // When adding an option by copying this block, change the field and the key
                // together so they stay matched.
                _applyFilterToTreeChildren = this.setPropertyValue<TrimProperty<bool>>(_applyFilterToTreeChildren, PropertyIds.AppearanceUserOptionsApplyFilterToTreeChildren);
                return _applyFilterToTreeChildren;
            }
            set
            {
                // The setter does no check or conversion. A null is stored as is, and the next
                // read hands that null to setPropertyValue.
                _applyFilterToTreeChildren = value;
            }
        }
    
        /// <summary>
        /// Private and without DataMember, so under DataContract this field is never serialized on
        /// its own. It is reached only through the property, and a serializer reading the property
        /// goes through the getter above.
        /// </summary>
        private TrimProperty<bool> _applyFilterToTreeChildren;

        /// <summary>
        ///Gets or sets the value of the property <see cref="DblClickContainers"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsDblClickContainers")]
        [ApiMember(Name = "AppearanceUserOptionsDblClickContainers", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AppearanceUserOptionsDblClickContainers", typeof(DblClickContainerStyle))]
        public TrimProperty<DblClickContainerStyle> DblClickContainers
        {
            // The API metadata describes this enum-typed option as a string whose allowed values
            // come from DblClickContainerStyle, so clients see enum names in the documentation
            // rather than numbers.
            get
            {
                _dblClickContainers = this.setPropertyValue<TrimProperty<DblClickContainerStyle>>(_dblClickContainers, PropertyIds.AppearanceUserOptionsDblClickContainers);
                // The field is returned after the assignment above, so the caller gets what
                // setPropertyValue produced rather than the field's earlier content.
                return _dblClickContainers;
            }
            set
            {
                _dblClickContainers = value;
            }
        }
    
        private TrimProperty<DblClickContainerStyle> _dblClickContainers;

        /// <summary>
        ///Gets or sets the value of the property <see cref="DblClickDocsDesktop"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsDblClickDocsDesktop")]
        [ApiMember(Name = "AppearanceUserOptionsDblClickDocsDesktop", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AppearanceUserOptionsDblClickDocsDesktop", typeof(DblClickStyle))]
        public TrimProperty<DblClickStyle> DblClickDocsDesktop
        {
            // Shares the DblClickStyle type with DblClickDocsTrim, but has its own field and its
            // own PropertyIds key, so the two options are read and written independently.
            get
            {
                _dblClickDocsDesktop = this.setPropertyValue<TrimProperty<DblClickStyle>>(_dblClickDocsDesktop, PropertyIds.AppearanceUserOptionsDblClickDocsDesktop);
                return _dblClickDocsDesktop;
            }
            set
            {
                _dblClickDocsDesktop = value;
            }
        }
    
        private TrimProperty<DblClickStyle> _dblClickDocsDesktop;

        /// <summary>
        ///Gets or sets the value of the property <see cref="DblClickDocsTrim"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsDblClickDocsTrim")]
        [ApiMember(Name = "AppearanceUserOptionsDblClickDocsTrim", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AppearanceUserOptionsDblClickDocsTrim", typeof(DblClickStyle))]
        public TrimProperty<DblClickStyle> DblClickDocsTrim
        {
            get
            {
                _dblClickDocsTrim = this.setPropertyValue<TrimProperty<DblClickStyle>>(_dblClickDocsTrim, PropertyIds.AppearanceUserOptionsDblClickDocsTrim);
                return _dblClickDocsTrim;
            }
            set
            {
                _dblClickDocsTrim = value;
            }
        }
    
        /// <summary>
        /// Kept separate from _dblClickDocsDesktop even though both hold DblClickStyle. Setting one
        /// never touches the other.
        /// </summary>
        private TrimProperty<DblClickStyle> _dblClickDocsTrim;

        /// <summary>
        ///Gets or sets the value of the property <see cref="DblClickExtLinkName"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsDblClickExtLinkName")]
        [ApiMember(Name = "AppearanceUserOptionsDblClickExtLinkName", DataType = "string", IsRequired = false)]
        public TrimStringProperty DblClickExtLinkName
        {
            // Unlike the other options in this class, this one is a TrimStringProperty rather than
            // a TrimProperty<T>. It is documented as a plain string with no allowed-value list.
            get
            {
                _dblClickExtLinkName = this.setPropertyValue<TrimStringProperty>(_dblClickExtLinkName, PropertyIds.AppearanceUserOptionsDblClickExtLinkName);
                return _dblClickExtLinkName;
            }
            set
            {
                _dblClickExtLinkName = value;
            }
        }
    
        private TrimStringProperty _dblClickExtLinkName;

        /// <summary>
        ///Gets or sets the value of the property <see cref="DragAndCopyLinkStyle"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsDragAndCopyLinkStyle")]
        [ApiMember(Name = "AppearanceUserOptionsDragAndCopyLinkStyle", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AppearanceUserOptionsDragAndCopyLinkStyle", typeof(CopyLinkStyle))]
        public TrimProperty<CopyLinkStyle> DragAndCopyLinkStyle
        {
            // The allowed values published for this option come from the CopyLinkStyle enum,
            // declared on the property's ApiAllowableValues attribute.
            get
            {
                _dragAndCopyLinkStyle = this.setPropertyValue<TrimProperty<CopyLinkStyle>>(_dragAndCopyLinkStyle, PropertyIds.AppearanceUserOptionsDragAndCopyLinkStyle);
                return _dragAndCopyLinkStyle;
            }
            set
            {
                _dragAndCopyLinkStyle = value;
            }
        }
    
        private TrimProperty<CopyLinkStyle> _dragAndCopyLinkStyle;

        /// <summary>
        ///Gets or sets the value of the property <see cref="EnablePredictiveOnAllEdits"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsEnablePredictiveOnAllEdits")]
        [ApiMember(Name = "AppearanceUserOptionsEnablePredictiveOnAllEdits", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EnablePredictiveOnAllEdits
        {
            // This option and EnablePredictiveOnTitle are separate booleans, each with its own
            // field and key, so changing one leaves the other as it was.
            get
            {
                _enablePredictiveOnAllEdits = this.setPropertyValue<TrimProperty<bool>>(_enablePredictiveOnAllEdits, PropertyIds.AppearanceUserOptionsEnablePredictiveOnAllEdits);
                return _enablePredictiveOnAllEdits;
            }
            set
            {
                _enablePredictiveOnAllEdits = value;
            }
        }
    
        private TrimProperty<bool> _enablePredictiveOnAllEdits;

        /// <summary>
        ///Gets or sets the value of the property <see cref="EnablePredictiveOnTitle"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsEnablePredictiveOnTitle")]
        [ApiMember(Name = "AppearanceUserOptionsEnablePredictiveOnTitle", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EnablePredictiveOnTitle
        {
            // Same getter pattern as EnablePredictiveOnAllEdits, keyed to the title option
            // instead.
            get
            {
                _enablePredictiveOnTitle = this.setPropertyValue<TrimProperty<bool>>(_enablePredictiveOnTitle, PropertyIds.AppearanceUserOptionsEnablePredictiveOnTitle);
                return _enablePredictiveOnTitle;
            }
            set
            {
                _enablePredictiveOnTitle = value;
            }
        }
    
        private TrimProperty<bool> _enablePredictiveOnTitle;

        /// <summary>
        ///Gets or sets the value of the property <see cref="ShowCascadeProperties"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsShowCascadeProperties")]
        [ApiMember(Name = "AppearanceUserOptionsShowCascadeProperties", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowCascadeProperties
        {
            get
            {
                // On the wire the key is AppearanceUserOptionsShowCascadeProperties, not
                // ShowCascadeProperties, so a JSON body must use the prefixed name for the value
                // to bind.
                _showCascadeProperties = this.setPropertyValue<TrimProperty<bool>>(_showCascadeProperties, PropertyIds.AppearanceUserOptionsShowCascadeProperties);
                return _showCascadeProperties;
            }
            set
            {
                _showCascadeProperties = value;
            }
        }
    
        private TrimProperty<bool> _showCascadeProperties;

        /// <summary>
        ///Gets or sets the value of the property <see cref="SkinColour"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsSkinColour")]
        [ApiMember(Name = "AppearanceUserOptionsSkinColour", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> SkinColour
        {
            // The only integer option in this class. The metadata types it as integer with no
            // allowed-value list, and the setter applies no range check, so any int passes
            // through.
            get
            {
                _skinColour = this.setPropertyValue<TrimProperty<int>>(_skinColour, PropertyIds.AppearanceUserOptionsSkinColour);
                return _skinColour;
            }
            set
            {
                _skinColour = value;
            }
        }
    
        private TrimProperty<int> _skinColour;

        /// <summary>
        ///Gets or sets the value of the property <see cref="SkinMode"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsSkinMode")]
        [ApiMember(Name = "AppearanceUserOptionsSkinMode", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AppearanceUserOptionsSkinMode", typeof(SkinStyle))]
        public TrimProperty<SkinStyle> SkinMode
        {
            // Published as a string limited to the names of the SkinStyle enum.
            get
            {
                _skinMode = this.setPropertyValue<TrimProperty<SkinStyle>>(_skinMode, PropertyIds.AppearanceUserOptionsSkinMode);
                return _skinMode;
            }
            set
            {
                _skinMode = value;
            }
        }
    
        private TrimProperty<SkinStyle> _skinMode;

        /// <summary>
        ///Gets or sets the value of the property <see cref="Style"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsStyle")]
        [ApiMember(Name = "AppearanceUserOptionsStyle", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AppearanceUserOptionsStyle", typeof(FrameAppearance))]
        public TrimProperty<FrameAppearance> Style
        {
            // The C# name Style differs from its wire name AppearanceUserOptionsStyle, and its
            // allowed values come from FrameAppearance. Clients must send the DataMember name.
            get
            {
                _style = this.setPropertyValue<TrimProperty<FrameAppearance>>(_style, PropertyIds.AppearanceUserOptionsStyle);
                return _style;
            }
            set
            {
                _style = value;
            }
        }
    
        private TrimProperty<FrameAppearance> _style;

        /// <summary>
        ///Gets or sets the value of the property <see cref="UseExplorerForFavoriteClassifications"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsUseExplorerForFavoriteClassifications")]
        [ApiMember(Name = "AppearanceUserOptionsUseExplorerForFavoriteClassifications", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseExplorerForFavoriteClassifications
        {
            get
            {
                // Follows the same read-then-store pattern; IsRequired is false, so a request may
                // omit this option entirely.
                _useExplorerForFavoriteClassifications = this.setPropertyValue<TrimProperty<bool>>(_useExplorerForFavoriteClassifications, PropertyIds.AppearanceUserOptionsUseExplorerForFavoriteClassifications);
                return _useExplorerForFavoriteClassifications;
            }
            set
            {
                _useExplorerForFavoriteClassifications = value;
            }
        }
    
        private TrimProperty<bool> _useExplorerForFavoriteClassifications;

        /// <summary>
        ///Gets or sets the value of the property <see cref="UseModalForNewObjects"/>.
        /// </summary>
        [DataMember(Name = "AppearanceUserOptionsUseModalForNewObjects")]
        [ApiMember(Name = "AppearanceUserOptionsUseModalForNewObjects", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseModalForNewObjects
        {
            // Last of the boolean options here. Like the others, it is documented as boolean and
            // optional in the ApiMember metadata.
            get
            {
                _useModalForNewObjects = this.setPropertyValue<TrimProperty<bool>>(_useModalForNewObjects, PropertyIds.AppearanceUserOptionsUseModalForNewObjects);
                return _useModalForNewObjects;
            }
            set
            {
                _useModalForNewObjects = value;
            }
        }
    
        /// <summary>
        /// Backing field for UseModalForNewObjects. Like every field in this class, it is
        /// serialized only through its property.
        /// </summary>
        private TrimProperty<bool> _useModalForNewObjects;
    }
}
