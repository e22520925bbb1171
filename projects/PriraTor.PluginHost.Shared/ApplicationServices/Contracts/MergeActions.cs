namespace PriraTor.PluginHost.Shared.ApplicationServices.Contracts;

/// <summary>Where a plugin asks the application to put the source document's pages.</summary>
public enum MergeActions
{
    BeforeTarget,
    AfterTarget
}
