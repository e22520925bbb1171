namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Runtime.Serialization;
    using ServiceStack;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Allows you to view, create, update or delete a LookupItem object.
    /// </summary>
    [Route("/LookupItem", Verbs = "POST")]
    [Api("Update a LookupItem object.", BodyParameter = 0)]
    [DataContract]
    public class LookupItem : TrimMainObject, IReturn<LookupItemsResponse>, ITrimAccessControl, ITrimCustomIcon
    {
        /// <summary>
        /// The object type / class
        /// </summary>
        /// <returns>BaseObjectTypes.LookupItem</returns>
        protected override BaseObjectTypes getTrimType()
        {
            // This override ties the model to the LookupItem object type. The base class
            // TrimMainObject reads it through getTrimType, so changing the returned value changes
            // which kind of object this request is treated as.
            return BaseObjectTypes.LookupItem;
        }

        /// <summary>
        /// Every field below is only a cache for one property. Each getter hands the field and a
        /// key to setPropertyValue and stores what comes back in the field before returning it. A
        /// read can therefore replace the field, and a setter only changes the field until the next
        /// read passes it through setPropertyValue again.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        private string[] _allowedAccessControls;
        /// <summary>
        /// The getter for this field uses the plain string "AccessControl" as its key, not a
        /// PropertyIds member. The JSON name "LookupItemAccessControl" is set separately on the
        /// DataMember, so renaming the key string does not change the wire name, and renaming the
        /// DataMember does not change the key.
        /// </summary>
        private TrimStringProperty _accessControl;
        private TrimStringProperty _abbreviation;
        private TrimStringProperty _comments;
        private TrimStringProperty _description;
        private TrimStringProperty _fullDescription;
        private TrimProperty<bool> _hasChildItems;
        /// <summary>
        /// The value is typed by the Icons enum. The ApiAllowableValues attribute on the IconId
        /// property lists that enum in the API description, so adding or removing Icons members
        /// changes the documented choices.
        /// </summary>
        private TrimProperty<Icons> _iconId;
        /// <summary>
        /// The value is stored as a long, while the ApiMember describes it only as "integer".
        /// Clients should not assume a 32-bit range.
        /// </summary>
        private TrimProperty<long> _itemNumber;
        private TrimStringProperty _name;
        /// <summary>
        /// ParentItem and ParentSet hold reference objects rather than plain values. Their
        /// ApiMembers declare DataType "object" and Verb "GET", so the API description lists them
        /// only for reads.
        /// </summary>
        private LookupItemRef _parentItem;
        private LookupSetRef _parentSet;

        /// <summary>
        /// This DataMember has no ApiMember attribute, so the API description does not document it.
        /// It is still serialised under the JSON name "AccessControlList". Its key is the string
        /// "AccessControlList", not a PropertyIds member.
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList { get { _accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }

        /// <summary>
        /// The value is a raw string array that goes through the same setPropertyValue call as the
        /// Trim property wrappers. The key is the string "AllowedAccessControls", and there is no
        /// ApiMember, so the API description does not document it.
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls { get { _allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }

        /// <summary>
        /// Get/Set the AccessControl property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_ACCESS_CONTROL
        /// Access Right Control setting for this item. Controls editing of this lookup item.
        /// </remarks>
        [DataMember(Name = "LookupItemAccessControl")]
        public TrimStringProperty AccessControl { get { _accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl"); return _accessControl; } set { _accessControl = value; } }

        /// <summary>
        /// Get/Set the Abbreviation property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_ABBREV
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupItemAbbreviation", DataType = "string", IsRequired = false)]
        [DataMember(Name = "LookupItemAbbreviation")]
        public TrimStringProperty Abbreviation { get { _abbreviation = setPropertyValue<TrimStringProperty>(_abbreviation, PropertyIds.LookupItemAbbreviation); return _abbreviation; } set { _abbreviation = value; } }

        /// <summary>
        /// Get/Set the NotesUpdateType (NOTES) property
        /// </summary>
        /// <remarks>Optional - Used to determine how the NOTES proeprty shoudl be updated when specified.
        /// Appened - Adds the specified notes as a new line at the end of the existing notes.
        /// Replace - Replaces the existing notes with the one specified
        /// [Append, Replace]</remarks>
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [DataMember(Name = "NotesUpdateType")]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        /// <summary>
        /// Get/Set the Comments property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_COMMENTS
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupItemComments", DataType = "string", IsRequired = false)]
        [DataMember(Name = "LookupItemComments")]
        public TrimStringProperty Comments { get { _comments = setPropertyValue<TrimStringProperty>(_comments, PropertyIds.LookupItemComments); return _comments; } set { _comments = value; } }

        /// <summary>
        /// Get the Description property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_DESC
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupItemDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "LookupItemDescription")]
        public TrimStringProperty Description { get { _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.LookupItemDescription); return _description; } set { _description = value; } }

        /// <summary>
        /// Get the FullDescription property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_FULLDESCRIPTION
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupItemFullDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "LookupItemFullDescription")]
        public TrimStringProperty FullDescription { get { _fullDescription = setPropertyValue<TrimStringProperty>(_fullDescription, PropertyIds.LookupItemFullDescription); return _fullDescription; } set { _fullDescription = value; } }

        /// <summary>
        /// Get the HasChildItems property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_HASCHILDREN
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupItemHasChildItems", DataType = "boolean", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "LookupItemHasChildItems")]
        public TrimProperty<bool> HasChildItems { get { _hasChildItems = setPropertyValue<TrimProperty<bool>>(_hasChildItems, PropertyIds.LookupItemHasChildItems); return _hasChildItems; } set { _hasChildItems = value; } }

        /// <summary>
        /// Get/Set the IconId property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_ICON
        /// Icon to display with this
        /// </remarks>
        [ApiMember(Name = "LookupItemIconId", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("LookupItemIconId", typeof(Icons))]
        [DataMember(Name = "LookupItemIconId")]
        public TrimProperty<Icons> IconId { get { _iconId = setPropertyValue<TrimProperty<Icons>>(_iconId, PropertyIds.LookupItemIconId); return _iconId; } set { _iconId = value; } }

        /// <summary>
        /// Get the ItemNumber property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_NUMBER
        /// Item number of this item in the parent.
        /// </remarks>
        [ApiMember(Name = "LookupItemItemNumber", DataType = "integer", IsRequired = false)]
        [DataMember(Name = "LookupItemItemNumber")]
        public TrimProperty<long> ItemNumber { get { _itemNumber = setPropertyValue<TrimProperty<long>>(_itemNumber, PropertyIds.LookupItemItemNumber); return _itemNumber; } set { _itemNumber = value; } }

        /// <summary>
        /// Get/Set the Name property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_DESC
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupItemName", DataType = "string", IsRequired = false)]
        [DataMember(Name = "LookupItemName")]
        public TrimStringProperty Name { get { _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.LookupItemName); return _name; } set { _name = value; } }

        /// <summary>
        /// Get the ParentItem property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_PARENTITEM
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupItemParentItem", DataType = "object", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "LookupItemParentItem")]
        public LookupItemRef ParentItem { get { _parentItem = setPropertyValue<LookupItemRef>(_parentItem, PropertyIds.LookupItemParentItem); return _parentItem; } set { _parentItem = value; } }

        /// <summary>
        /// Get the ParentSet property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPITEM_LOOKUPSETCR
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupItemParentSet", DataType = "object", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "LookupItemParentSet")]
        public LookupSetRef ParentSet { get { _parentSet = setPropertyValue<LookupSetRef>(_parentSet, PropertyIds.LookupItemParentSet); return _parentSet; } set { _parentSet = value; } }

    }
}
