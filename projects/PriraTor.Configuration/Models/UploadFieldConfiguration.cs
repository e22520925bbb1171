/*
 * One upload field as a settings node. Its Fields list makes it recursive, so fields can nest to
 * any depth. DeepClone copies the entire subtree through ObjectCloner, so the copy shares no list
 * or child field with the original.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A field sent with an uploaded document.
/// </summary>
public class UploadFieldConfiguration
{
    public int CsvColumnIndex { get; set; }
    public bool CustomField { get; set; }
    public int FieldId { get; set; }
    public string FieldName { get; set; } = string.Empty;
    public string FieldType { get; set; } = string.Empty;
    public List<string> FieldTypes { get; set; } = new();
    public List<UploadFieldConfiguration> Fields { get; set; } = new();
    public bool Mandatory { get; set; }
    public int MaxLength { get; set; }
    public UploadFieldObjectTypes ObjectType { get; set; }
    public int ParentId { get; set; }
    public string StaticValue { get; set; } = string.Empty;
    public bool SupportsStaticValueBrowse { get; set; }
    public string TemplateName { get; set; } = string.Empty;
    /// <summary>
    /// Starts at None, the zero value of UploadFieldSources, until a source is set.
    /// </summary>
    public UploadFieldSources ValueSource { get; set; }
    public string XmlMapping { get; set; } = string.Empty;

    public UploadFieldConfiguration DeepClone() => ObjectCloner.DeepClone(this);
}
