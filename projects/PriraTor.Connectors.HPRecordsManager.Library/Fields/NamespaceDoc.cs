namespace PriraTor.Connectors.HPRecordsManager.Library.Fields
{
    /// <summary>Callers import this namespace but use no type of it; this keeps it in existence.</summary>
    internal static class NamespaceDoc
    {
    }
}
