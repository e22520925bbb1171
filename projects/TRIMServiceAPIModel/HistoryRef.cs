/*
 * Exposes one history (audit) entry as a service model that can be serialized: each of its 23
 * fields backs one public property, and because the class is a DataContract only the
 * DataMember-marked properties are serialized, each under a name prefixed with History. Every
 * getter passes its field and a PropertyIds key to the inherited setPropertyValue, then stores the
 * result back in the field before returning it. The field is therefore refreshed on every read,
 * not fetched once. Setters write the field directly, and that value becomes the first argument to
 * setPropertyValue on the next read. The getTrimType override tags these objects as
 * BaseObjectTypes.History.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
  /// <summary>
  /// History ServiceModel
  /// </summary>
  [DataContract]
  public class HistoryRef : TrimMainObjectRef
  {
    #region Private Variables
    /// <summary>
    /// Each field below caches one property and holds its type's default until the getter assigns
    /// it from setPropertyValue or a caller assigns it through the setter; no field is read
    /// anywhere except through its own property.
    /// </summary>
    private TrimStringProperty _clientIPAddress;
    private TrimStringProperty _connectionIPAddress;
    /// <summary>
    /// DoneOn, DoneOnGMT and DoneOnLocal are fetched under three separate PropertyIds keys; nothing
    /// in this class converts one time into another, so each can be set or read on its own.
    /// </summary>
    private TrimDateTime _doneOn;
    private TrimDateTime _doneOnGMT;
    private TrimDateTime _doneOnLocal;
    private TrimStringProperty _doneOnMachine;
    private TrimStringProperty _eventDescription;
    /// <summary>
    /// The long-valued fields hold numeric identifiers as returned by setPropertyValue; this class
    /// never checks their range or that they match the paired object-type fields.
    /// </summary>
    private TrimProperty<long> _eventObject;
    private TrimProperty<Events> _eventType;
    /// <summary>
    /// ForObjectType and ForObjectUri are read independently, as are RelatedObjectType and
    /// RelatedObjectUri, so the code does not enforce that a type and its uri belong together.
    /// </summary>
    private TrimProperty<BaseObjectTypes> _forObjectType;
    private TrimProperty<long> _forObjectUri;
    private TrimProperty<bool> _isSearch;
    private TrimProperty<bool> _isSecurityViolation;
    private TrimStringProperty _login;
    private TrimStringProperty _rawEventDescription;
    private TrimStringProperty _recordTitle;
    private TrimStringProperty _relatedObject;
    private TrimProperty<BaseObjectTypes> _relatedObjectType;
    private TrimProperty<long> _relatedObjectUri;
    private TrimStringProperty _searchTitle;
    private TrimStringProperty _textSummary;
    private TrimStringProperty _updateComments;
    private TrimStringProperty _xmlSummary;
    #endregion

    #region Base Override Methods
    /// <summary>
    /// Overrides the base hook so these objects identify as BaseObjectTypes.History; changing the
    /// returned value changes the object type this reference reports.
    /// </summary>
    protected override BaseObjectTypes getTrimType()
    {
      return BaseObjectTypes.History;
    }
    #endregion

    #region Object Properties

    /// <summary>
    /// History.ClientIPAddress"
    /// </summary>
    [DataMember(Name = "HistoryClientIPAddress")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryClientIPAddress")]
    public TrimStringProperty ClientIPAddress
    {
      // Every read calls setPropertyValue again with the current field as input. For example, two
      // reads of ClientIPAddress make two calls, and the second call receives whatever the first
      // returned.
      get
      {
        _clientIPAddress = setPropertyValue(_clientIPAddress, PropertyIds.HistoryClientIPAddress);
        return _clientIPAddress;
      }
      // Assigns the field with no check, so a null or any other value is stored as given and
      // handed to setPropertyValue on the next get.
      set { _clientIPAddress = value; }
    }

    /// <summary>
    /// History.ConnectionIPAddress"
    /// </summary>
    [DataMember(Name = "HistoryConnectionIPAddress")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryConnectionIPAddress")]
    public TrimStringProperty ConnectionIPAddress
    {
      get
      {
        _connectionIPAddress = setPropertyValue(_connectionIPAddress, PropertyIds.HistoryConnectionIPAddress);
        return _connectionIPAddress;
      }
      set { _connectionIPAddress = value; }
    }

    /// <summary>
    /// History.DoneOn"
    /// </summary>
    [DataMember(Name = "HistoryDoneOn")]
    [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name = "HistoryDoneOn")]
    public TrimDateTime DoneOn
    {
      get
      {
        // The DataMember name HistoryDoneOn is the serialized key and the PropertyIds value is the
        // lookup key; they are separate, so renaming one does not rename the other.
        _doneOn = setPropertyValue(_doneOn, PropertyIds.HistoryDoneOn);
        return _doneOn;
      }
      set { _doneOn = value; }
    }

    /// <summary>
    /// History.DoneOnGMT"
    /// </summary>
    [DataMember(Name = "HistoryDoneOnGMT")]
    [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name = "HistoryDoneOnGMT")]
    public TrimDateTime DoneOnGMT
    {
      get
      {
        _doneOnGMT = setPropertyValue(_doneOnGMT, PropertyIds.HistoryDoneOnGMT);
        return _doneOnGMT;
      }
      set { _doneOnGMT = value; }
    }

    /// <summary>
    /// History.DoneOnLocal"
    /// </summary>
    [DataMember(Name = "HistoryDoneOnLocal")]
    [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name = "HistoryDoneOnLocal")]
    public TrimDateTime DoneOnLocal
    {
      get
      {
        _doneOnLocal = setPropertyValue(_doneOnLocal, PropertyIds.HistoryDoneOnLocal);
        return _doneOnLocal;
      }
      set { _doneOnLocal = value; }
    }

    /// <summary>
    /// History.DoneOnMachine"
    /// </summary>
    [DataMember(Name = "HistoryDoneOnMachine")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryDoneOnMachine")]
    public TrimStringProperty DoneOnMachine
    {
      get
      {
        _doneOnMachine = setPropertyValue(_doneOnMachine, PropertyIds.HistoryDoneOnMachine);
        return _doneOnMachine;
      }
      set { _doneOnMachine = value; }
    }

    /// <summary>
    /// History.EventDescription"
    /// </summary>
    [DataMember(Name = "HistoryEventDescription")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryEventDescription")]
    public TrimStringProperty EventDescription
    {
      get
      {
        _eventDescription = setPropertyValue(_eventDescription, PropertyIds.HistoryEventDescription);
        return _eventDescription;
      }
      set { _eventDescription = value; }
    }

    /// <summary>
    /// History.EventObject"
    /// </summary>
    [DataMember(Name = "HistoryEventObject")]
    [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name = "HistoryEventObject")]
    public TrimProperty<long> EventObject
    {
      get
      {
        _eventObject = setPropertyValue(_eventObject, PropertyIds.HistoryEventObject);
        return _eventObject;
      }
      set { _eventObject = value; }
    }

    /// <summary>
    /// History.EventType"
    /// </summary>
    [DataMember(Name = "HistoryEventType")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryEventType")]
    [ApiAllowableValues("HistoryEventType", typeof(Events))]
    public TrimProperty<Events> EventType
    {
      get
      {
        // ApiAllowableValues lists the Events members in the API metadata, and DataType string
        // there means the enum is described to clients as text rather than as a number.
        _eventType = setPropertyValue(_eventType, PropertyIds.HistoryEventType);
        return _eventType;
      }
      set { _eventType = value; }
    }

    /// <summary>
    /// History.ForObjectType"
    /// </summary>
    [DataMember(Name = "HistoryForObjectType")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryForObjectType")]
    [ApiAllowableValues("HistoryForObjectType", typeof(BaseObjectTypes))]
    public TrimProperty<BaseObjectTypes> ForObjectType
    {
      get
      {
        // Like EventType, the object-type enum is documented as a string whose allowed values come
        // from BaseObjectTypes.
        _forObjectType = setPropertyValue(_forObjectType, PropertyIds.HistoryForObjectType);
        return _forObjectType;
      }
      set { _forObjectType = value; }
    }

    /// <summary>
    /// History.ForObjectUri"
    /// </summary>
    [DataMember(Name = "HistoryForObjectUri")]
    [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name = "HistoryForObjectUri")]
    public TrimProperty<long> ForObjectUri
    {
      get
      {
        _forObjectUri = setPropertyValue(_forObjectUri, PropertyIds.HistoryForObjectUri);
        return _forObjectUri;
      }
      set { _forObjectUri = value; }
    }

    /// <summary>
    /// History.IsSearch"
    /// </summary>
    [DataMember(Name = "HistoryIsSearch")]
    [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name = "HistoryIsSearch")]
    public TrimProperty<bool> IsSearch
    {
      get
      {
        // IsSearch and IsSecurityViolation are wrapped booleans, so reading them yields the
        // wrapper that setPropertyValue returns, not a bare bool.
        _isSearch = setPropertyValue(_isSearch, PropertyIds.HistoryIsSearch);
        return _isSearch;
      }
      set { _isSearch = value; }
    }

    /// <summary>
    /// History.IsSecurityViolation"
    /// </summary>
    [DataMember(Name = "HistoryIsSecurityViolation")]
    [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name = "HistoryIsSecurityViolation")]
    public TrimProperty<bool> IsSecurityViolation
    {
      get
      {
        _isSecurityViolation = setPropertyValue(_isSecurityViolation, PropertyIds.HistoryIsSecurityViolation);
        return _isSecurityViolation;
      }
      set { _isSecurityViolation = value; }
    }

    /// <summary>
    /// History.Login"
    /// </summary>
    [DataMember(Name = "HistoryLogin")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryLogin")]
    public TrimStringProperty Login
    {
      get
      {
        _login = setPropertyValue(_login, PropertyIds.HistoryLogin);
        return _login;
      }
      set { _login = value; }
    }

    /// <summary>
    /// History.RawEventDescription"
    /// </summary>
    [DataMember(Name = "HistoryRawEventDescription")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryRawEventDescription")]
    public TrimStringProperty RawEventDescription
    {
      get
      {
        // RawEventDescription uses its own PropertyIds key, apart from EventDescription, so the
        // two descriptions are fetched and cached in separate fields.
        _rawEventDescription = setPropertyValue(_rawEventDescription, PropertyIds.HistoryRawEventDescription);
        return _rawEventDescription;
      }
      set { _rawEventDescription = value; }
    }

    /// <summary>
    /// History.RecordTitle"
    /// </summary>
    [DataMember(Name = "HistoryRecordTitle")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryRecordTitle")]
    public TrimStringProperty RecordTitle
    {
      get
      {
        _recordTitle = setPropertyValue(_recordTitle, PropertyIds.HistoryRecordTitle);
        return _recordTitle;
      }
      set { _recordTitle = value; }
    }

    /// <summary>
    /// History.RelatedObject"
    /// </summary>
    [DataMember(Name = "HistoryRelatedObject")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryRelatedObject")]
    public TrimStringProperty RelatedObject
    {
      get
      {
        _relatedObject = setPropertyValue(_relatedObject, PropertyIds.HistoryRelatedObject);
        return _relatedObject;
      }
      set { _relatedObject = value; }
    }

    /// <summary>
    /// History.RelatedObjectType"
    /// </summary>
    [DataMember(Name = "HistoryRelatedObjectType")]
    [ApiMember(DataType = "string", IsRequired = false, Name = "HistoryRelatedObjectType")]
    [ApiAllowableValues("HistoryRelatedObjectType", typeof(BaseObjectTypes))]
    public TrimProperty<BaseObjectTypes> RelatedObjectType
    {
      get
      {
        // Unlike the other History properties, the ApiMember on RelatedObjectType names no Verb,
        // so its metadata entry carries no GET restriction.
        _relatedObjectType = setPropertyValue(_relatedObjectType, PropertyIds.HistoryRelatedObjectType);
        return _relatedObjectType;
      }
      set { _relatedObjectType = value; }
    }

    /// <summary>
    /// History.RelatedObjectUri"
    /// </summary>
    [DataMember(Name = "HistoryRelatedObjectUri")]
    [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name = "HistoryRelatedObjectUri")]
    public TrimProperty<long> RelatedObjectUri
    {
      get
      {
        // Reading RelatedObjectUri refreshes only this field; RelatedObjectType and RelatedObject
        // keep whatever they last held until they are read themselves.
        _relatedObjectUri = setPropertyValue(_relatedObjectUri, PropertyIds.HistoryRelatedObjectUri);
        return _relatedObjectUri;
      }
      set { _relatedObjectUri = value; }
    }

    /// <summary>
    /// History.SearchTitle"
    /// </summary>
    [DataMember(Name = "HistorySearchTitle")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistorySearchTitle")]
    public TrimStringProperty SearchTitle
    {
      get
      {
        _searchTitle = setPropertyValue(_searchTitle, PropertyIds.HistorySearchTitle);
        return _searchTitle;
      }
      set { _searchTitle = value; }
    }

    /// <summary>
    /// History.TextSummary"
    /// </summary>
    [DataMember(Name = "HistoryTextSummary")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryTextSummary")]
    public TrimStringProperty TextSummary
    {
      get
      {
        _textSummary = setPropertyValue(_textSummary, PropertyIds.HistoryTextSummary);
        return _textSummary;
      }
      set { _textSummary = value; }
    }

    /// <summary>
    /// History.UpdateComments"
    /// </summary>
    [DataMember(Name = "HistoryUpdateComments")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryUpdateComments")]
    public TrimStringProperty UpdateComments
    {
      get
      {
        _updateComments = setPropertyValue(_updateComments, PropertyIds.HistoryUpdateComments);
        return _updateComments;
      }
      set { _updateComments = value; }
    }

    /// <summary>
    /// History.XmlSummary"
    /// </summary>
    [DataMember(Name = "HistoryXmlSummary")]
    [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name = "HistoryXmlSummary")]
    public TrimStringProperty XmlSummary
    {
      get
      {
        // The last property follows the same read-through pattern; a new property added here needs
        // a field, a PropertyIds key and a DataMember name, or it will not be serialized.
        _xmlSummary = setPropertyValue(_xmlSummary, PropertyIds.HistoryXmlSummary);
        return _xmlSummary;
      }
      set { _xmlSummary = value; }
    }

    #endregion

  }
}
