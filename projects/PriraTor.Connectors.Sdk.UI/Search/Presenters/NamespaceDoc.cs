namespace PriraTor.Connectors.Sdk.UI.Search.Presenters
{
    /// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
    internal static class NamespaceDoc
    {
    }
}
