/*
 * Carries the user's free-text name and the transaction reference into the name formatter.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;

internal record DocumentNameFormatArguments
{
    public required string FreeText { get; init; }
    public required string TransactionReference { get; init; }
}
