/*
 * Exposes an HTML layout as a service model that can be serialized. Each of its four properties
 * passes its field and a PropertyIds key to the inherited setPropertyValue, stores the result back
 * before returning it, and is written directly by its setter. getTrimType tags the object as
 * BaseObjectTypes.HtmlLayout.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
  /// <summary>
  /// HtmlLayoutRef ServiceModel"
  /// </summary> 
  [DataContract]
  public class HtmlLayoutRef : TrimMainObjectRef
  {
    #region Private Variables
    private TrimStringProperty _extension;
    private TrimProperty<BaseObjectTypes> _forType; 
    private TrimStringProperty _name; 
    private TrimStringProperty _template;
    #endregion

    #region Base Override Methods
    protected override BaseObjectTypes getTrimType()
    {
      // Overrides the base hook so this reference reports BaseObjectTypes.HtmlLayout.
      return BaseObjectTypes.HtmlLayout;
    }
    #endregion
    #region Object Properties
    /// <summary>
    /// HtmlLayout.Extension"
    /// </summary>
    [DataMember(Name = "HtmlLayoutExtension")]
    [ApiMember(DataType = "string", IsRequired = false, Name = "HtmlLayoutExtension")]
    public TrimStringProperty Extension
    {
      get
      {
        _extension = setPropertyValue(_extension, PropertyIds.HtmlLayoutExtension);
        return _extension;
      }
      set { _extension = value; }
    }
    /// <summary>
    /// HtmlLayout.ForType"
    /// </summary>
    [DataMember(Name = "HtmlLayoutForType")]
    [ApiMember(DataType = "string", IsRequired = true, Name = "HtmlLayoutForType")]
    [ApiAllowableValues("HtmlLayoutForType", typeof(BaseObjectTypes))]
    public TrimProperty<BaseObjectTypes> ForType
    {
      // ForType is marked required in the metadata and lists BaseObjectTypes as its allowed
      // values, documented as strings; the setter itself checks neither.
      get
      {
        _forType = setPropertyValue(_forType, PropertyIds.HtmlLayoutForType);
        return _forType;
      }
      set { _forType = value; }
    }
    /// <summary>
    /// HtmlLayout.Name"
    /// </summary>
    [DataMember(Name = "HtmlLayoutName")]
    [ApiMember(DataType = "string", IsRequired = true, Name = "HtmlLayoutName")]
    public TrimStringProperty Name
    {
      get
      {
        // Name is the other property marked required, while Extension and Template are optional;
        // none of the four names a Verb.
        _name = setPropertyValue(_name, PropertyIds.HtmlLayoutName);
        return _name;
      }
      set { _name = value; }
    }
    /// <summary>
    /// HtmlLayout.Template"
    /// </summary>
    [DataMember(Name = "HtmlLayoutTemplate")]
    [ApiMember(DataType = "string", IsRequired = false, Name = "HtmlLayoutTemplate")]
    public TrimStringProperty Template
    {
      get
      {
        _template = setPropertyValue(_template, PropertyIds.HtmlLayoutTemplate);
        return _template;
      }
      set { _template = value; }
    }

    #endregion

  }
}
