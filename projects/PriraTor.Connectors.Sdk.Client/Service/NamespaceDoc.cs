namespace PriraTor.Connectors.Sdk.Service;

/// <summary>Keeps the namespace, which client connectors import beside the client one (098, 047), in the client SDK.</summary>
internal static class NamespaceDoc
{
}
