/*
 * Inputs for RalrotroFileDistribution.Execute; each property must be set at creation and cannot
 * change afterwards.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;

internal record RalrotroFileDistributionOptions
{
    public required DocumentType DocumentType { get; init; }
    public required string DocumentNameFreeText { get; init; }
    public required string TransactionReference { get; init; }
}
