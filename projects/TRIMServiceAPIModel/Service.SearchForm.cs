/*
 * Holds the SearchForm model that is posted to /SearchForm and answered with a
 * SearchFormsResponse. It uses the same pattern as Schedule: private backing fields, setters that
 * store values directly, and getters that pass the field and a key through setPropertyValue and
 * keep the result. Four action properties travel alongside the data, and getTrimType reports
 * SearchForm to the base class.
 */
using ServiceStack;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/SearchForm", "POST")]
    [Api("Update a SearchForm object.", BodyParameter = 0)]
    [DataContract]
    public class SearchForm : TrimMainObject, IReturn<SearchFormsResponse>, INewCopy, ITrimAccessControl, ITrimCustomIcon
    {
        #region members
        /// <summary>
        /// With no access modifier this field is private; its property is keyed by the literal
        /// "DefinitionForm" rather than a PropertyIds constant.
        /// </summary>
        MultiFieldSearchForm _definitionForm = null;
        private TrimAccessControlList _accessControlList = null;
        private string[] _allowedAccessControls = null;
        private TrimStringProperty _accessControl = null;
        private TrimStringProperty _definition = null;
        private TrimStringProperty _description = null;
        private TrimStringProperty _factoryDefinition = null;
        private TrimProperty<Icons> _iconId = null;
        private TrimStringProperty _name = null;
        private TrimProperty<BaseObjectTypes> _objectType = null;
        private SavedSearchRef _savedSearchFilter = null;
        #endregion

        #region actions

        /// <summary>
        /// This action and the three after it are auto-properties that stay null unless the request
        /// supplies them.
        /// </summary>
        [DataMember]
        [ApiMember(Name="SetUserLabel", DataType="object", IsRequired=false, Verb="POST", Description="Allows for the setting of a user label.")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public SetUserLabel SetUserLabel { get; set; }

        [DataMember]
        [ApiMember(Name = "RemoveUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the removal of an object from a user label.")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public RemoveUserLabel RemoveUserLabel { get; set; }

        [DataMember]
        [ApiMember(Name = "ChangePositionWithinFavorites", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search for favorites they wil be returned in this order unless another sort is used.")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }

        [DataMember]
        [ApiMember(Name = "ChangePositionWithinUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.")]
        [MainObjectActionProperty]
        [MainActionRoute]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }
        #endregion
        #region properties

        /// <summary>
        /// A structured MultiFieldSearchForm that is separate from Definition below, which is a
        /// TrimStringProperty keyed through PropertyIds. It has no ApiMember, so it is serialized
        /// but left out of the documented parameters.
        /// </summary>
        [DataMember(Name = "DefinitionForm")]
        public MultiFieldSearchForm DefinitionForm { get { _definitionForm = this.setPropertyValue(_definitionForm, "DefinitionForm"); return _definitionForm; } set { _definitionForm = value; } }

        /// <summary>
        /// Always returns SearchForm, whatever ObjectType below holds.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.SearchForm;
        }

        /// <summary>
        /// An auto-property; Default and Copy are listed only for the API documentation.
        /// </summary>
        [DataMember(Name = "SearchFormNewType")]
        [ApiAllowableValues("SearchFormNewType", "Default", "Copy")]
        [ApiMember(Name = "SearchFormNewType", DataType = "string", IsRequired = false, Verb = "POST", Description = "Leave as Default unless creating a New Copy.")]
        public NewType? NewType { get; set; }

        /// <summary>
        /// AccessControlList and AllowedAccessControls use unprefixed wire names and string-literal
        /// keys.
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList { get { _accessControlList = this.setPropertyValue(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }

        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls { get { _allowedAccessControls = this.setPropertyValue(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }

        /// <summary>
        /// Sent on the wire as SearchFormAccessControl while setPropertyValue is keyed with
        /// "AccessControl".
        /// </summary>
        [DataMember(Name = "SearchFormAccessControl")]
        public TrimStringProperty AccessControl { get { _accessControl = this.setPropertyValue(_accessControl, "AccessControl"); return _accessControl; } set { _accessControl = value; } }

        [DataMember(Name = "SearchFormDefinition")]
        [ApiMember(Name="SearchFormDefinition", DataType = "string", IsRequired=false)]
        public TrimStringProperty Definition { get { _definition = this.setPropertyValue(_definition, PropertyIds.SearchFormDefinition); return _definition; } set { _definition = value; } }
        
        /// <summary>
        /// Description and Name are both marked IsRequired. That flag only feeds API metadata, and
        /// this class performs no check.
        /// </summary>
        [DataMember(Name = "SearchFormDescription")]
        [ApiMember(Name="SearchFormDescription", DataType = "string", IsRequired=true)]
        public TrimStringProperty Description { get { _description = this.setPropertyValue(_description, PropertyIds.SearchFormDescription); return _description; } set { _description = value; } }
        
        /// <summary>
        /// Documented for reads only, and kept separate from the editable Definition.
        /// </summary>
        [DataMember(Name = "SearchFormFactoryDefinition")]
        [ApiMember(Name="SearchFormFactoryDefinition", DataType = "string", IsRequired=false, Verb="GET")]
        public TrimStringProperty FactoryDefinition { get { _factoryDefinition = this.setPropertyValue(_factoryDefinition, PropertyIds.SearchFormFactoryDefinition); return _factoryDefinition; } set { _factoryDefinition = value; } }
        
        /// <summary>
        /// Allowable values are generated from the Icons enum.
        /// </summary>
        [DataMember(Name = "SearchFormIconId")]
        [ApiAllowableValues("SearchFormIconId", typeof(Icons))]
        [ApiMember(Name="SearchFormIconId", DataType = "string", IsRequired=false)]
        public TrimProperty<Icons> IconId { get { _iconId = this.setPropertyValue(_iconId, PropertyIds.SearchFormIconId); return _iconId; } set { _iconId = value; } }
        
        [DataMember(Name = "SearchFormName")]
        [ApiMember(Name="SearchFormName", DataType = "string", IsRequired=true)]
        public TrimStringProperty Name { get { _name = this.setPropertyValue(_name, PropertyIds.SearchFormName); return _name; } set { _name = value; } }
        
        /// <summary>
        /// Typed with BaseObjectTypes, the same enum getTrimType returns. This property holds a
        /// separate value, however, not the form's own type.
        /// </summary>
        [DataMember(Name = "SearchFormObjectType")]
        [ApiAllowableValues("SearchFormObjectType", typeof(BaseObjectTypes))]
        [ApiMember(Name="SearchFormObjectType", DataType = "string", IsRequired=false)]
        public TrimProperty<BaseObjectTypes> ObjectType { get { _objectType = this.setPropertyValue(_objectType, PropertyIds.SearchFormObjectType); return _objectType; } set { _objectType = value; } }
        
        /// <summary>
        /// A reference to a saved search, not the search itself, and it is keyed through
        /// PropertyIds like the other documented properties.
        /// </summary>
        [DataMember(Name = "SearchFormSavedSearchFilter")]
        [ApiMember(Name="SearchFormSavedSearchFilter", DataType = "object", IsRequired=false)]
        public SavedSearchRef SavedSearchFilter { get { _savedSearchFilter = this.setPropertyValue(_savedSearchFilter, PropertyIds.SearchFormSavedSearchFilter); return _savedSearchFilter; } set { _savedSearchFilter = value; } }
        #endregion


    }


}
