namespace PriraTor.Primitives;

/// <summary>Keeps the namespace, which the integrations import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
