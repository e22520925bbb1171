namespace PriraTor.Configuration.Models;

/// <summary>
/// Where an upload condition takes its input value from.
/// </summary>
public class UploadInputValue
{
    public UploadFieldSources ValueSource { get; set; }
    public string StaticValue { get; set; } = string.Empty;
    public int CsvColumnIndex { get; set; }
    public string XmlMapping { get; set; } = string.Empty;
}
