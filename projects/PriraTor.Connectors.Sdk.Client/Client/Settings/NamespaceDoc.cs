namespace PriraTor.Connectors.Sdk.Client.Settings;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
