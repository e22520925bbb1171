namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>Imports documents for routing; the providers implement the same import as IJobImportDocuments.</summary>
public interface IRoutingImportDocuments : IActionProvider
{
}
