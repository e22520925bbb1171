namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;

/// <summary>
/// Every member is optional; which ones are set decides the route in RalrotroUploadHandler.Execute.
/// </summary>
internal class RalrotroUploadOptions
{
    public string? DocumentTypeName { get; set; }
    public string? DocumentNameFreeText { get; set; }
    public string? ScannerBatchName { get; set; }
    public ElrilioFileSearchOptions? FileNumber { get; set; }
    public string? TransactionReference { get; set; }
    public string? WorkgroupName { get; set; }
}
