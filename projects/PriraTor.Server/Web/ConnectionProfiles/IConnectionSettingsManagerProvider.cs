/*
 * Returns the connection settings manager to use for a given connection profile.
 */
using PriraTor.Configuration.Models;

namespace PriraTor.Server.Web.ConnectionProfiles
{
    public interface IConnectionSettingsManagerProvider
    {
        IConnectionSettingsManager For(ConnectionProfileConfiguration connection_profile);
    }
}
