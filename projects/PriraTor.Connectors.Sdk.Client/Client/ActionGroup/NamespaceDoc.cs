namespace PriraTor.Connectors.Sdk.Client.ActionGroup;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
