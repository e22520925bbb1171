namespace PriraTor.Connectors.Sdk.UI.WaitingWindow.ViewModels
{
    /// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
    internal static class NamespaceDoc
    {
    }
}
