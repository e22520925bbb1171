namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Runtime.Serialization;
    using ServiceStack;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Allows you to view, create, update or delete a LookupSet object.
    /// </summary>
    [Route("/LookupSet", Verbs = "POST")]
    [Api("Update a LookupSet object.", BodyParameter = 0)]
    [DataContract]
    public class LookupSet : TrimMainObject, IReturn<LookupSetsResponse>, ITrimNotes, ITrimAccessControl, ITrimCustomIcon
    {
        /// <summary>
        /// The object type / class
        /// </summary>
        /// <returns>BaseObjectTypes.LookupSet</returns>
        protected override BaseObjectTypes getTrimType()
        {
            // This override ties the model to the LookupSet object type. The base class reads it
            // through getTrimType, so it must stay in step with the class this type represents.
            return BaseObjectTypes.LookupSet;
        }

        /// <summary>
        /// Each backing field caches one property and is reassigned from setPropertyValue on every
        /// read. Code that writes a field directly and then reads the property gets whatever
        /// setPropertyValue returns for that field and key.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        private string[] _allowedAccessControls;
        /// <summary>
        /// Like LookupItem, the AccessControl getter uses the string key "AccessControl", while the
        /// JSON name is "LookupSetAccessControl". The key and the wire name are independent, and
        /// there is no ApiMember, so the property does not appear in the API description.
        /// </summary>
        private TrimStringProperty _accessControl;
        private TrimProperty<Icons> _iconId;
        /// <summary>
        /// Despite the "Is" prefix, this field is a TrimStringProperty, not a bool. Its ApiMember
        /// declares DataType "string" and Verb "GET".
        /// </summary>
        private TrimStringProperty _isUsedByAdditionalFields;
        /// <summary>
        /// The value is typed by LookupItemFieldStyle. The ApiAllowableValues attribute lists that
        /// enum, so its members are the documented choices for LookupSetItemDisplayStyle.
        /// </summary>
        private TrimProperty<LookupItemFieldStyle> _itemDisplayStyle;
        private TrimProperty<bool> _itemsHaveComments;
        private TrimProperty<bool> _itemsHaveHierarchy;
        private TrimProperty<bool> _itemsHaveLongValue;
        private TrimProperty<bool> _itemsHaveShortValue;
        /// <summary>
        /// LongValueMaxLength and ShortValueMaxLength are int values. Their ApiMembers declare
        /// DataType "integer". Nothing in this class checks their range or ties them to the
        /// ItemsHaveLongValue and ItemsHaveShortValue flags.
        /// </summary>
        private TrimProperty<int> _longValueMaxLength;
        /// <summary>
        /// The property using this field is named LookupSetType, the same as its enum type. Inside
        /// this class the name LookupSetType therefore refers to the property wherever both could
        /// be meant; the typeof argument in ApiAllowableValues still names the enum.
        /// </summary>
        private TrimProperty<LookupSetType> _lookupSetType;
        /// <summary>
        /// Name is the only member of this class whose ApiMember sets IsRequired = true. The
        /// remarks on it limit that requirement to inserting a record.
        /// </summary>
        private TrimStringProperty _name;
        /// <summary>
        /// Notes is paired with the NotesUpdateType property, which has no backing field and does
        /// not go through setPropertyValue. That value is carried exactly as the client sends it.
        /// </summary>
        private TrimStringProperty _notes;
        private TrimProperty<bool> _onlySelectLowestLevel;
        private TrimProperty<bool> _shortValueIsNumeric;
        private TrimProperty<int> _shortValueMaxLength;

        /// <summary>
        /// This property has no ApiMember attribute, so it is undocumented in the API description
        /// but still serialised as "AccessControlList". It uses a string key rather than a
        /// PropertyIds member.
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList { get { _accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }

        /// <summary>
        /// This is a plain string array fetched through setPropertyValue with the string key
        /// "AllowedAccessControls". It has no ApiMember attribute.
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls { get { _allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }

        /// <summary>
        /// Get/Set the AccessControl property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_ACCESS_CONTROL@
        /// Access Right Control setting for this set. Controls editing of this lookup set.
        /// </remarks>
        [DataMember(Name = "LookupSetAccessControl")]
        public TrimStringProperty AccessControl { get { _accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl"); return _accessControl; } set { _accessControl = value; } }

        /// <summary>
        /// Get/Set the IconId property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_ICON@
        /// Icon to display with this
        /// </remarks>
        [ApiMember(Name = "LookupSetIconId", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("LookupSetIconId", typeof(Icons))]
        [DataMember(Name = "LookupSetIconId")]
        public TrimProperty<Icons> IconId { get { _iconId = setPropertyValue<TrimProperty<Icons>>(_iconId, PropertyIds.LookupSetIconId); return _iconId; } set { _iconId = value; } }

        /// <summary>
        /// Get the IsUsedByAdditionalFields property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_ISUSED_BY_ADDITIONALFIELDS@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetIsUsedByAdditionalFields", DataType = "string", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "LookupSetIsUsedByAdditionalFields")]
        public TrimStringProperty IsUsedByAdditionalFields { get { _isUsedByAdditionalFields = setPropertyValue<TrimStringProperty>(_isUsedByAdditionalFields, PropertyIds.LookupSetIsUsedByAdditionalFields); return _isUsedByAdditionalFields; } set { _isUsedByAdditionalFields = value; } }

        /// <summary>
        /// Get/Set the ItemDisplayStyle property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_ITEMDISPLAYSTYLE@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetItemDisplayStyle", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("LookupSetItemDisplayStyle", typeof(LookupItemFieldStyle))]
        [DataMember(Name = "LookupSetItemDisplayStyle")]
        public TrimProperty<LookupItemFieldStyle> ItemDisplayStyle { get { _itemDisplayStyle = setPropertyValue<TrimProperty<LookupItemFieldStyle>>(_itemDisplayStyle, PropertyIds.LookupSetItemDisplayStyle); return _itemDisplayStyle; } set { _itemDisplayStyle = value; } }

        /// <summary>
        /// Get/Set the ItemsHaveComments property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_LOOKUPITEMSHAVECOMMENTS@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetItemsHaveComments", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "LookupSetItemsHaveComments")]
        public TrimProperty<bool> ItemsHaveComments { get { _itemsHaveComments = setPropertyValue<TrimProperty<bool>>(_itemsHaveComments, PropertyIds.LookupSetItemsHaveComments); return _itemsHaveComments; } set { _itemsHaveComments = value; } }

        /// <summary>
        /// Get/Set the ItemsHaveHierarchy property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_LOOKUPITEMSHAVEPARENTITEMS@
        /// Indicates whether items in this set are hierarchical
        /// </remarks>
        [ApiMember(Name = "LookupSetItemsHaveHierarchy", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "LookupSetItemsHaveHierarchy")]
        public TrimProperty<bool> ItemsHaveHierarchy { get { _itemsHaveHierarchy = setPropertyValue<TrimProperty<bool>>(_itemsHaveHierarchy, PropertyIds.LookupSetItemsHaveHierarchy); return _itemsHaveHierarchy; } set { _itemsHaveHierarchy = value; } }

        /// <summary>
        /// Get/Set the ItemsHaveLongValue property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_LOOKUPITEMSHAVELONGVALUE@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetItemsHaveLongValue", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "LookupSetItemsHaveLongValue")]
        public TrimProperty<bool> ItemsHaveLongValue { get { _itemsHaveLongValue = setPropertyValue<TrimProperty<bool>>(_itemsHaveLongValue, PropertyIds.LookupSetItemsHaveLongValue); return _itemsHaveLongValue; } set { _itemsHaveLongValue = value; } }

        /// <summary>
        /// Get/Set the ItemsHaveShortValue property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_LOOKUPITEMSHAVESHORTVALUES@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetItemsHaveShortValue", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "LookupSetItemsHaveShortValue")]
        public TrimProperty<bool> ItemsHaveShortValue { get { _itemsHaveShortValue = setPropertyValue<TrimProperty<bool>>(_itemsHaveShortValue, PropertyIds.LookupSetItemsHaveShortValue); return _itemsHaveShortValue; } set { _itemsHaveShortValue = value; } }

        /// <summary>
        /// Get/Set the LongValueMaxLength property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_LONGVALUEMAXLENGTH@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetLongValueMaxLength", DataType = "integer", IsRequired = false)]
        [DataMember(Name = "LookupSetLongValueMaxLength")]
        public TrimProperty<int> LongValueMaxLength { get { _longValueMaxLength = setPropertyValue<TrimProperty<int>>(_longValueMaxLength, PropertyIds.LookupSetLongValueMaxLength); return _longValueMaxLength; } set { _longValueMaxLength = value; } }

        /// <summary>
        /// Get/Set the LookupSetType property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_LOOKUPSETTYPE@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetLookupSetType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("LookupSetLookupSetType", typeof(LookupSetType))]
        [DataMember(Name = "LookupSetLookupSetType")]
        public TrimProperty<LookupSetType> LookupSetType { get { _lookupSetType = setPropertyValue<TrimProperty<LookupSetType>>(_lookupSetType, PropertyIds.LookupSetLookupSetType); return _lookupSetType; } set { _lookupSetType = value; } }

        /// <summary>
        /// Get/Set the Name property
        /// </summary>
        /// <remarks>Required when inserting a record
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetName", DataType = "string", IsRequired = true)]
        [DataMember(Name = "LookupSetName")]
        public TrimStringProperty Name { get { _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.LookupSetName); return _name; } set { _name = value; } }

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
        /// Get/Set the Notes property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_NOTES
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetNotes", DataType = "string", IsRequired = false)]
        [DataMember(Name = "LookupSetNotes")]
        public TrimStringProperty Notes { get { _notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.LookupSetNotes); return _notes; } set { _notes = value; } }

        /// <summary>
        /// Get/Set the OnlySelectLowestLevel property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_ONLYSELECTLOWESTLEVEL@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetOnlySelectLowestLevel", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "LookupSetOnlySelectLowestLevel")]
        public TrimProperty<bool> OnlySelectLowestLevel { get { _onlySelectLowestLevel = setPropertyValue<TrimProperty<bool>>(_onlySelectLowestLevel, PropertyIds.LookupSetOnlySelectLowestLevel); return _onlySelectLowestLevel; } set { _onlySelectLowestLevel = value; } }

        /// <summary>
        /// Get/Set the ShortValueIsNumeric property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_SHORTVALUEISNUMERIC@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetShortValueIsNumeric", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "LookupSetShortValueIsNumeric")]
        public TrimProperty<bool> ShortValueIsNumeric { get { _shortValueIsNumeric = setPropertyValue<TrimProperty<bool>>(_shortValueIsNumeric, PropertyIds.LookupSetShortValueIsNumeric); return _shortValueIsNumeric; } set { _shortValueIsNumeric = value; } }

        /// <summary>
        /// Get/Set the ShortValueMaxLength property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_LOOKUPSET_SHORTVALUEMAXLENGTH@
        /// 
        /// </remarks>
        [ApiMember(Name = "LookupSetShortValueMaxLength", DataType = "integer", IsRequired = false)]
        [DataMember(Name = "LookupSetShortValueMaxLength")]
        public TrimProperty<int> ShortValueMaxLength { get { _shortValueMaxLength = setPropertyValue<TrimProperty<int>>(_shortValueMaxLength, PropertyIds.LookupSetShortValueMaxLength); return _shortValueMaxLength; } set { _shortValueMaxLength = value; } }

    }
}
