namespace PriraTor.Connectors.Sdk.UI.Forms.Presenters
{
    /// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
    internal static class NamespaceDoc
    {
    }
}
