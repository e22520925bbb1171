/*
 * Describes a security guide reference as a data contract built on TrimMainObjectRef, with one
 * property per security guide field. Each property keeps a private backing field. Its getter
 * passes that field and an identifier to the inherited setPropertyValue, keeps the returned value
 * and returns it. Its setter stores the value as given. DataMember names give each property a
 * serialized name with a SecurityGuide prefix, ServiceStack ApiMember attributes describe most of
 * the properties for the API metadata, and getTrimType reports BaseObjectTypes.SecurityGuide.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
  using System.Runtime.Serialization;
  using ServiceStack;

  /// <summary>
  /// Under DataContract only members marked DataMember are serialized, so the private backing
  /// fields never appear directly. Serializers reach the values through the property getters and
  /// setters, which means serializing an instance runs setPropertyValue for each property it reads.
  /// </summary>
  [DataContract]
  public class SecurityGuideRef: TrimMainObjectRef
  {
    /// <summary>
    /// Backing field for ActiveFrom, overwritten both by the setter and on every call to the
    /// getter.
    /// </summary>
    private TrimDateTime _activeFrom;
    /// <summary>
    /// The four Active members carry no ApiMember attribute, so no API description, required flag
    /// or verb is declared for them.
    /// </summary>
    [DataMember(Name = "SecurityGuideActiveFrom")]
    public TrimDateTime ActiveFrom
    {
      // Each read replaces the field with the result of setPropertyValue before returning it, so
      // calling the getter can change what is stored. The identifier passed here is the plain
      // string "ActiveFrom", not the prefixed serialized name "SecurityGuideActiveFrom".
      get { 
          _activeFrom = this.setPropertyValue(_activeFrom, "ActiveFrom");
          return _activeFrom; 
      }
      // The setter bypasses setPropertyValue and stores the value unchanged; setPropertyValue only
      // runs again on the next read.
      set { _activeFrom = value; }
    }

    private TrimDateTime _activeTo;
    [DataMember(Name = "SecurityGuideActiveTo")]
    public TrimDateTime ActiveTo
    {
      get { 
          _activeTo = this.setPropertyValue(_activeTo, "ActiveTo");
          return _activeTo; 
      }
      set { _activeTo = value; }
    }

    private TrimStringProperty _activeDescription;
    [DataMember(Name = "SecurityGuideActiveDescription")]
    public TrimStringProperty ActiveDescription
    {
      get { 
          _activeDescription = this.setPropertyValue(_activeDescription, "ActiveDescription");
          return _activeDescription; 
      }
      set { _activeDescription = value; }
    }

    private TrimProperty<bool> _isActive;
    [DataMember(Name = "SecurityGuideIsActive")]
    public TrimProperty<bool> IsActive
    {
      get { 
          _isActive = this.setPropertyValue(_isActive, "IsActive");
          return _isActive; 
      }
      set { _isActive = value; }
    }

    private TrimStringProperty _declassify;
    /// <summary>
    /// Verb = "GET" scopes this member's API description to GET requests; none of the other
    /// SecurityGuide members declares a verb.
    /// </summary>
    [DataMember(Name = "SecurityGuideDeclassify")]
    [ApiMember(Name = "SecurityGuideDeclassify", DataType = "string",
        IsRequired = false, Verb="GET")]
    public TrimStringProperty Declassify
    {
      get { 
          // From here on the identifier comes from PropertyIds instead of a string literal, unlike
          // the four Active members above.
          _declassify = this.setPropertyValue(_declassify, PropertyIds.SecurityGuideDeclassify);
          return _declassify; 
      }
      set { _declassify = value; }
    }

    private TrimDateTime _declassifyDate;
    /// <summary>
    /// Documented with DataType "object", the only ApiMember here with that type, matching a
    /// TrimDateTime wrapper rather than a scalar value.
    /// </summary>
    [DataMember(Name = "SecurityGuideDeclassifyDate")]
    [ApiMember(Name = "SecurityGuideDeclassifyDate", DataType = "object",
        IsRequired = false)]
    public TrimDateTime DeclassifyDate
    {
      get { 
          _declassifyDate = this.setPropertyValue(_declassifyDate, PropertyIds.SecurityGuideDeclassifyDate);
          return _declassifyDate; 
      }
      set { _declassifyDate = value; }
    }

    private TrimStringProperty _declassifyEvent;
    [DataMember(Name = "SecurityGuideDeclassifyEvent")]
    [ApiMember(Name = "SecurityGuideDeclassifyEvent", DataType = "string",
        IsRequired = false)]
    public TrimStringProperty DeclassifyEvent
    {
      get { 
          _declassifyEvent = this.setPropertyValue(_declassifyEvent, PropertyIds.SecurityGuideDeclassifyEvent);
          return _declassifyEvent; 
      }
      set { _declassifyEvent = value; }
    }

    private TrimStringProperty _declassifyExemption;
    [DataMember(Name = "SecurityGuideDeclassifyExemption")]
    [ApiMember(Name = "SecurityGuideDeclassifyExemption", DataType = "string",
        IsRequired = false)]
    public TrimStringProperty DeclassifyExemption
    {
      get { 
          _declassifyExemption = this.setPropertyValue(_declassifyExemption, PropertyIds.SecurityGuideDeclassifyExemption);
          return _declassifyExemption; 
      }
      set { _declassifyExemption = value; }
    }

    private TrimProperty<int> _declassifyYears;
    /// <summary>
    /// A TrimProperty&lt;int&gt; that the API description lists as "integer".
    /// </summary>
    [DataMember(Name = "SecurityGuideDeclassifyYears")]
    [ApiMember(Name = "SecurityGuideDeclassifyYears", DataType = "integer",
        IsRequired = false)]
    public TrimProperty<int> DeclassifyYears
    {
      get { 
          _declassifyYears = this.setPropertyValue(_declassifyYears, PropertyIds.SecurityGuideDeclassifyYears);
          return _declassifyYears; 
      }
      set { _declassifyYears = value; }
    }

    private TrimStringProperty _description;
    /// <summary>
    /// Description and EntryReference are the only SecurityGuide members marked IsRequired = true
    /// in their API description; all the others are optional or undeclared.
    /// </summary>
    [DataMember(Name = "SecurityGuideDescription")]
    [ApiMember(Name = "SecurityGuideDescription", DataType = "string",
        IsRequired = true)]
    public TrimStringProperty Description
    {
      get { 
          _description = this.setPropertyValue(_description, PropertyIds.SecurityGuideDescription);
          return _description; 
      }
      set { _description = value; }
    }

    private TrimStringProperty _entryReference;
    [DataMember(Name = "SecurityGuideEntryReference")]
    [ApiMember(Name = "SecurityGuideEntryReference", DataType = "string",
        IsRequired = true)]
    public TrimStringProperty EntryReference
    {
      get { 
          _entryReference = this.setPropertyValue(_entryReference, PropertyIds.SecurityGuideEntryReference);
          return _entryReference; 
      }
      set { _entryReference = value; }
    }

    private TrimStringProperty _notes;
    [DataMember(Name = "SecurityGuideNotes")]
    [ApiMember(Name = "SecurityGuideNotes", DataType = "string",
        IsRequired = false)]
    public TrimStringProperty Notes
    {
      get { 
          _notes = this.setPropertyValue(_notes, PropertyIds.SecurityGuideNotes);
          return _notes; 
      }
      set { _notes = value; }
    }

    private TrimStringProperty _reason;
    [DataMember(Name = "SecurityGuideReason")]
    [ApiMember(Name = "SecurityGuideReason", DataType = "string",
        IsRequired = false)]
    public TrimStringProperty Reason
    {
      get { 
          _reason = this.setPropertyValue(_reason, PropertyIds.SecurityGuideReason);
          return _reason; 
      }
      set { _reason = value; }
    }

    private TrimStringProperty _securityString;
    [DataMember(Name = "SecurityGuideSecurityString")]
    [ApiMember(Name = "SecurityGuideSecurityString", DataType = "string",
        IsRequired = false)]
    public TrimStringProperty SecurityString
    {
      get { 
          _securityString = this.setPropertyValue(_securityString, PropertyIds.SecurityGuideSecurityString);
          return _securityString; 
      }
      set { _securityString = value; }
    }

    private TrimProperty<DeclassifyType> _typeOfDeclassification;
    /// <summary>
    /// ApiAllowableValues publishes the DeclassifyType enum's members as the permitted values of
    /// this member, which the API description lists as a string.
    /// </summary>
    [DataMember(Name = "SecurityGuideTypeOfDeclassification")]
    [ApiAllowableValues("SecurityGuideTypeOfDeclassification", typeof(DeclassifyType))]
    [ApiMember(Name = "SecurityGuideTypeOfDeclassification", DataType = "string",
        IsRequired = false)]
    public TrimProperty<DeclassifyType> TypeOfDeclassification
    {
      get { 
          _typeOfDeclassification = this.setPropertyValue(_typeOfDeclassification, PropertyIds.SecurityGuideTypeOfDeclassification);
          return _typeOfDeclassification; 
      }
      set { _typeOfDeclassification = value; }
    }

    /// <summary>
    /// Overrides the base class's type hook so that this reference reports
    /// BaseObjectTypes.SecurityGuide.
    /// </summary>
    protected override BaseObjectTypes getTrimType()
    {
      return BaseObjectTypes.SecurityGuide;
    }
  }
}
