namespace PriraTor.Configuration.Models;

/// <summary>
/// Where a route moves documents that are too large.
/// </summary>
public class LargeDocumentHandlingConfiguration
{
    public bool MoveBatchesWithHighPageCount { get; set; }
    public int MoveBatchesWithPageCountLargerThan { get; set; }
    public int MoveFilesLargerThanSizeInKB { get; set; }
    public bool MoveLargeFiles { get; set; }
    public MoveLargeFilesTarget MoveLargeFilesTarget { get; set; }
    public PathSetting MoveLargeFilesTo { get; set; } = PathSetting.Empty;
    public bool MoveLargeFilesUsingRule { get; set; }
}
