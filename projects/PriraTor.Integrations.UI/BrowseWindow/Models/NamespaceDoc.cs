namespace PriraTor.Integrations.UI.BrowseWindow.Models
{
    /// <summary>Keeps the namespace, which the browse window contracts and connectors import, in the assembly.</summary>
    internal static class NamespaceDoc
    {
    }
}
