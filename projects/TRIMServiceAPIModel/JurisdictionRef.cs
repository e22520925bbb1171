/*
 * Exposes a jurisdiction as a service model that can be serialized, with nine backing fields. Each
 * field is read through the inherited setPropertyValue, stored back before being returned, and
 * written directly by its setter. The four active-state properties pass plain string keys and
 * carry only DataMember. The other five pass PropertyIds keys and also carry ApiMember metadata,
 * none of which names a Verb. getTrimType tags the object as BaseObjectTypes.Jurisdiction.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
  /// <summary>
  /// JurisdictionRef ServiceModel"
  /// </summary> 
  [DataContract]
  public class JurisdictionRef : TrimMainObjectRef
  {
    #region Private Variables
    private TrimDateTime _activeFrom;
    private TrimDateTime _activeTo;
    private TrimStringProperty _activeDescription;
    private TrimProperty<bool> _isActive;
    private TrimStringProperty _comments;
    private TrimStringProperty _description;
    private TrimProperty<JurisdictionTypes> _jurisdictionType; 
    /// <summary>
    /// Members is a single string property, not a collection, so any list of members arrives as one
    /// value from setPropertyValue.
    /// </summary>
    private TrimStringProperty _members;
    private TrimStringProperty _name;
    #endregion

    #region Base Override Methods
    protected override BaseObjectTypes getTrimType()
    {
      // Overrides the base hook so this reference reports BaseObjectTypes.Jurisdiction.
      return BaseObjectTypes.Jurisdiction;
    }
    #endregion
    #region Object Properties

    [DataMember(Name = "JurisdictionActiveFrom")]
    public TrimDateTime ActiveFrom
    {
      get
      {
        // The key "ActiveFrom" is the same string HoldRef uses, while the serialized names differ
        // by their Jurisdiction prefix.
        _activeFrom = setPropertyValue(_activeFrom, "ActiveFrom");
        return _activeFrom;
      }
      set { _activeFrom = value; }
    }

    [DataMember(Name = "JurisdictionActiveTo")]
    public TrimDateTime ActiveTo
    {
      get
      {
        _activeTo = setPropertyValue(_activeTo, "ActiveTo");
        return _activeTo;
      }
      set { _activeTo = value; }
    }

    [DataMember(Name = "JurisdictionActiveDescription")]
    public TrimStringProperty ActiveDescription
    {
      get
      {
        _activeDescription = setPropertyValue(_activeDescription, "ActiveDescription");
        return _activeDescription;
      }
      set { _activeDescription = value; }
    }

    [DataMember(Name = "JurisdictionIsActive")]
    public TrimProperty<bool> IsActive
    {
      get
      {
        // IsActive is fetched on its own key; nothing here computes it from ActiveFrom or
        // ActiveTo.
        _isActive = setPropertyValue(_isActive, "IsActive");
        return _isActive;
      }
      set { _isActive = value; }
    }

    /// <summary>
    /// Jurisdiction.Comments"
    /// </summary>
    [DataMember(Name = "JurisdictionComments")]
    [ApiMember(DataType = "string", IsRequired = false, Name = "JurisdictionComments")]
    public TrimStringProperty Comments
    {
      get
      {
        // From here on the getters pass PropertyIds values and the properties carry ApiMember
        // metadata.
        _comments = setPropertyValue(_comments, PropertyIds.JurisdictionComments);
        return _comments;
      }
      set { _comments = value; }
    }
    /// <summary>
    /// Jurisdiction.Description"
    /// </summary>
    [DataMember(Name = "JurisdictionDescription")]
    [ApiMember(DataType = "string", IsRequired = true, Name = "JurisdictionDescription")]
    public TrimStringProperty Description
    {
      // Description and Name are both marked IsRequired in the metadata; that is documentation
      // only, since the setters accept any value.
      get
      {
        _description = setPropertyValue(_description, PropertyIds.JurisdictionDescription);
        return _description;
      }
      set { _description = value; }
    }
    /// <summary>
    /// Jurisdiction.JurisdictionType"
    /// </summary>
    [DataMember(Name = "JurisdictionJurisdictionType")]
    [ApiMember(DataType = "string", IsRequired = false, Name = "JurisdictionJurisdictionType")]
    [ApiAllowableValues("JurisdictionJurisdictionType", typeof(JurisdictionTypes))]
    public TrimProperty<JurisdictionTypes> JurisdictionType
    {
      get
      {
        // The allowed values listed for JurisdictionType come from the JurisdictionTypes enum and
        // are documented as strings.
        _jurisdictionType = setPropertyValue(_jurisdictionType, PropertyIds.JurisdictionJurisdictionType);
        return _jurisdictionType;
      }
      set { _jurisdictionType = value; }
    }
    /// <summary>
    /// Jurisdiction.Members"
    /// </summary>
    [DataMember(Name = "JurisdictionMembers")]
    [ApiMember(DataType = "string", IsRequired = false, Name = "JurisdictionMembers")]
    public TrimStringProperty Members
    {
      get
      {
        _members = setPropertyValue(_members, PropertyIds.JurisdictionMembers);
        return _members;
      }
      set { _members = value; }
    }
    /// <summary>
    /// Jurisdiction.Name"
    /// </summary>
    [DataMember(Name = "JurisdictionName")]
    [ApiMember(DataType = "string", IsRequired = true, Name = "JurisdictionName")]
    public TrimStringProperty Name
    {
      get
      {
        _name = setPropertyValue(_name, PropertyIds.JurisdictionName);
        return _name;
      }
      set { _name = value; }
    }

    #endregion

  }
}
