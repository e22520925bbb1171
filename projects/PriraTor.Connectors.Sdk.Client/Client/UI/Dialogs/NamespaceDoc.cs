namespace PriraTor.Connectors.Sdk.Client.UI.Dialogs;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
