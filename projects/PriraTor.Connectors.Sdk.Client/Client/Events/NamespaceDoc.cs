namespace PriraTor.Connectors.Sdk.Client.Events;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
