/*
 * Describes the request body that clients POST to /Classification to update a classification.
 * ServiceStack's IReturn marker tells typed clients to expect a ClassificationsResponse back. The
 * class carries optional action objects, a nullable NewLowerLevel flag and one property per
 * classification setting. Most setting properties sit on a private backing field: the getter
 * passes the field's current value and a key to the inherited setPropertyValue, stores the result
 * back in the field and returns it, while the setter only assigns. Any serializer that reads these
 * public properties therefore runs setPropertyValue once per such member. Each DataMember Name
 * sets the JSON key, which often adds a Classification prefix that the C# name lacks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

#pragma warning disable 1591 // xml doc comments

namespace IXVEVO.GARROLOR.ServiceModel
{
/// <summary>
/// Update a Classification object.
/// </summary>
/// <example>
/// POST /Classification
/// </example>
[DataContract]
[Route("/Classification", Verbs = "POST")]
[Api("Update a Classification object.", BodyParameter = 0)]
public class Classification : TrimMainObject, INewLowerLevel, IReturn<ClassificationsResponse>, ITrimNotes, ITrimAccessControl
{
    #region SetUserLabel
    /// <summary>
    /// The SetUserLabel action to be applied to this classification.
    /// </summary>
    [DataMember]
    [MainObjectActionProperty]
    [ApiMember(Name = "SetUserLabel", DataType = "object", Verb = "POST", IsRequired = false, Description = "Allows for the setting of a user label.")]
    [MainActionRoute]
    public SetUserLabel SetUserLabel { get; set; }
    #endregion

    #region RemoveUserLabel
    /// <summary>
    /// The RemoveUserLabel action to be applied to this classification.
    /// </summary>
    [DataMember]
    [MainObjectActionProperty]
    [ApiMember(Name = "RemoveUserLabel", DataType = "object", Verb = "POST", IsRequired = false, Description = "Allows for the removal of an object from a user label.")]
    [MainActionRoute]
    public RemoveUserLabel RemoveUserLabel { get; set; }
    #endregion

    #region MoveClassification
    /// <summary>
    /// MoveClassification action which allows an classification object to be moved within the classification hierarchy
    /// </summary>
    [DataMember]
    [MainObjectActionProperty]
    [ApiMember(Name = "MoveClassification", DataType = "object", Verb = "POST", IsRequired = false, Description = " This will move the classification to a new position within the classification hierarchy")]
    [MainActionRoute]
    public MoveClassification MoveClassification { get; set; }
    #endregion

    #region SetActiveDateRange
    /// <summary>
    /// Like the other action members, this is a plain auto-property with no backing-field logic, so
    /// it stays null unless the request body carries a SetActiveDateRange object. Because
    /// DataMember has no Name here, the JSON key is the property name itself.
    /// </summary>
    [DataMember]
    [MainObjectActionProperty]
    [ApiMember(Name = "SetActiveDateRange", DataType = "object", Verb = "POST", IsRequired = false, Description = "")]
    [MainActionRoute]
    public SetActiveDateRange SetActiveDateRange { get; set; }
    #endregion SetActiveDateRange

    #region ChangePositionWithinFavorites
    /// <summary>
    /// Ordering action for favorites. Its ApiMember text says the position it sets only decides
    /// result order when no other sort is requested. Nothing initialises it, so it is null when the
    /// body omits it.
    /// </summary>
    [DataMember]
    [MainObjectActionProperty]
    [ApiMember(Name = "ChangePositionWithinFavorites", DataType = "object", Verb = "POST", IsRequired = false, Description = "When search for favorites they wil be returned in this order unless another sort is used.")]
    [MainActionRoute]
    public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }
    #endregion ChangePositionWithinFavorites

    #region ChangePositionWithinUserLabel
    /// <summary>
    /// Counterpart of ChangePositionWithinFavorites for user labels, with the same auto-property
    /// shape. It is set only when the incoming JSON has a ChangePositionWithinUserLabel key.
    /// </summary>
    [DataMember]
    [MainObjectActionProperty]
    [ApiMember(Name = "ChangePositionWithinUserLabel", DataType = "object", Verb = "POST", IsRequired = false, Description = "When search by UserLabel they wil be returned in this order unless another sort is used.")]
    [MainActionRoute]
    public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }
    #endregion ChangePositionWithinUserLabel

    #region NewLowerLevel
    /// <summary>
    /// True to create and return a new lower level Classification.
    /// </summary>
    [DataMember(Name = "NewLowerLevel")]
    [ApiMember(Name = "NewLowerLevel", IsRequired = false, Verb = "POST", Description = "True to create and return a new lower level Classification.")]
    public bool? NewLowerLevel { get; set; }
    #endregion

    #region SecurityProfile
    /// <summary>
    /// Classification SecurityProfile
    /// </summary>
    [DataMember(Name = "SecurityProfile")]
    public TrimSecurityProfile SecurityProfile
    {
        // The key handed to setPropertyValue here is the string literal "SecurityProfile", not a
        // PropertyIds member. The compiler does not tie the string to the property name, so
        // renaming the property leaves this key unchanged.
        get
        {
            // The field is overwritten by setPropertyValue's result on every read, so a read can
            // change what is stored. For example, if _securityProfile is null and setPropertyValue
            // returns an object, that object is kept, and the next read passes it back in instead
            // of null.
            this._securityProfile = setPropertyValue<TrimSecurityProfile>(this._securityProfile, "SecurityProfile");
            return this._securityProfile;
        }
        // The setter skips setPropertyValue and stores the reference exactly as given, null
        // included. A value assigned here is what the next getter call passes to setPropertyValue.
        set
        {
            this._securityProfile = value;
        }
    }
    /// <summary>
    /// The empty constructor never sets this field, so it starts as null. It changes only through
    /// the setter above or the getter's reassignment.
    /// </summary>
    private TrimSecurityProfile _securityProfile;
    #endregion

    #region CopyFrom
    /// <summary>
    /// Classification CopyFrom
    /// </summary>
    [DataMember(Name = "CopyFrom")]
    public ClassificationRef CopyFrom
    {
        get
        {
            // Same read-and-store pattern, keyed by the literal "CopyFrom". The value is a
            // ClassificationRef and is serialized under the unprefixed key CopyFrom.
            this._copyFrom = setPropertyValue<ClassificationRef>(this._copyFrom, "CopyFrom");
            return this._copyFrom;
        }
        set
        {
            this._copyFrom = value;
        }
    }
    private ClassificationRef _copyFrom;
    #endregion

    #region DefaultAccessControlList
    /// <summary>
    /// Classification DefaultAccessControlList
    /// </summary>
    [DataMember(Name = "DefaultAccessControlList")]
    public TrimAccessControlList DefaultAccessControlList
    {
        get
        {
            // DefaultAccessControlList and AccessControlList share the type TrimAccessControlList,
            // but each has its own field and key. Assigning one never changes the other.
            this._defaultAccessControlList = setPropertyValue<TrimAccessControlList>(this._defaultAccessControlList, "DefaultAccessControlList");
            return this._defaultAccessControlList;
        }
        set
        {
            this._defaultAccessControlList = value;
        }
    }
    private TrimAccessControlList _defaultAccessControlList;
    #endregion

    #region AccessControlList
    /// <summary>
    /// (read-only) An array of a object's security related access control settings.
    /// </summary>
    [DataMember(Name = "AccessControlList")]
    public TrimAccessControlList AccessControlList
    {
        get
        {
            // Keyed by "AccessControlList" and serialized under that same name, unlike the
            // Classification-prefixed members further down. It has the same public getter and
            // setter pair as the other members.
            this._accessControlList = setPropertyValue<TrimAccessControlList>(this._accessControlList, "AccessControlList");
            return this._accessControlList;
        }
        set
        {
            this._accessControlList = value;
        }
    }
    private TrimAccessControlList _accessControlList;
    #endregion

    #region AllowedAccessControls
    /// <summary>
    /// (read-only) An string array of the type(s) of access control entries allowed for the object.
    /// </summary>
    [DataMember(Name = "AllowedAccessControls")]
    public string[] AllowedAccessControls
    {
        get
        {
            // A bare string array, not a wrapped property type. setPropertyValue is called with
            // string[] as its type argument, and whatever array reference it returns replaces the
            // field.
            this._allowedAccessControls = setPropertyValue<string[]>(this._allowedAccessControls, "AllowedAccessControls");
            return this._allowedAccessControls;
        }
        set
        {
            this._allowedAccessControls = value;
        }
    }
    private string[] _allowedAccessControls;
    #endregion

    #region AccessControl
    /// <summary>
    /// Classification AccessControl
    /// </summary>
    [DataMember(Name = "ClassificationAccessControl")]
    public TrimStringProperty AccessControl
    {
        get
        {
            // Three names apply to this member. In C# it is AccessControl, the key passed to
            // setPropertyValue is "AccessControl", and the JSON key from DataMember is
            // "ClassificationAccessControl". A request body must therefore use
            // {"ClassificationAccessControl": ...} to reach this setter.
            this._accessControl = setPropertyValue<TrimStringProperty>(this._accessControl, "AccessControl");
            return this._accessControl;
        }
        set
        {
            this._accessControl = value;
        }
    }
    private TrimStringProperty _accessControl;
    #endregion

    #region ActiveFrom
    /// <summary>
    /// Classification ActiveFrom
    /// </summary>
    [DataMember(Name = "ClassificationActiveFrom")]
    public TrimDateTime ActiveFrom
    {
        get
        {
            // ActiveFrom and ActiveTo are independent TrimDateTime members with separate fields
            // and keys. Nothing in this class compares them, so a From later than To is stored
            // unchanged.
            this._activeFrom = setPropertyValue<TrimDateTime>(this._activeFrom, "ActiveFrom");
            return this._activeFrom;
        }
        set
        {
            this._activeFrom = value;
        }
    }
    private TrimDateTime _activeFrom;
    #endregion

    #region ActiveTo
    /// <summary>
    /// Classification ActiveTo
    /// </summary>
    [DataMember(Name = "ClassificationActiveTo")]
    public TrimDateTime ActiveTo
    {
        get
        {
            // Keyed by the literal "ActiveTo" while its JSON key is "ClassificationActiveTo". This
            // follows the same split between the key and the wire name as ActiveFrom.
            this._activeTo = setPropertyValue<TrimDateTime>(this._activeTo, "ActiveTo");
            return this._activeTo;
        }
        set
        {
            this._activeTo = value;
        }
    }
    private TrimDateTime _activeTo;
    #endregion

    #region ActiveDescription
    /// <summary>
    /// Classification ActiveDescription
    /// </summary>
    [DataMember(Name = "ClassificationActiveDescription")]
    public TrimStringProperty ActiveDescription
    {
        get
        {
            // A string-valued companion to the active date pair. It is stored and read on its own,
            // with no link in this class to ActiveFrom or ActiveTo.
            this._activeDescription = setPropertyValue<TrimStringProperty>(this._activeDescription, "ActiveDescription");
            return this._activeDescription;
        }
        set
        {
            this._activeDescription = value;
        }
    }
    private TrimStringProperty _activeDescription;
    #endregion

    #region IsActive
    /// <summary>
    /// Classification IsActive
    /// </summary>
    [DataMember(Name = "ClassificationIsActive")]
    public TrimProperty<bool> IsActive
    {
        get
        {
            // The key "IsActive" matches the C# name, not the JSON key "ClassificationIsActive".
            // This class does not derive IsActive from ActiveFrom and ActiveTo; it is read and
            // written independently.
            this._isActive = setPropertyValue<TrimProperty<bool>>(this._isActive, "IsActive");
            return this._isActive;
        }
        set
        {
            this._isActive = value;
        }
    }
    private TrimProperty<bool> _isActive;
    #endregion

    #region ChildOnlyRecordTypes
    /// <summary>
    /// Classification ChildOnlyRecordTypes
    /// </summary>
    [DataMember(Name = "ChildOnlyRecordTypes")]
    public System.Collections.Generic.List<ClassificationOnlyRecordType> ChildOnlyRecordTypes
    {
        get
        {
            // The list is held by reference. Items added to the list this getter returns go into
            // the stored list, unless a later read makes setPropertyValue return a different list
            // object.
            this._childOnlyRecordTypes = setPropertyValue<System.Collections.Generic.List<ClassificationOnlyRecordType>>(this._childOnlyRecordTypes, "ChildOnlyRecordTypes");
            return this._childOnlyRecordTypes;
        }
        set
        {
            this._childOnlyRecordTypes = value;
        }
    }
    private System.Collections.Generic.List<ClassificationOnlyRecordType> _childOnlyRecordTypes;
    #endregion

    #region ChildSapBusinessObjects
    /// <summary>
    /// Uses the same read-and-store pattern as ChildOnlyRecordTypes, keyed by the literal
    /// "ChildSapBusinessObjects". Its JSON key also has no Classification prefix.
    /// </summary>
    [DataMember(Name = "ChildSapBusinessObjects")]
    public System.Collections.Generic.List<ClassificationSapBusinessObject> ChildSapBusinessObjects
    {
        get
        {
            this._childSapBusinessObjects = setPropertyValue<System.Collections.Generic.List<ClassificationSapBusinessObject>>(this._childSapBusinessObjects, "ChildSapBusinessObjects");
            return this._childSapBusinessObjects;
        }
        set
        {
            this._childSapBusinessObjects = value;
        }
    }
    private System.Collections.Generic.List<ClassificationSapBusinessObject> _childSapBusinessObjects;
    #endregion

    #region AccessExclusions
    /// <summary>
    /// Classification AccessExclusions
    /// </summary>
    [DataMember(Name = "ClassificationAccessExclusions")]
    [ApiMember(Name = "ClassificationAccessExclusions", DataType = "string", Verb = "GET", IsRequired = false)]
    public TrimStringProperty AccessExclusions
    {
        get
        {
            // From here to Title, getters pass a PropertyIds member instead of a string literal,
            // so the compiler checks that the key identifier exists. For this member, the
            // DataMember name and the ApiMember name are both ClassificationAccessExclusions.
            this._accessExclusions =
                setPropertyValue<TrimStringProperty>(
                    this._accessExclusions, PropertyIds.ClassificationAccessExclusions);
            return this._accessExclusions;
        }
        set
        {
            this._accessExclusions = value;
        }
    }
    private TrimStringProperty _accessExclusions;
    #endregion

    #region Action
    /// <summary>
    /// Classification Action
    /// </summary>
    [DataMember(Name = "ClassificationAction")]
    [ApiMember(Name = "ClassificationAction", DataType = "object", IsRequired = false)]
    public ActionDefRef Action
    {
        get
        {
            // In C# this is Action, but on the wire it is ClassificationAction. The ActionDefRef
            // is stored and returned like the other reference-typed members.
            this._action =
                setPropertyValue<ActionDefRef>(
                    this._action, PropertyIds.ClassificationAction);
            return this._action;
        }
        set
        {
            this._action = value;
        }
    }
    private ActionDefRef _action;
    #endregion

    #region Approver
    /// <summary>
    /// Classification Approver
    /// </summary>
    [DataMember(Name = "ClassificationApprover")]
    [ApiMember(Name = "ClassificationApprover", DataType = "object", IsRequired = false)]
    public LocationRef Approver
    {
        get
        {
            // Approver, HomeLocation and OwnerLocation are all LocationRef values. Each has its
            // own field and PropertyIds key, so assigning one never fills another.
            this._approver =
                setPropertyValue<LocationRef>(
                    this._approver, PropertyIds.ClassificationApprover);
            return this._approver;
        }
        set
        {
            this._approver = value;
        }
    }
    private LocationRef _approver;
    #endregion

    #region AvailableForAutoClassification
    /// <summary>
    /// Classification AvailableForAutoClassification
    /// </summary>
    [DataMember(Name = "ClassificationAvailableForAutoClassification")]
    [ApiMember(Name = "ClassificationAvailableForAutoClassification", DataType = "boolean", Verb = "GET", IsRequired = false)]
    public TrimProperty<bool> AvailableForAutoClassification
    {
        get
        {
            // Three separate booleans concern auto-classification: Available, Pending and Prevent.
            // This class keeps them independent and does not reconcile combinations, such as
            // Available and Prevent both wrapping true.
            this._availableForAutoClassification =
                setPropertyValue<TrimProperty<bool>>(
                    this._availableForAutoClassification, PropertyIds.ClassificationAvailableForAutoClassification);
            return this._availableForAutoClassification;
        }
        set
        {
            this._availableForAutoClassification = value;
        }
    }
    private TrimProperty<bool> _availableForAutoClassification;
    #endregion

    #region CanAttachRecords
    /// <summary>
    /// Classification CanAttachRecords
    /// </summary>
    [DataMember(Name = "ClassificationCanAttachRecords")]
    [ApiMember(Name = "ClassificationCanAttachRecords", DataType = "boolean", IsRequired = false)]
    public TrimProperty<bool> CanAttachRecords
    {
        get
        {
            // A boolean setting read and written on its own. It has no ApiMember Verb, unlike
            // AvailableForAutoClassification just above, which is documented under GET.
            this._canAttachRecords =
                setPropertyValue<TrimProperty<bool>>(
                    this._canAttachRecords, PropertyIds.ClassificationCanAttachRecords);
            return this._canAttachRecords;
        }
        set
        {
            this._canAttachRecords = value;
        }
    }
    private TrimProperty<bool> _canAttachRecords;
    #endregion

    #region ChildLastNumber
    /// <summary>
    /// Classification ChildLastNumber
    /// </summary>
    [DataMember(Name = "ClassificationChildLastNumber")]
    [ApiMember(Name = "ClassificationChildLastNumber", DataType = "string", IsRequired = false)]
    public TrimStringProperty ChildLastNumber
    {
        get
        {
            // ChildLastNumber is a string property, not a numeric type, so it is carried as text.
            // Nothing here increments it or checks it against ChildPattern.
            this._childLastNumber =
                setPropertyValue<TrimStringProperty>(
                    this._childLastNumber, PropertyIds.ClassificationChildLastNumber);
            return this._childLastNumber;
        }
        set
        {
            this._childLastNumber = value;
        }
    }
    private TrimStringProperty _childLastNumber;
    #endregion

    #region ChildPattern
    /// <summary>
    /// Classification ChildPattern
    /// </summary>
    [DataMember(Name = "ClassificationChildPattern")]
    [ApiMember(Name = "ClassificationChildPattern", DataType = "string", IsRequired = false)]
    public TrimStringProperty ChildPattern
    {
        get
        {
            // The pattern and the last number for child classifications travel as two independent
            // strings. A request may set either one without the other.
            this._childPattern =
                setPropertyValue<TrimStringProperty>(
                    this._childPattern, PropertyIds.ClassificationChildPattern);
            return this._childPattern;
        }
        set
        {
            this._childPattern = value;
        }
    }
    private TrimStringProperty _childPattern;
    #endregion

    #region ClassOfRecord
    /// <summary>
    /// Classification ClassOfRecord
    /// </summary>
    [DataMember(Name = "ClassificationClassOfRecord")]
    [ApiAllowableValues("ClassificationClassOfRecord", typeof(RecordClass))]
    [ApiMember(Name = "ClassificationClassOfRecord", DataType = "string", IsRequired = false)]
    public TrimProperty<RecordClass> ClassOfRecord
    {
        get
        {
            // ApiAllowableValues with typeof(RecordClass) makes the ServiceStack metadata list the
            // RecordClass enum member names as the accepted strings. That is why ApiMember
            // documents an enum-typed member with DataType "string".
            this._classOfRecord =
                setPropertyValue<TrimProperty<RecordClass>>(
                    this._classOfRecord, PropertyIds.ClassificationClassOfRecord);
            return this._classOfRecord;
        }
        set
        {
            this._classOfRecord = value;
        }
    }
    private TrimProperty<RecordClass> _classOfRecord;
    #endregion

    #region ContainerCreation
    /// <summary>
    /// Classification ContainerCreation
    /// </summary>
    [DataMember(Name = "ClassificationContainerCreation")]
    [ApiMember(Name = "ClassificationContainerCreation", DataType = "boolean", IsRequired = false)]
    public TrimProperty<bool> ContainerCreation
    {
        get
        {
            // ContainerCreation opens the group of Container* settings. Each is held in its own
            // field and read through setPropertyValue separately, with no cross-field checks in
            // this class.
            this._containerCreation =
                setPropertyValue<TrimProperty<bool>>(
                    this._containerCreation, PropertyIds.ClassificationContainerCreation);
            return this._containerCreation;
        }
        set
        {
            this._containerCreation = value;
        }
    }
    private TrimProperty<bool> _containerCreation;
    #endregion

    #region ContainerDateInterval
    /// <summary>
    /// Classification ContainerDateInterval
    /// </summary>
    [DataMember(Name = "ClassificationContainerDateInterval")]
    [ApiAllowableValues("ClassificationContainerDateInterval", typeof(DateIntervalSing))]
    [ApiMember(Name = "ClassificationContainerDateInterval", DataType = "string", IsRequired = false)]
    public TrimProperty<DateIntervalSing> ContainerDateInterval
    {
        get
        {
            // As with ClassOfRecord, the allowed strings in the metadata are the member names of
            // the DateIntervalSing enum.
            this._containerDateInterval =
                setPropertyValue<TrimProperty<DateIntervalSing>>(
                    this._containerDateInterval, PropertyIds.ClassificationContainerDateInterval);
            return this._containerDateInterval;
        }
        set
        {
            this._containerDateInterval = value;
        }
    }
    private TrimProperty<DateIntervalSing> _containerDateInterval;
    #endregion

    #region ContainerHasDateRange
    /// <summary>
    /// Classification ContainerHasDateRange
    /// </summary>
    [DataMember(Name = "ClassificationContainerHasDateRange")]
    [ApiMember(Name = "ClassificationContainerHasDateRange", DataType = "boolean", IsRequired = false)]
    public TrimProperty<bool> ContainerHasDateRange
    {
        get
        {
            // A boolean read and written independently of ContainerDateInterval. This class does
            // not require an interval when it is true.
            this._containerHasDateRange =
                setPropertyValue<TrimProperty<bool>>(
                    this._containerHasDateRange, PropertyIds.ClassificationContainerHasDateRange);
            return this._containerHasDateRange;
        }
        set
        {
            this._containerHasDateRange = value;
        }
    }
    private TrimProperty<bool> _containerHasDateRange;
    #endregion

    #region ContainerPerOwner
    /// <summary>
    /// Classification ContainerPerOwner
    /// </summary>
    [DataMember(Name = "ClassificationContainerPerOwner")]
    [ApiMember(Name = "ClassificationContainerPerOwner", DataType = "boolean", IsRequired = false)]
    public TrimProperty<bool> ContainerPerOwner
    {
        get
        {
            // ContainerPerOwner and ContainerPerUserField sit side by side as separate members.
            // The model does not stop a request from setting both.
            this._containerPerOwner =
                setPropertyValue<TrimProperty<bool>>(
                    this._containerPerOwner, PropertyIds.ClassificationContainerPerOwner);
            return this._containerPerOwner;
        }
        set
        {
            this._containerPerOwner = value;
        }
    }
    private TrimProperty<bool> _containerPerOwner;
    #endregion

    #region ContainerPerUserField
    /// <summary>
    /// UserField by which the container is created.
    /// </summary>
    [DataMember(Name = "ClassificationContainerPerUserField")]
    [ApiMember(Name = "ClassificationContainerPerUserField", DataType = "object", IsRequired = false)]
    public FieldDefinitionRef ContainerPerUserField
    {
        get
        {
            // A FieldDefinitionRef rather than a string. The key is
            // PropertyIds.ClassificationContainerPerUserField, and the JSON key carries the same
            // prefixed name.
            this._containerPerUserField =
                setPropertyValue<FieldDefinitionRef>(
                    this._containerPerUserField, PropertyIds.ClassificationContainerPerUserField);
            return this._containerPerUserField;
        }
        set
        {
            this._containerPerUserField = value;
        }
    }
    private FieldDefinitionRef _containerPerUserField;
    #endregion
    #region ContainerSizeThreshold
    /// <summary>
    /// Classification ContainerSizeThreshold
    /// </summary>
    [DataMember(Name = "ClassificationContainerSizeThreshold")]
    [ApiMember(Name = "ClassificationContainerSizeThreshold", DataType = "integer", IsRequired = false)]
    public TrimProperty<int> ContainerSizeThreshold
    {
        get
        {
            // Typed TrimProperty<int> and documented as integer. The underlying int allows values
            // from -2147483648 to 2147483647, and this class applies no narrower range, so zero or
            // negative values pass through unchanged.
            this._containerSizeThreshold =
                setPropertyValue<TrimProperty<int>>(
                    this._containerSizeThreshold, PropertyIds.ClassificationContainerSizeThreshold);
            return this._containerSizeThreshold;
        }
        set
        {
            this._containerSizeThreshold = value;
        }
    }
    private TrimProperty<int> _containerSizeThreshold;
    #endregion

    #region ContainerTitleTemplate
    /// <summary>
    /// Classification ContainerTitleTemplate
    /// </summary>
    [DataMember(Name = "ClassificationContainerTitleTemplate")]
    [ApiMember(Name = "ClassificationContainerTitleTemplate", DataType = "string", IsRequired = false)]
    public TrimStringProperty ContainerTitleTemplate
    {
        get
        {
            this._containerTitleTemplate =
                setPropertyValue<TrimStringProperty>(
                    this._containerTitleTemplate, PropertyIds.ClassificationContainerTitleTemplate);
            return this._containerTitleTemplate;
        }
        set
        {
            this._containerTitleTemplate = value;
        }
    }
    private TrimStringProperty _containerTitleTemplate;
    #endregion

    #region ContainerType
    /// <summary>
    /// Classification ContainerType
    /// </summary>
    [DataMember(Name = "ClassificationContainerType")]
    [ApiMember(Name = "ClassificationContainerType", DataType = "object", IsRequired = false)]
    public RecordTypeRef ContainerType
    {
        get
        {
            // A RecordTypeRef, unlike OnlyRecordTypes further down, which is carried as a string.
            // The two are stored independently.
            this._containerType =
                setPropertyValue<RecordTypeRef>(
                    this._containerType, PropertyIds.ClassificationContainerType);
            return this._containerType;
        }
        set
        {
            this._containerType = value;
        }
    }
    private RecordTypeRef _containerType;
    #endregion

    #region DaysDue
    /// <summary>
    /// Classification DaysDue
    /// </summary>
    [DataMember(Name = "ClassificationDaysDue")]
    [ApiMember(Name = "ClassificationDaysDue", DataType = "integer", IsRequired = false)]
    public TrimProperty<int> DaysDue
    {
        get
        {
            // Another TrimProperty<int> with no range check here, so a DaysDue of 0 or -5 is
            // stored exactly as supplied.
            this._daysDue =
                setPropertyValue<TrimProperty<int>>(
                    this._daysDue, PropertyIds.ClassificationDaysDue);
            return this._daysDue;
        }
        set
        {
            this._daysDue = value;
        }
    }
    private TrimProperty<int> _daysDue;
    #endregion

    #region DefaultJurisdiction
    /// <summary>
    /// Classification DefaultJurisdiction
    /// </summary>
    [DataMember(Name = "ClassificationDefaultJurisdiction")]
    [ApiMember(Name = "ClassificationDefaultJurisdiction", DataType = "object", IsRequired = false)]
    public JurisdictionRef DefaultJurisdiction
    {
        get
        {
            this._defaultJurisdiction =
                setPropertyValue<JurisdictionRef>(
                    this._defaultJurisdiction, PropertyIds.ClassificationDefaultJurisdiction);
            return this._defaultJurisdiction;
        }
        set
        {
            this._defaultJurisdiction = value;
        }
    }
    private JurisdictionRef _defaultJurisdiction;
    #endregion

    #region HasChildClassifications
    /// <summary>
    /// Classification HasChildClassifications
    /// </summary>
    [DataMember(Name = "ClassificationHasChildClassifications")]
    [ApiMember(Name = "ClassificationHasChildClassifications", DataType = "boolean", Verb = "GET", IsRequired = false)]
    public TrimProperty<bool> HasChildClassifications
    {
        get
        {
            // Documented under GET in the ApiMember metadata only. A value a client sends is still
            // stored by the setter, because the class has no per-verb handling.
            this._hasChildClassifications =
                setPropertyValue<TrimProperty<bool>>(
                    this._hasChildClassifications, PropertyIds.ClassificationHasChildClassifications);
            return this._hasChildClassifications;
        }
        set
        {
            this._hasChildClassifications = value;
        }
    }
    private TrimProperty<bool> _hasChildClassifications;
    #endregion

    #region HomeLocation
    /// <summary>
    /// Classification HomeLocation
    /// </summary>
    [DataMember(Name = "ClassificationHomeLocation")]
    [ApiMember(Name = "ClassificationHomeLocation", DataType = "object", IsRequired = false)]
    public LocationRef HomeLocation
    {
        get
        {
            this._homeLocation =
                setPropertyValue<LocationRef>(
                    this._homeLocation, PropertyIds.ClassificationHomeLocation);
            return this._homeLocation;
        }
        set
        {
            this._homeLocation = value;
        }
    }
    private LocationRef _homeLocation;
    #endregion

    #region IdNumber
    /// <summary>
    /// Classification IdNumber
    /// </summary>
    [DataMember(Name = "ClassificationIdNumber")]
    [ApiMember(Name = "ClassificationIdNumber", DataType = "string", Verb = "GET", IsRequired = false)]
    public TrimStringProperty IdNumber
    {
        get
        {
            // IdNumber and IdNumberUncompressed are separate string members with separate keys.
            // This class does not derive one from the other, so setting IdNumber leaves
            // IdNumberUncompressed as it was.
            this._idNumber =
                setPropertyValue<TrimStringProperty>(
                    this._idNumber, PropertyIds.ClassificationIdNumber);
            return this._idNumber;
        }
        set
        {
            this._idNumber = value;
        }
    }
    private TrimStringProperty _idNumber;
    #endregion

    #region IdNumberUncompressed
    /// <summary>
    /// Classification IdNumberUncompressed
    /// </summary>
    [DataMember(Name = "ClassificationIdNumberUncompressed")]
    [ApiMember(Name = "ClassificationIdNumberUncompressed", DataType = "string", Verb = "GET", IsRequired = false)]
    public TrimStringProperty IdNumberUncompressed
    {
        get
        {
            this._idNumberUncompressed =
                setPropertyValue<TrimStringProperty>(
                    this._idNumberUncompressed, PropertyIds.ClassificationIdNumberUncompressed);
            return this._idNumberUncompressed;
        }
        set
        {
            this._idNumberUncompressed = value;
        }
    }
    private TrimStringProperty _idNumberUncompressed;
    #endregion

    #region IdolCategory
    /// <summary>
    /// Classification IdolCategory
    /// </summary>
    [DataMember(Name = "ClassificationIdolCategory")]
    [ApiMember(Name = "ClassificationIdolCategory", DataType = "integer", IsRequired = false)]
    public TrimProperty<Int64> IdolCategory
    {
        get
        {
            // TrimProperty<Int64> documented as integer. The 64-bit type holds values beyond the
            // int range used by ContainerSizeThreshold, DaysDue and MinimumConfidenceLevel.
            this._idolCategory =
                setPropertyValue<TrimProperty<Int64>>(
                    this._idolCategory, PropertyIds.ClassificationIdolCategory);
            return this._idolCategory;
        }
        set
        {
            this._idolCategory = value;
        }
    }
    private TrimProperty<Int64> _idolCategory;
    #endregion

    #region IsApproved
    /// <summary>
    /// Classification IsApproved
    /// </summary>
    [DataMember(Name = "ClassificationIsApproved")]
    [ApiMember(Name = "ClassificationIsApproved", DataType = "boolean", IsRequired = false)]
    public TrimProperty<bool> IsApproved
    {
        get
        {
            // A boolean flag stored independently of Approver. This class does not tie the two
            // together.
            this._isApproved =
                setPropertyValue<TrimProperty<bool>>(
                    this._isApproved, PropertyIds.ClassificationIsApproved);
            return this._isApproved;
        }
        set
        {
            this._isApproved = value;
        }
    }
    private TrimProperty<bool> _isApproved;
    #endregion

    #region LevelNumber
    /// <summary>
    /// Classification LevelNumber
    /// </summary>
    [DataMember(Name = "ClassificationLevelNumber")]
    [ApiMember(Name = "ClassificationLevelNumber", DataType = "string", IsRequired = false)]
    public TrimStringProperty LevelNumber
    {
        get
        {
            // LevelNumber and LevelNumberUncompressed mirror the IdNumber pair. They are two
            // independent strings, and neither is computed from the other in this class.
            this._levelNumber =
                setPropertyValue<TrimStringProperty>(
                    this._levelNumber, PropertyIds.ClassificationLevelNumber);
            return this._levelNumber;
        }
        set
        {
            this._levelNumber = value;
        }
    }
    private TrimStringProperty _levelNumber;
    #endregion

    #region LevelNumberUncompressed
    /// <summary>
    /// Classification LevelNumberUncompressed
    /// </summary>
    [DataMember(Name = "ClassificationLevelNumberUncompressed")]
    [ApiMember(Name = "ClassificationLevelNumberUncompressed", DataType = "string", IsRequired = false)]
    public TrimStringProperty LevelNumberUncompressed
    {
        get
        {
            this._levelNumberUncompressed =
                setPropertyValue<TrimStringProperty>(
                    this._levelNumberUncompressed, PropertyIds.ClassificationLevelNumberUncompressed);
            return this._levelNumberUncompressed;
        }
        set
        {
            this._levelNumberUncompressed = value;
        }
    }
    private TrimStringProperty _levelNumberUncompressed;
    #endregion

    #region MinimumConfidenceLevel
    /// <summary>
    /// Classification MinimumConfidenceLevel
    /// </summary>
    [DataMember(Name = "ClassificationMinimumConfidenceLevel")]
    [ApiMember(Name = "ClassificationMinimumConfidenceLevel", DataType = "integer", IsRequired = false)]
    public TrimProperty<int> MinimumConfidenceLevel
    {
        get
        {
            // Another int-backed member with no range check here. Any value from the int range
            // reaches setPropertyValue unchanged.
            this._minimumConfidenceLevel =
                setPropertyValue<TrimProperty<int>>(
                    this._minimumConfidenceLevel, PropertyIds.ClassificationMinimumConfidenceLevel);
            return this._minimumConfidenceLevel;
        }
        set
        {
            this._minimumConfidenceLevel = value;
        }
    }
    private TrimProperty<int> _minimumConfidenceLevel;
    #endregion

    #region Name
    /// <summary>
    /// Classification Name
    /// </summary>
    [DataMember(Name = "ClassificationName")]
    [ApiMember(Name = "ClassificationName", DataType = "string", IsRequired = true)]
    public TrimStringProperty Name
    {
        get
        {
            // Name is the only member whose ApiMember sets IsRequired = true. That flag is
            // metadata only, so the property still starts null and is read through
            // setPropertyValue like the rest.
            this._name =
                setPropertyValue<TrimStringProperty>(
                    this._name, PropertyIds.ClassificationName);
            return this._name;
        }
        set
        {
            this._name = value;
        }
    }
    private TrimStringProperty _name;
    #endregion

    #region NotesUpdateType
    /// <summary>
    /// Indicates whether an update to the notes should replace or append to the existing notes
    /// </summary>
    [DataMember(Name = "NotesUpdateType")]
    [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
    [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
    public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }
    #endregion

    #region Notes
    /// <summary>
    /// Classification Notes
    /// </summary>
    [DataMember(Name = "ClassificationNotes")]
    [ApiMember(Name = "ClassificationNotes", DataType = "string", IsRequired = false)]
    public TrimStringProperty Notes
    {
        get
        {
            // NotesUpdateType, just above, is an auto-property that skips setPropertyValue
            // entirely. Notes is read through it with PropertyIds.ClassificationNotes. The summary
            // of NotesUpdateType says it decides whether this text replaces or is appended to the
            // existing notes.
            this._notes =
                setPropertyValue<TrimStringProperty>(
                    this._notes, PropertyIds.ClassificationNotes);
            return this._notes;
        }
        set
        {
            this._notes = value;
        }
    }
    private TrimStringProperty _notes;
    #endregion

    #region NumberingIsManual
    /// <summary>
    /// Classification NumberingIsManual
    /// </summary>
    [DataMember(Name = "ClassificationNumberingIsManual")]
    [ApiMember(Name = "ClassificationNumberingIsManual", DataType = "boolean", Verb = "GET", IsRequired = false)]
    public TrimProperty<bool> NumberingIsManual
    {
        get
        {
            // Documented under GET like HasChildClassifications, yet it has a public setter stored
            // the same way as every other member.
            this._numberingIsManual =
                setPropertyValue<TrimProperty<bool>>(
                    this._numberingIsManual, PropertyIds.ClassificationNumberingIsManual);
            return this._numberingIsManual;
        }
        set
        {
            this._numberingIsManual = value;
        }
    }
    private TrimProperty<bool> _numberingIsManual;
    #endregion

    #region OnlyRecordTypes
    /// <summary>
    /// Classification OnlyRecordTypes
    /// </summary>
    [DataMember(Name = "ClassificationOnlyRecordTypes")]
    [ApiMember(Name = "ClassificationOnlyRecordTypes", DataType = "string", Verb = "GET", IsRequired = false)]
    public TrimStringProperty OnlyRecordTypes
    {
        get
        {
            // A single string property, whereas ChildOnlyRecordTypes above is a typed list. The
            // two use different keys and are not kept in step by this class.
            this._onlyRecordTypes =
                setPropertyValue<TrimStringProperty>(
                    this._onlyRecordTypes, PropertyIds.ClassificationOnlyRecordTypes);
            return this._onlyRecordTypes;
        }
        set
        {
            this._onlyRecordTypes = value;
        }
    }
    private TrimStringProperty _onlyRecordTypes;
    #endregion

    #region OwnerLocation
    /// <summary>
    /// Classification OwnerLocation
    /// </summary>
    [DataMember(Name = "ClassificationOwnerLocation")]
    [ApiMember(Name = "ClassificationOwnerLocation", DataType = "object", IsRequired = false)]
    public LocationRef OwnerLocation
    {
        get
        {
            // OwnerLocation is the third LocationRef member, next to Approver and HomeLocation.
            // Its key is PropertyIds.ClassificationOwnerLocation.
            this._ownerLocation =
                setPropertyValue<LocationRef>(
                    this._ownerLocation, PropertyIds.ClassificationOwnerLocation);
            return this._ownerLocation;
        }
        set
        {
            this._ownerLocation = value;
        }
    }
    private LocationRef _ownerLocation;
    #endregion

    #region ParentClassification
    /// <summary>
    /// Classification ParentClassification
    /// </summary>
    [DataMember(Name = "ClassificationParentClassification")]
    [ApiMember(Name = "ClassificationParentClassification", DataType = "object", Verb = "GET", IsRequired = false)]
    public ClassificationRef ParentClassification
    {
        get
        {
            // The parent is only stored and returned here. The request-level action that describes
            // repositioning a classification in the hierarchy is the MoveClassification property
            // near the top.
            this._parentClassification =
                setPropertyValue<ClassificationRef>(
                    this._parentClassification, PropertyIds.ClassificationParentClassification);
            return this._parentClassification;
        }
        set
        {
            this._parentClassification = value;
        }
    }
    private ClassificationRef _parentClassification;
    #endregion

    #region PendingAutoClassification
    /// <summary>
    /// Classification PendingAutoClassification
    /// </summary>
    [DataMember(Name = "ClassificationPendingAutoClassification")]
    [ApiMember(Name = "ClassificationPendingAutoClassification", DataType = "boolean", IsRequired = false)]
    public TrimProperty<bool> PendingAutoClassification
    {
        get
        {
            // Part of the auto-classification trio. Its value is held apart from
            // AvailableForAutoClassification and PreventAutoClassification.
            this._pendingAutoClassification =
                setPropertyValue<TrimProperty<bool>>(
                    this._pendingAutoClassification, PropertyIds.ClassificationPendingAutoClassification);
            return this._pendingAutoClassification;
        }
        set
        {
            this._pendingAutoClassification = value;
        }
    }
    private TrimProperty<bool> _pendingAutoClassification;
    #endregion

    #region PolicyCentreGUID
    /// <summary>
    /// Classification PolicyCentreGUID
    /// </summary>
    [DataMember(Name = "ClassificationPolicyCentreGUID")]
    [ApiMember(Name = "ClassificationPolicyCentreGUID", DataType = "string", IsRequired = false)]
    public TrimStringProperty PolicyCentreGUID
    {
        get
        {
            // Held as a string property, not a System.Guid, so no format check happens in this
            // class.
            this._policyCentreGUID =
                setPropertyValue<TrimStringProperty>(
                    this._policyCentreGUID, PropertyIds.ClassificationPolicyCentreGUID);
            return this._policyCentreGUID;
        }
        set
        {
            this._policyCentreGUID = value;
        }
    }
    private TrimStringProperty _policyCentreGUID;
    #endregion

    #region PreventAutoClassification
    /// <summary>
    /// Classification PreventAutoClassification
    /// </summary>
    [DataMember(Name = "ClassificationPreventAutoClassification")]
    [ApiMember(Name = "ClassificationPreventAutoClassification", DataType = "boolean", IsRequired = false)]
    public TrimProperty<bool> PreventAutoClassification
    {
        get
        {
            // The third auto-classification flag. Setting it does not clear
            // AvailableForAutoClassification in this model.
            this._preventAutoClassification =
                setPropertyValue<TrimProperty<bool>>(
                    this._preventAutoClassification, PropertyIds.ClassificationPreventAutoClassification);
            return this._preventAutoClassification;
        }
        set
        {
            this._preventAutoClassification = value;
        }
    }
    private TrimProperty<bool> _preventAutoClassification;
    #endregion

    #region RecordLastNumber
    /// <summary>
    /// Classification RecordLastNumber
    /// </summary>
    [DataMember(Name = "ClassificationRecordLastNumber")]
    [ApiMember(Name = "ClassificationRecordLastNumber", DataType = "string", IsRequired = false)]
    public TrimStringProperty RecordLastNumber
    {
        get
        {
            // The record-level counterpart of ChildLastNumber, again carried as text. It is not
            // advanced by anything in this class.
            this._recordLastNumber =
                setPropertyValue<TrimStringProperty>(
                    this._recordLastNumber, PropertyIds.ClassificationRecordLastNumber);
            return this._recordLastNumber;
        }
        set
        {
            this._recordLastNumber = value;
        }
    }
    private TrimStringProperty _recordLastNumber;
    #endregion

    #region RecordPattern
    /// <summary>
    /// Classification RecordPattern
    /// </summary>
    [DataMember(Name = "ClassificationRecordPattern")]
    [ApiMember(Name = "ClassificationRecordPattern", DataType = "string", IsRequired = false)]
    public TrimStringProperty RecordPattern
    {
        get
        {
            // A string pattern kept apart from RecordLastNumber. A request may send either one
            // alone.
            this._recordPattern =
                setPropertyValue<TrimStringProperty>(
                    this._recordPattern, PropertyIds.ClassificationRecordPattern);
            return this._recordPattern;
        }
        set
        {
            this._recordPattern = value;
        }
    }
    private TrimStringProperty _recordPattern;
    #endregion

    #region RetentionSchedule
    /// <summary>
    /// Classification RetentionSchedule
    /// </summary>
    [DataMember(Name = "ClassificationRetentionSchedule")]
    [ApiMember(Name = "ClassificationRetentionSchedule", DataType = "object", IsRequired = false)]
    public ScheduleRef RetentionSchedule
    {
        get
        {
            // A ScheduleRef stored and returned with the same reassignment on read as the other
            // references.
            this._retentionSchedule =
                setPropertyValue<ScheduleRef>(
                    this._retentionSchedule, PropertyIds.ClassificationRetentionSchedule);
            return this._retentionSchedule;
        }
        set
        {
            this._retentionSchedule = value;
        }
    }
    private ScheduleRef _retentionSchedule;
    #endregion

    #region SetDueDateFromActions
    /// <summary>
    /// Classification SetDueDateFromActions
    /// </summary>
    [DataMember(Name = "ClassificationSetDueDateFromActions")]
    [ApiMember(Name = "ClassificationSetDueDateFromActions", DataType = "boolean", IsRequired = false)]
    public TrimProperty<bool> SetDueDateFromActions
    {
        get
        {
            // Stored independently of DaysDue. This class does not choose between the fixed day
            // count and the action-based due date.
            this._setDueDateFromActions =
                setPropertyValue<TrimProperty<bool>>(
                    this._setDueDateFromActions, PropertyIds.ClassificationSetDueDateFromActions);
            return this._setDueDateFromActions;
        }
        set
        {
            this._setDueDateFromActions = value;
        }
    }
    private TrimProperty<bool> _setDueDateFromActions;
    #endregion

    #region StartupTemplate
    /// <summary>
    /// Classification StartupTemplate
    /// </summary>
    [DataMember(Name = "ClassificationStartupTemplate")]
    [ApiMember(Name = "ClassificationStartupTemplate", DataType = "object", IsRequired = false)]
    public WorkflowTemplateRef StartupTemplate
    {
        get
        {
            // A WorkflowTemplateRef read through PropertyIds.ClassificationStartupTemplate. It
            // stays null until assigned or filled by setPropertyValue.
            this._startupTemplate =
                setPropertyValue<WorkflowTemplateRef>(
                    this._startupTemplate, PropertyIds.ClassificationStartupTemplate);
            return this._startupTemplate;
        }
        set
        {
            this._startupTemplate = value;
        }
    }
    private WorkflowTemplateRef _startupTemplate;
    #endregion

    #region Title
    /// <summary>
    /// Classification Title
    /// </summary>
    [DataMember(Name = "ClassificationTitle")]
    [ApiMember(Name = "ClassificationTitle", DataType = "string", Verb = "GET", IsRequired = false)]
    public TrimStringProperty Title
    {
        get
        {
            // Title is documented for GET only and is distinct from Name. Both are strings with
            // separate keys, and only Name is marked required.
            this._title =
                setPropertyValue<TrimStringProperty>(
                    this._title, PropertyIds.ClassificationTitle);
            return this._title;
        }
        set
        {
            this._title = value;
        }
    }
    private TrimStringProperty _title;
    #endregion

    #region (i) constructor
    /// <summary>
    /// The constructor does nothing, so every backing field and auto-property starts at its default
    /// value, null for reference types and for the bool? NewLowerLevel. Values change only when a
    /// setter or a getter runs.
    /// </summary>
    public Classification()
    {
    }
    #endregion

    #region getTrimType
    /// <summary>
    /// Base object type for this object
    /// </summary>
    protected override BaseObjectTypes getTrimType()
    {
        // Overrides the TrimMainObject hook. A call to getTrimType on this instance returns
        // BaseObjectTypes.Classification no matter which properties are set.
        return BaseObjectTypes.Classification;
    }
    #endregion

}
}

#pragma warning restore 1591
