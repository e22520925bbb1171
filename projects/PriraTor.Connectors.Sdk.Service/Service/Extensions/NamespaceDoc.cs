namespace PriraTor.Connectors.Sdk.Service.Extensions;

/// <summary>Keeps the namespace, which connectors import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
