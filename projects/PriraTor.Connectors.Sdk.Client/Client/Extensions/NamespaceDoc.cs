namespace PriraTor.Connectors.Sdk.Client.Extensions;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
