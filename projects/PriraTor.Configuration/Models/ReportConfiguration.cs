/*
 * Describes one report: its type, format, output target and folder, the job or route it covers by
 * name and uid, and optional detail columns. Meta starts as a new PrimaryMetaSettings with build
 * 0, so NeedsUpgrade is true until that changes. DeepClone hands the whole object to ObjectCloner.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A report.
/// </summary>
public class ReportConfiguration : IPrimaryConfigurationObject<ReportConfiguration>
{
    public List<string> DetailColumns { get; set; } = new();
    public string DocumentName { get; set; } = string.Empty;
    public ReportFileFormats FileFormat { get; set; }
    public bool IncludeDetails { get; set; }
    public string JobOrRouteName { get; set; } = string.Empty;
    public string JobOrRouteUid { get; set; } = string.Empty;
    public PrimaryMetaSettings Meta { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public string OperatorName { get; set; } = string.Empty;
    public PathSetting OutputFolder { get; set; } = PathSetting.Empty;
    public ReportOutputTargets OutputTarget { get; set; }
    public ReportTypes ReportType { get; set; }
    public string WorkstationName { get; set; } = string.Empty;
    public string isForJob { get; set; } = string.Empty;

    public ReportConfiguration DeepClone() => ObjectCloner.DeepClone(this);
}
