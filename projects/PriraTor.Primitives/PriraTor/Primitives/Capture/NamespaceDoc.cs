namespace PriraTor.Primitives.Capture;

/// <summary>Keeps the namespace, which the integrations import, in the assembly.</summary>
internal static class NamespaceDoc
{
}
