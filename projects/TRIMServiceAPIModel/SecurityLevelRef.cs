/*
 * Models a security level reference as a data contract on TrimMainObjectRef. Each getter routes
 * its backing field through the inherited setPropertyValue and stores the result, while each
 * setter stores the value directly. Serialized names carry a SecurityLevel prefix, and getTrimType
 * reports BaseObjectTypes.SecurityLevel.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
  using System.Runtime.Serialization;
  using ServiceStack;

  [DataContract]
  public class SecurityLevelRef: TrimMainObjectRef
  {
    /// <summary>
    /// Each backing field is overwritten on every getter call, not only by the setter.
    /// </summary>
    private TrimDateTime _activeFrom;
    [DataMember(Name = "SecurityLevelActiveFrom")]
    public TrimDateTime ActiveFrom
    {
      // The Active members pass a bare name such as "ActiveFrom" to setPropertyValue, while the
      // serialized name is "SecurityLevelActiveFrom". The two differ only by that prefix.
      get { 
          _activeFrom = this.setPropertyValue(_activeFrom, "ActiveFrom");
          return _activeFrom; 
      }
      set { _activeFrom = value; }
    }

    private TrimDateTime _activeTo;
    [DataMember(Name = "SecurityLevelActiveTo")]
    public TrimDateTime ActiveTo
    {
      get { 
          _activeTo = this.setPropertyValue(_activeTo, "ActiveTo");
          return _activeTo; 
      }
      set { _activeTo = value; }
    }

    private TrimStringProperty _activeDescription;
    [DataMember(Name = "SecurityLevelActiveDescription")]
    public TrimStringProperty ActiveDescription
    {
      get { 
          _activeDescription = this.setPropertyValue(_activeDescription, "ActiveDescription");
          return _activeDescription; 
      }
      set { _activeDescription = value; }
    }

    private TrimProperty<bool> _isActive;
    [DataMember(Name = "SecurityLevelIsActive")]
    public TrimProperty<bool> IsActive
    {
      get { 
          _isActive = this.setPropertyValue(_isActive, "IsActive");
          return _isActive; 
      }
      set { _isActive = value; }
    }

    private TrimStringProperty _abbreviation;
    /// <summary>
    /// Abbreviation, LevelNumber and Name are all marked IsRequired = true in the API description;
    /// Notes is the only optional member with an ApiMember attribute.
    /// </summary>
    [DataMember(Name = "SecurityLevelAbbreviation")]
    [ApiMember(Name = "SecurityLevelAbbreviation", DataType = "string",
        IsRequired = true)]
    public TrimStringProperty Abbreviation
    {
      get { 
          // Read with a PropertyIds identifier, unlike the four Active members above.
          _abbreviation = this.setPropertyValue(_abbreviation, PropertyIds.SecurityLevelAbbreviation);
          return _abbreviation; 
      }
      set { _abbreviation = value; }
    }

    private TrimProperty<int> _levelNumber;
    /// <summary>
    /// A TrimProperty&lt;int&gt; that the API description lists as "integer".
    /// </summary>
    [DataMember(Name = "SecurityLevelLevelNumber")]
    [ApiMember(Name = "SecurityLevelLevelNumber", DataType = "integer",
        IsRequired = true)]
    public TrimProperty<int> LevelNumber
    {
      get { 
          _levelNumber = this.setPropertyValue(_levelNumber, PropertyIds.SecurityLevelLevelNumber);
          return _levelNumber; 
      }
      set { _levelNumber = value; }
    }

    private TrimStringProperty _name;
    [DataMember(Name = "SecurityLevelName")]
    [ApiMember(Name = "SecurityLevelName", DataType = "string",
        IsRequired = true)]
    public TrimStringProperty Name
    {
      get { 
          _name = this.setPropertyValue(_name, PropertyIds.SecurityLevelName);
          return _name; 
      }
      set { _name = value; }
    }

    private TrimStringProperty _notes;
    [DataMember(Name = "SecurityLevelNotes")]
    [ApiMember(Name = "SecurityLevelNotes", DataType = "string",
        IsRequired = false)]
    public TrimStringProperty Notes
    {
      get { 
          _notes = this.setPropertyValue(_notes, PropertyIds.SecurityLevelNotes);
          return _notes; 
      }
      set { _notes = value; }
    }

    /// <summary>
    /// Reports BaseObjectTypes.SecurityLevel through the base class's overridable type hook.
    /// </summary>
    protected override BaseObjectTypes getTrimType()
    {
      return BaseObjectTypes.SecurityLevel;
    }
  }
}
