using PriraTor.Configuration.Models;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Server.Web.ConnectionProfiles
{
    /// <summary>
    /// Reads, checks and saves the settings of a connection profile, and builds its OAuth2 options.
    /// </summary>
    public interface IConnectionSettingsManager
    {
        string GetTargetDisplayName(string target_id);

        /// <summary>
        /// When input_settings is given, those values are applied to the settings that are returned.
        /// </summary>
        IList<ConnectionSetting> GetConnectionSettings(ConnectionProfileConfiguration profile, IList<ConnectionSetting>? input_settings = null);

        OAuth2AuthenticationOptions GetAuthenticationOptions(ConnectionProfileConfiguration profile, IList<ConnectionSetting> settings);

        /// <summary>
        /// Returns a bool that reports whether saving worked.
        /// </summary>
        bool SaveConnectionSettings(ConnectionProfileConfiguration connection_profile, IList<ConnectionSetting> connection_settings);
    }
}
