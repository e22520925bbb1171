namespace PriraTor.Connectors.Sdk.Client.Forms;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
