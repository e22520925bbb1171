namespace PriraTor.Connectors.Sdk.Client.Service;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
