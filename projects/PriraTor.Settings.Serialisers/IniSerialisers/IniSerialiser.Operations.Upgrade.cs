/*
 * Applies version-gated upgrades to settings read from one INI section, using the build version
 * stored in the configuration metadata. Each step runs only when that stored version is below its
 * threshold, so an old file passes through every later step in ascending order. Steps either
 * rewrite fields on the configuration object or read and remove keys through the shared settings
 * store.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.IniSerialisers.Extensions;

using Microsoft.Extensions.Logging;

using Newtonsoft.Json;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        private DeserialiseResult UpgradeSettings(ApplicationConfiguration app_config, string section_name)
        {
            // No step below adds anything to this result, so it is returned as created.
            DeserialiseResult result = new();

            _logger.LogDebug($"Checking if any core setting upgrades need to be applied. Upgrading from {FormatBuildVersion(app_config.Meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

            /*
             * Deserialise Settings
             * 
             *   Define deserialisation behaviour when particular settings do not exist or when appearing in the settings file(s) to 
             *   facilitate smooth changes in versions.
             *   
             */

            if (app_config.Meta.BuildVersion < 4040)
                PerformPreConnectionProfilesUpgrades(app_config, section_name);

            // Less than v1.4.0.104
            if (app_config.Meta.BuildVersion < 4104)
            {
                // An empty or null address list is left as is; only a non-empty value is re-read
                // through the encrypted getter.
                if (!string.IsNullOrEmpty(app_config.LocalEmailAddresses))
                    app_config.LocalEmailAddresses = (string)_config.GetEncryptedSetting(section_name, nameof(PostProcessingSettings.LocalEmailAddresses), SecretSetting.Empty);
            }

            // Less than v1.5.0.1
            if (app_config.Meta.BuildVersion < 5001)
            {
                // This build, we introduced the DBType option. If the user is currently using ODBC, update this value now.
                app_config.AuditDatabaseType = _config.GetSetting(section_name, "Audit Use Odbc", false)
                    ? AuditDatabaseType.Odbc
                    : AuditDatabaseType.SqlServer;
            }

            if (app_config.Meta.BuildVersion < 5022)
            {
                // Padding is the length of the stored counter text: the new key is tried first,
                // then the old key, then "000001". A stored "00042" gives 5, and no stored value
                // gives 6.
                app_config.BatchIdentifierPadding = _config.GetSetting(section_name, nameof(BatchIdentifierGenerationSchemeSettings.IncrementingBatchSuffix), _config.GetSetting(section_name, "ServerBatchIDCounter", "000001")).Length;
                app_config.DocumentIdentifierPadding = _config.GetSetting(section_name, nameof(DocumentIdentifierGenerationSchemeSettings.IncrementingDocumentIdentifier), "000001").Length;
                // With no stored value, the default "0001" gives a padding of 4.
                app_config.DailyDocumentIdentifierPadding = _config.GetSetting(section_name, nameof(DocumentIdentifierGenerationSchemeSettings.IncrementingDocumentIdentifierForDay), "0001").Length;

                // Remove obsolete settings 
                _config.RemoveSetting(section_name, nameof(DocumentIdentifierGenerationSchemeSettings.PreviousDocumentIdentifierForDay));
                _config.RemoveSetting(section_name, "ServerBatchIDCounter");
            }

            return result;
        }
    }
}
