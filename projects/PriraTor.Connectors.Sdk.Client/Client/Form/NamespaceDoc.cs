namespace PriraTor.Connectors.Sdk.Client.Form;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
