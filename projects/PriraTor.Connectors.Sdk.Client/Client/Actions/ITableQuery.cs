namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>A table query action (the hosts know it by type only).</summary>
public interface ITableQuery : IActionProvider
{
}
