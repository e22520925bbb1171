namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// A CustomN upload field: its value, or that the value comes from the folder.
/// </summary>
public class CustomPropertyValue
{
    public int PropertyNumber { get; set; }
    public bool InheritFromFolder { get; set; }
    public string Value { get; set; }
}
