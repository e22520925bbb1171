/*
 * Exposes a PriraTorLicense, or null when there is none.
 */
using PriraTor.Licensing.Models;

namespace PriraTor.Integrations.Licensing;

public interface IApplicationLicenseProvider
{
    PriraTorLicense? License { get; }
}
