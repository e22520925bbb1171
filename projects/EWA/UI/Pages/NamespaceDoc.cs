namespace PriraTor.Connectors.Ewa.UI.Pages
{
    /// <summary>BaseUploadProvider imports this namespace but uses no type of it; this keeps it in existence.</summary>
    internal static class NamespaceDoc
    {
    }
}
