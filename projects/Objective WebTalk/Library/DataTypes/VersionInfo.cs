/*
 * Holds one version's id, number, label, status, file type and file size as settable properties,
 * with no logic of its own.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes
{
  /// <summary>
  /// One version of an object.
  /// </summary>
  public class VersionInfo
  {
    public string Id { get; set; }
    public string Number { get; set; }
    public string Label { get; set; }
    public string Status { get; set; }
    public string FileType { get; set; }
    public long FileSize { get; set; }
  }
}
