namespace PriraTor.Configuration.Models;

/// <summary>
/// Where an upload finds each document's file.
/// </summary>
public class UploadDocumentPathMapping
{
    public int CsvColumnIndex { get; set; }
    public PathSetting StaticValue { get; set; } = PathSetting.Empty;
    public UploadFieldSources ValueSource { get; set; }
    public string XmlMapping { get; set; } = string.Empty;
}
