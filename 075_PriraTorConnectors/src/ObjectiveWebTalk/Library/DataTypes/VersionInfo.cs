namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  /// <summary>
  /// One version of an object; FileSize is an int, so sizes over 2 GB do not fit.
  /// </summary>
  public class VersionInfo
  {
    public string Id { get; set; }
    public string Number { get; set; }
    public string Label { get; set; }
    public string Status { get; set; }
    public string FileType { get; set; }
    public int FileSize { get; set; }
  }
}
