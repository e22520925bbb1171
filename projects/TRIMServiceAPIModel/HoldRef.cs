/*
 * Exposes a hold as a service model that can be serialized, with 14 backing fields, each read
 * through the inherited setPropertyValue and written directly by its setter. The properties pick
 * their lookup key in two ways: the first seven pass a plain string such as "ActiveFrom", the last
 * seven pass a PropertyIds value. Only the PropertyIds-keyed properties carry ServiceStack
 * ApiMember metadata. getTrimType tags the object as BaseObjectTypes.Hold.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
  /// <summary>
  /// HoldRef ServiceModel"
  /// </summary> 
  [DataContract]
  public class HoldRef : TrimMainObjectRef
  {
    #region Private Variables
    private TrimAccessControlList _accessControlList;
    /// <summary>
    /// A plain string array, not a Trim wrapper, so setPropertyValue is called here with an array
    /// type; its getter stores the returned array as is.
    /// </summary>
    private string[] _allowedAccessControls;
    private TrimStringProperty _accessControl; 
    private TrimDateTime _activeFrom;
    private TrimDateTime _activeTo;
    private TrimStringProperty _activeDescription;
    private TrimProperty<bool> _isActive;
    private TrimProperty<bool> _affectsDispositionOnly;
    private TrimProperty<bool> _canViewDetails;
    private TrimStringProperty _externalId;
    private TrimStringProperty _name;
    private TrimStringProperty _notes;
    private TrimStringProperty _searchCriteria;
    private TrimDateTime _searchLastRunOn;
    #endregion

    #region Base Override Methods
    /// <summary>
    /// Overrides the base hook so this reference reports itself as BaseObjectTypes.Hold.
    /// </summary>
    protected override BaseObjectTypes getTrimType()
    {
      return BaseObjectTypes.Hold;
    }
    #endregion
    #region Object Properties

    [DataMember(Name = "AccessControlList")]
    public TrimAccessControlList AccessControlList
    {
      get
      {
        // Both the serialized name and the lookup key are AccessControlList, without the Hold
        // prefix used by the other DataMember names in this class.
        _accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
        return _accessControlList;
      }
      set { _accessControlList = value; }
    }

    [DataMember(Name = "AllowedAccessControls")]
    public string[] AllowedAccessControls
    {
      get
      {
        _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
        return _allowedAccessControls;
      }
      set { _allowedAccessControls = value; }
    }

    /// <summary>
    /// The serialized name is HoldAccessControl but the getter looks up the plain string key
    /// AccessControl, so the two names must be changed separately.
    /// </summary>
    [DataMember(Name = "HoldAccessControl")]
    public TrimStringProperty AccessControl 
    { 
      get
      {
        _accessControl = setPropertyValue(_accessControl, "AccessControl");
        return _accessControl;
      }
      set { _accessControl = value; }
    }

    [DataMember(Name = "HoldActiveFrom")]
    public TrimDateTime ActiveFrom
    {
      get
      {
        // The string-keyed properties have no ApiMember attribute, so they are serialized but
        // carry no ServiceStack member metadata.
        _activeFrom = setPropertyValue(_activeFrom, "ActiveFrom");
        return _activeFrom;
      }
      set { _activeFrom = value; }
    }

    [DataMember(Name = "HoldActiveTo")]
    public TrimDateTime ActiveTo
    {
      get
      {
        _activeTo = setPropertyValue(_activeTo, "ActiveTo");
        return _activeTo;
      }
      set { _activeTo = value; }
    }

    [DataMember(Name = "HoldActiveDescription")]
    public TrimStringProperty ActiveDescription
    {
      get
      {
        _activeDescription = setPropertyValue(_activeDescription, "ActiveDescription");
        return _activeDescription;
      }
      set { _activeDescription = value; }
    }

    [DataMember(Name = "HoldIsActive")]
    public TrimProperty<bool> IsActive
    {
      get
      {
        // IsActive is fetched on its own under its own key; nothing here derives it from
        // ActiveFrom or ActiveTo, so the three values can disagree if set separately.
        _isActive = setPropertyValue(_isActive, "IsActive");
        return _isActive;
      }
      set { _isActive = value; }
    }
    /// <summary>
    /// Hold.AffectsDispositionOnly"
    /// </summary>
    [DataMember(Name = "HoldAffectsDispositionOnly")]
    [ApiMember(DataType = "boolean", IsRequired = false, Name = "HoldAffectsDispositionOnly")]
    public TrimProperty<bool> AffectsDispositionOnly
    {
      get
      {
        // From here on each getter passes a PropertyIds value instead of a string key.
        _affectsDispositionOnly = setPropertyValue(_affectsDispositionOnly, PropertyIds.HoldAffectsDispositionOnly);
        return _affectsDispositionOnly;
      }
      set { _affectsDispositionOnly = value; }
    }
    /// <summary>
    /// Hold.CanViewDetails"
    /// </summary>
    [DataMember(Name = "HoldCanViewDetails")]
    [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name = "HoldCanViewDetails")]
    public TrimProperty<bool> CanViewDetails
    {
      // CanViewDetails is the only ApiMember in this class that names the GET verb.
      get
      {
        _canViewDetails = setPropertyValue(_canViewDetails, PropertyIds.HoldCanViewDetails);
        return _canViewDetails;
      }
      set { _canViewDetails = value; }
    }
    /// <summary>
    /// Hold.ExternalId"
    /// </summary>
    [DataMember(Name = "HoldExternalId")]
    [ApiMember(DataType = "string", IsRequired = false, Name = "HoldExternalId")]
    public TrimStringProperty ExternalId
    {
      get
      {
        _externalId = setPropertyValue(_externalId, PropertyIds.HoldExternalId);
        return _externalId;
      }
      set { _externalId = value; }
    }
    /// <summary>
    /// Hold.Name"
    /// </summary>
    [DataMember(Name = "HoldName")]
    [ApiMember(DataType = "string", IsRequired = true, Name = "HoldName")]
    public TrimStringProperty Name
    {
      // Name is the one property here whose metadata marks IsRequired true; that flag is metadata
      // only, and the setter still accepts any value.
      get
      {
        _name = setPropertyValue(_name, PropertyIds.HoldName);
        return _name;
      }
      set { _name = value; }
    }
    /// <summary>
    /// Hold.Notes"
    /// </summary>
    [DataMember(Name = "HoldNotes")]
    [ApiMember(DataType = "string", IsRequired = false, Name = "HoldNotes")]
    public TrimStringProperty Notes
    {
      get
      {
        _notes = setPropertyValue(_notes, PropertyIds.HoldNotes);
        return _notes;
      }
      set { _notes = value; }
    }
    /// <summary>
    /// Hold.SearchCriteria"
    /// </summary>
    [DataMember(Name = "HoldSearchCriteria")]
    [ApiMember(DataType = "string", IsRequired = false, Name = "HoldSearchCriteria")]
    public TrimStringProperty SearchCriteria
    {
      get
      {
        _searchCriteria = setPropertyValue(_searchCriteria, PropertyIds.HoldSearchCriteria);
        return _searchCriteria;
      }
      set { _searchCriteria = value; }
    }
    /// <summary>
    /// Hold.SearchLastRunOn"
    /// </summary>
    [DataMember(Name = "HoldSearchLastRunOn")]
    [ApiMember(DataType = "object", IsRequired = false, Name = "HoldSearchLastRunOn")]
    public TrimDateTime SearchLastRunOn
    {
      get
      {
        // SearchLastRunOn is documented with DataType object, like the other TrimDateTime
        // properties, because its value is a wrapper rather than a bare date.
        _searchLastRunOn = setPropertyValue(_searchLastRunOn, PropertyIds.HoldSearchLastRunOn);
        return _searchLastRunOn;
      }
      set { _searchLastRunOn = value; }
    }

    #endregion

  }
}
