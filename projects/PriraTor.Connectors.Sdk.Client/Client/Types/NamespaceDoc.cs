namespace PriraTor.Connectors.Sdk.Client.Types;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
