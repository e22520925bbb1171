/*
 * Models a SharePoint item reference as a data contract on TrimMainObjectRef, exposing item and
 * list details such as URLs, the list GUID and type, the list item id, status and sync flags. Each
 * property keeps a private backing field. Its getter passes that field and a PropertyIds
 * identifier to the inherited setPropertyValue, keeps the returned value and returns it. Its
 * setter stores the value unchanged. Every property carries DataMember and ApiMember attributes
 * that give it a serialized name with a SharePointItem prefix, and getTrimType reports
 * BaseObjectTypes.SharePointItem.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
  using System.Runtime.Serialization;
  using ServiceStack;

  /// <summary>
  /// Only DataMember properties are serialized, and serializers read them through the getters, so
  /// serializing an instance runs setPropertyValue for each property it reads.
  /// </summary>
  [DataContract]
  public class SharePointItemRef: TrimMainObjectRef
  {
    private TrimProperty<bool> _isDocument;
    /// <summary>
    /// Of the thirteen members, only IsDocument, Relationship and Status declare no verb. The other
    /// ten scope their API description to GET with Verb = "GET".
    /// </summary>
    [DataMember(Name = "SharePointItemIsDocument")]
    [ApiMember(Name = "SharePointItemIsDocument", DataType = "boolean",
        IsRequired = false)]
    public TrimProperty<bool> IsDocument
    {
      // Every read replaces the field with what setPropertyValue returns for the current field
      // value and this identifier, so a read can change the stored value.
      get { 
          _isDocument = this.setPropertyValue(_isDocument, PropertyIds.SharePointItemIsDocument);
          return _isDocument; 
      }
      // The setter stores the value directly; setPropertyValue only runs on the next read.
      set { _isDocument = value; }
    }

    private TrimStringProperty _itemURL;
    [DataMember(Name = "SharePointItemItemURL")]
    [ApiMember(Name = "SharePointItemItemURL", DataType = "string",
        IsRequired = false, Verb="GET")]
    public TrimStringProperty ItemURL
    {
      get { 
          _itemURL = this.setPropertyValue(_itemURL, PropertyIds.SharePointItemItemURL);
          return _itemURL; 
      }
      set { _itemURL = value; }
    }

    /// <summary>
    /// ListGUID is held as a TrimStringProperty, so the list identifier is carried as text rather
    /// than as a Guid value.
    /// </summary>
    private TrimStringProperty _listGUID;
    [DataMember(Name = "SharePointItemListGUID")]
    [ApiMember(Name = "SharePointItemListGUID", DataType = "string",
        IsRequired = false, Verb="GET")]
    public TrimStringProperty ListGUID
    {
      get { 
          _listGUID = this.setPropertyValue(_listGUID, PropertyIds.SharePointItemListGUID);
          return _listGUID; 
      }
      set { _listGUID = value; }
    }

    private TrimProperty<long> _listItemId;
    /// <summary>
    /// Holds a 64-bit TrimProperty&lt;long&gt;, which the API description still lists simply as
    /// "integer".
    /// </summary>
    [DataMember(Name = "SharePointItemListItemId")]
    [ApiMember(Name = "SharePointItemListItemId", DataType = "integer",
        IsRequired = false, Verb="GET")]
    public TrimProperty<long> ListItemId
    {
      get { 
          _listItemId = this.setPropertyValue(_listItemId, PropertyIds.SharePointItemListItemId);
          return _listItemId; 
      }
      set { _listItemId = value; }
    }

    private TrimStringProperty _listType;
    [DataMember(Name = "SharePointItemListType")]
    [ApiMember(Name = "SharePointItemListType", DataType = "string",
        IsRequired = false, Verb="GET")]
    public TrimStringProperty ListType
    {
      get { 
          _listType = this.setPropertyValue(_listType, PropertyIds.SharePointItemListType);
          return _listType; 
      }
      set { _listType = value; }
    }

    private TrimStringProperty _listURL;
    [DataMember(Name = "SharePointItemListURL")]
    [ApiMember(Name = "SharePointItemListURL", DataType = "string",
        IsRequired = false, Verb="GET")]
    public TrimStringProperty ListURL
    {
      get { 
          _listURL = this.setPropertyValue(_listURL, PropertyIds.SharePointItemListURL);
          return _listURL; 
      }
      set { _listURL = value; }
    }

    private TrimStringProperty _modifiedTitle;
    [DataMember(Name = "SharePointItemModifiedTitle")]
    [ApiMember(Name = "SharePointItemModifiedTitle", DataType = "string",
        IsRequired = false, Verb="GET")]
    public TrimStringProperty ModifiedTitle
    {
      get { 
          _modifiedTitle = this.setPropertyValue(_modifiedTitle, PropertyIds.SharePointItemModifiedTitle);
          return _modifiedTitle; 
      }
      set { _modifiedTitle = value; }
    }

    private TrimProperty<SpListItemOriginator> _originator;
    /// <summary>
    /// ApiAllowableValues lists the SpListItemOriginator enum's members as the allowed values of
    /// this member, which is described as a string.
    /// </summary>
    [DataMember(Name = "SharePointItemOriginator")]
    [ApiAllowableValues("SharePointItemOriginator", typeof(SpListItemOriginator))]
    [ApiMember(Name = "SharePointItemOriginator", DataType = "string",
        IsRequired = false, Verb="GET")]
    public TrimProperty<SpListItemOriginator> Originator
    {
      get { 
          _originator = this.setPropertyValue(_originator, PropertyIds.SharePointItemOriginator);
          return _originator; 
      }
      set { _originator = value; }
    }

    private TrimStringProperty _relationship;
    [DataMember(Name = "SharePointItemRelationship")]
    [ApiMember(Name = "SharePointItemRelationship", DataType = "string",
        IsRequired = false)]
    public TrimStringProperty Relationship
    {
      get { 
          _relationship = this.setPropertyValue(_relationship, PropertyIds.SharePointItemRelationship);
          return _relationship; 
      }
      set { _relationship = value; }
    }

    private TrimProperty<SpManagedItemStatus> _status;
    /// <summary>
    /// Like Originator, Status is documented as a string restricted to its enum's members, here
    /// SpManagedItemStatus, but unlike Originator it declares no verb.
    /// </summary>
    [DataMember(Name = "SharePointItemStatus")]
    [ApiAllowableValues("SharePointItemStatus", typeof(SpManagedItemStatus))]
    [ApiMember(Name = "SharePointItemStatus", DataType = "string",
        IsRequired = false)]
    public TrimProperty<SpManagedItemStatus> Status
    {
      get { 
          _status = this.setPropertyValue(_status, PropertyIds.SharePointItemStatus);
          return _status; 
      }
      set { _status = value; }
    }

    private TrimProperty<bool> _synchPending;
    /// <summary>
    /// The flags SynchPending, Viewable and IsDocument are TrimProperty&lt;bool&gt; values that the
    /// API description lists as "boolean".
    /// </summary>
    [DataMember(Name = "SharePointItemSynchPending")]
    [ApiMember(Name = "SharePointItemSynchPending", DataType = "boolean",
        IsRequired = false, Verb="GET")]
    public TrimProperty<bool> SynchPending
    {
      get { 
          _synchPending = this.setPropertyValue(_synchPending, PropertyIds.SharePointItemSynchPending);
          return _synchPending; 
      }
      set { _synchPending = value; }
    }

    private TrimStringProperty _uniqueId;
    [DataMember(Name = "SharePointItemUniqueId")]
    [ApiMember(Name = "SharePointItemUniqueId", DataType = "string",
        IsRequired = false, Verb="GET")]
    public TrimStringProperty UniqueId
    {
      get { 
          _uniqueId = this.setPropertyValue(_uniqueId, PropertyIds.SharePointItemUniqueId);
          return _uniqueId; 
      }
      set { _uniqueId = value; }
    }

    private TrimProperty<bool> _viewable;
    [DataMember(Name = "SharePointItemViewable")]
    [ApiMember(Name = "SharePointItemViewable", DataType = "boolean",
        IsRequired = false, Verb="GET")]
    public TrimProperty<bool> Viewable
    {
      get { 
          _viewable = this.setPropertyValue(_viewable, PropertyIds.SharePointItemViewable);
          return _viewable; 
      }
      set { _viewable = value; }
    }

    /// <summary>
    /// Reports BaseObjectTypes.SharePointItem through the base class's overridable type hook; this
    /// is the only method the class overrides.
    /// </summary>
    protected override BaseObjectTypes getTrimType()
    {
      return BaseObjectTypes.SharePointItem;
    }
  }
}
