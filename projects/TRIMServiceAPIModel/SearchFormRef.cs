/*
 * Represents a saved search form reference as a serializable main object for the service API. Its
 * properties follow the same pattern: the getter sends the backing field and a key through the
 * inherited setPropertyValue, stores the result and returns it, while the setter only assigns.
 * Three members use plain string keys and carry no ApiMember attribute, so they serialize but get
 * no ServiceStack member description. The remaining members use PropertyIds keys and are
 * documented.
 */
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class SearchFormRef : TrimMainObjectRef
    {
        /// <summary>
        /// Fixed type hook returning BaseObjectTypes.SearchForm for every instance.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.SearchForm;
        }

        #region Properties

        private TrimAccessControlList _accessControlList;        
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList 
        {
            get {  
                // Keyed by the string "AccessControlList" rather than a PropertyIds member. The
                // getter still stores the returned list back into the field.
                _accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
                return _accessControlList; 
            }
            set { _accessControlList = value; }
        }

        private string[] _allowedAccessControls;        
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls 
        {
            get {  
                // An array field goes through the same setPropertyValue call, so the stored array
                // is whatever that call returns for the "AllowedAccessControls" key.
                _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls; 
            }
            set { _allowedAccessControls = value; }
        }

        private TrimStringProperty _accessControl;        
        /// <summary>
        /// The wire name SearchFormAccessControl and the lookup key "AccessControl" differ, so
        /// renaming one does not rename the other.
        /// </summary>
        [DataMember(Name = "SearchFormAccessControl")]
        public TrimStringProperty AccessControl 
        {
            get {  
                _accessControl = setPropertyValue(_accessControl, "AccessControl");
                return _accessControl; 
            }
            set { _accessControl = value; }
        }

        private TrimStringProperty _definition;        
        [DataMember(Name = "SearchFormDefinition")]
        [ServiceStack.ApiMember(Name = "SearchFormDefinition", IsRequired = false, DataType = "string")]
        public TrimStringProperty Definition 
        {
            get {  
                _definition = setPropertyValue(_definition, PropertyIds.SearchFormDefinition);
                return _definition; 
            }
            set { _definition = value; }
        }

        private TrimStringProperty _description;        
        [DataMember(Name = "SearchFormDescription")]
        [ServiceStack.ApiMember(Name = "SearchFormDescription", IsRequired = true, DataType = "string")]
        public TrimStringProperty Description 
        {
            get {  
                _description = setPropertyValue(_description, PropertyIds.SearchFormDescription);
                return _description; 
            }
            set { _description = value; }
        }

        private TrimStringProperty _factoryDefinition;        
        [DataMember(Name = "SearchFormFactoryDefinition")]
        [ServiceStack.ApiMember(Name = "SearchFormFactoryDefinition", IsRequired = false, DataType = "string", Verb = "GET")]
        public TrimStringProperty FactoryDefinition 
        {
            get {  
                _factoryDefinition = setPropertyValue(_factoryDefinition, PropertyIds.SearchFormFactoryDefinition);
                return _factoryDefinition; 
            }
            set { _factoryDefinition = value; }
        }

        private TrimProperty<Icons> _iconId;        
        [DataMember(Name = "SearchFormIconId")]
        [ServiceStack.ApiMember(Name = "SearchFormIconId", IsRequired = false, DataType = "string")]
        [ServiceStack.ApiAllowableValues("SearchFormIconId", typeof(Icons))]
        public TrimProperty<Icons> IconId 
        {
            get {  
                _iconId = setPropertyValue(_iconId, PropertyIds.SearchFormIconId);
                return _iconId; 
            }
            set { _iconId = value; }
        }

        private TrimStringProperty _name;        
        [DataMember(Name = "SearchFormName")]
        [ServiceStack.ApiMember(Name = "SearchFormName", IsRequired = true, DataType = "string")]
        public TrimStringProperty Name 
        {
            get {  
                _name = setPropertyValue(_name, PropertyIds.SearchFormName);
                return _name; 
            }
            set { _name = value; }
        }

        private TrimProperty<BaseObjectTypes> _objectType;        
        [DataMember(Name = "SearchFormObjectType")]
        [ServiceStack.ApiMember(Name = "SearchFormObjectType", IsRequired = false, DataType = "string")]
        [ServiceStack.ApiAllowableValues("SearchFormObjectType", typeof(BaseObjectTypes))]
        public TrimProperty<BaseObjectTypes> ObjectType 
        {
            get {  
                _objectType = setPropertyValue(_objectType, PropertyIds.SearchFormObjectType);
                return _objectType; 
            }
            set { _objectType = value; }
        }
        #endregion
    }
}
