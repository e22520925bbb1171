using PriraTor.Integrations.Licensing;
using PriraTor.Licensing.Models;

namespace PriraTor.IntegrationServices;

/// <summary>
/// No licence of the product is installed here, so there is none to give: the runtime's checks
/// refuse every catalogue connector and plugin.
/// </summary>
internal sealed class ApplicationLicenseProvider : IApplicationLicenseProvider
{
    public PriraTorLicense License => null;
}
