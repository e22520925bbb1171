namespace PriraTor.Connectors.Sdk.Core;

/// <summary>Where IDocumentToolsBase.MergeDocuments puts the new pages; the values equal those of PriraTor.Connectors.Sdk.MergeActions.</summary>
public enum MergeActions
{
    Beginning = Sdk.MergeActions.BeforeTarget,
    End = Sdk.MergeActions.AfterTarget
}
