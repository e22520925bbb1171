namespace PriraTor.Connectors.Sdk;

/// <summary>How IDocumentCombiner.MergeDocuments joins the source file with the target file.</summary>
public enum MergeActions
{
    MergeFiles = 0,
    None = MergeFiles,
    ReplaceTargetWithSource = 1,
    BeforeTarget = 2,
    AfterTarget = 3
}
