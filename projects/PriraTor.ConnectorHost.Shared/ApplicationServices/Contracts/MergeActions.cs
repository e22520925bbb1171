namespace PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;

/// <summary>How a connector asks the application to merge two documents.</summary>
public enum MergeActions
{
    MergeFiles,
    ReplaceTargetWithSource
}
