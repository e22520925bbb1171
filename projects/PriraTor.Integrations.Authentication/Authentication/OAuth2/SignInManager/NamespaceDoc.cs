namespace PriraTor.Integrations.Authentication.OAuth2.SignInManager;

/// <summary>Keeps the namespace, which the server imports, in the assembly.</summary>
internal static class NamespaceDoc
{
}
