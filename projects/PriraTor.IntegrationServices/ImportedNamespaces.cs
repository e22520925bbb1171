// Namespaces the first commit imports and takes nothing from: one empty type each, so the usings resolve.

namespace PriraTor.IntegrationServices.Utils
{
    internal static class ImportedNamespace
    {
    }
}

namespace PriraTor.Integrations.DocumentStorage
{
    internal static class ImportedNamespace
    {
    }
}

namespace PriraTor.Integrations.Connectors.Deployment
{
    internal static class ImportedNamespace
    {
    }
}
