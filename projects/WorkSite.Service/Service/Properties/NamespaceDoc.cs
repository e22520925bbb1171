namespace PriraTor.Connectors.WorkSite.Service.Properties
{
    /// <summary>
    /// Keeps the namespace, which two service actions import, in the assembly.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
