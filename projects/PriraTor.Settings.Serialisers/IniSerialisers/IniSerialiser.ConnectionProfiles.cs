/*
 * Stores each connection profile in its own section named ConnectionProfile_{name}. On write,
 * values are compared with DefaultConnectionProfileConfiguration; on read, the same defaults serve
 * as fallbacks. Serialise writes Meta, the type, the target id, the alias reference and the reset
 * flag, then the connector and plugin dictionaries. Deserialise reads them back in the same order
 * into a fresh PrimaryMetaSettings. When the loaded Meta needs an upgrade, UpgradeSettings
 * rewrites connector keys for three cloud targets according to the build that saved them, after
 * which Meta is marked upgraded.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// For example, a profile named Main maps to section ConnectionProfile_Main.
    /// </summary>
    private static string ConnectionProfileSectionName(string connection_profile_name) => $"ConnectionProfile_{connection_profile_name}";

    internal SerialiseResult Serialise(ConnectionProfileConfiguration connection_profile)
    {
        var result = new SerialiseResult();

        var settings_section_name = ConnectionProfileSectionName(connection_profile.Name);

        // Serialise all undeserialised settings
        result.CombineWith(Serialise(connection_profile.Meta, settings_section_name));

        // Type is saved as its int value and cast back to ConnectionTypes on read, so the
        // numbering of that enum is part of the stored format.
        _config.SaveChangedSetting(settings_section_name, "Type", (int)DefaultConnectionProfileConfiguration.Type, (int)connection_profile.Type);
        _config.SaveChangedSetting(settings_section_name, "TargetId", DefaultConnectionProfileConfiguration.TargetId, connection_profile.TargetId);
        // The alias reference is stored as the key pair AliasOfName and AliasOfUid; Deserialise
        // passes the same two key names, so both sides must change together.
        _namedObjectReferenceIniSerialiser.Serialise<ConnectionProfileConfiguration>(settings_section_name, "AliasOfName", "AliasOfUid", DefaultConnectionProfileConfiguration.AliasOf, connection_profile.AliasOf);
        _config.SaveChangedSetting(settings_section_name, "ResetTokenOnStartup", DefaultConnectionProfileConfiguration.ResetTokenOnStartup, connection_profile.ResetTokenOnStartup);

        result.CombineWith(SerialiseConnectorSettings(connection_profile.ConnectorSettings, string.Empty, settings_section_name));
        // Plugin settings use an empty prefix and go into the same section after the connector
        // dictionary.
        result.CombineWith(Serialise(connection_profile.PluginSettings, string.Empty, settings_section_name));

        return result;
    }

    /// <summary>
    /// Sets Name before reading so that the section matches what a later Serialise writes.
    /// </summary>
    internal DeserialiseResult Deserialise(ConnectionProfileConfiguration connection_profile, string name)
    {
        var result = new DeserialiseResult();
        connection_profile.Name = name;

        var settings_section_name = ConnectionProfileSectionName(name);

        // Meta is replaced with a new instance before being read, so no meta state on the passed
        // object carries over into the loaded profile.
        connection_profile.Meta = new PrimaryMetaSettings();

        // Deserialise all settings that do not get deserialised into properties
        result.CombineWith(Deserialise(connection_profile.Meta, settings_section_name));

        connection_profile.Type = (ConnectionTypes)_config.GetSetting(settings_section_name, "Type", (int)DefaultConnectionProfileConfiguration.Type);
        connection_profile.TargetId = _config.GetSetting(settings_section_name, "TargetId", DefaultConnectionProfileConfiguration.TargetId);
        connection_profile.AliasOf = _namedObjectReferenceIniSerialiser.Deserialise<ConnectionProfileConfiguration>(settings_section_name, "AliasOfName", "AliasOfUid", DefaultConnectionProfileConfiguration.AliasOf);
        connection_profile.ResetTokenOnStartup = _config.GetSetting(settings_section_name, "ResetTokenOnStartup", DefaultConnectionProfileConfiguration.ResetTokenOnStartup);

        // The connector and plugin readers receive the Meta loaded just above.
        result.CombineWith(DeserialiseConnectorSettings(connection_profile.ConnectorSettings, string.Empty, settings_section_name, connection_profile.Meta));
        result.CombineWith(Deserialise(connection_profile.PluginSettings, string.Empty, settings_section_name, connection_profile.Meta));

        #region Settings Upgrade

        // Upgrades run after every current key is read, and they edit ConnectorSettings in memory;
        // the rewritten keys are written on the next Serialise.
        if (connection_profile.Meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(connection_profile, settings_section_name));
            connection_profile.Meta.Upgrade();
        }

        #endregion

        return result;
    }

    /// <summary>
    /// Each migration block checks BuildVersion, connection type and target id on its own, so a
    /// profile from an early build passes through every block whose threshold it falls under. All
    /// edits go through GetConnectorKey, SetConnectorKey and RemoveConnectorKey, using keys of the
    /// form TargetId.Connection.Name.
    /// </summary>
    private DeserialiseResult UpgradeSettings(ConnectionProfileConfiguration connection_profile, string section_name)
    {
        var result = new DeserialiseResult();

        _logger.LogDebug($"Checking if any Connection Profile setting upgrades need to be applied. Upgrading from {FormatBuildVersion(connection_profile.Meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

        // Applies only to cloud-provider profiles saved before build 4083 whose target id matches
        // this one, ignoring case.
        if (connection_profile.Meta.BuildVersion < 4083 && connection_profile.Type == ConnectionTypes.CloudProvider && string.Equals(connection_profile.TargetId, "Microsoft.Office365.Outlook", StringComparison.CurrentCultureIgnoreCase))
        {
            // Fix Microsoft Shared Mailbox connections
            // Flatten the custom OAuthRegistration option and move the choice to a boolean setting

            _logger.LogTrace("Removing Outlook shared mailbox options from connection settings");

            var oauth_registration = GetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "OAuthRegistration", String.Empty);

            // Example: an OAuthRegistration of 'Tenant (Shared Mailbox)' becomes 'Tenant', and
            // AllowSharedMailbox is set to true. A value without that ending is left as it is, and
            // no flag is added.
            if (!string.IsNullOrEmpty(oauth_registration) && oauth_registration.EndsWith("(Shared Mailbox)", StringComparison.CurrentCultureIgnoreCase))
            {
                oauth_registration = oauth_registration.Replace(" (Shared Mailbox)", string.Empty);
                SetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "OAuthRegistration", string.Empty, oauth_registration);
                SetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "AllowSharedMailbox", string.Empty, "true");
            }
        }


        if (connection_profile.Meta.BuildVersion < 4141 && connection_profile.Type == ConnectionTypes.CloudProvider && string.Equals(connection_profile.TargetId, "NetDocuments", StringComparison.CurrentCultureIgnoreCase))
        {
            // NetDocuments Changes
            // Region lets the user select the NetDocuments region which contains the correct service URLs etc
            // Desktop redirect URI for custom registration

            _logger.LogTrace("Updating NetDocuments connection settings");

            // Region starts from the old ApiDomains value, falling back to Australia when that key
            // is absent, and is then overridden by any non-empty CustomServiceUrl.
            var region = GetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "ApiDomains", "Australia");

            var api_domains = GetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "CustomServiceUrl", string.Empty);

            if (!string.IsNullOrEmpty(api_domains))
            {
                // The URL is compared after trimming trailing slashes and lower-casing, so a
                // listed URL in mixed case with a trailing slash still matches. Any URL not in the
                // list maps to Australia.
                var api_domain = api_domains.TrimEnd('/').ToLowerInvariant() switch
                {
                    "https://api.au.netdocuments.com" => "Australia",
                    "https://api.can.netdocuments.com" => "Canada",
                    "https://api.de.netdocuments.com" => "Germany",
                    "https://api.eu.netdocuments.com" => "United Kingdom",
                    "https://api.vault.netvoyage.com" => "United States",
                    _ => "Australia",
                };

                region = api_domain;
            }

            // Region is saved with Australia as its default, so under SetConnectorKey a result of
            // Australia removes the key instead of storing it.
            SetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "Region", "Australia", region);

            var redirect_uri = GetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "RedirectUri", string.Empty);

            // OAuthRegistration is forced to Custom, and the old RedirectUri moves to
            // DesktopRedirectUri. When the old value matches the empty default, DesktopRedirectUri
            // is removed instead of stored.
            SetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "OAuthRegistration", string.Empty, "Custom");
            SetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "DesktopRedirectUri", string.Empty, redirect_uri);

            // The three old keys are removed only after their values have been read into region
            // and redirect_uri.
            RemoveConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "ApiDomains");
            RemoveConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "CustomServiceUrl");
            RemoveConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "RedirectUri");
        }

        if (connection_profile.Meta.BuildVersion < 4147 && connection_profile.Type == ConnectionTypes.CloudProvider && string.Equals(connection_profile.TargetId, "FinancialEdgeNxt", StringComparison.CurrentCultureIgnoreCase))
        {
            // Check for the inbuilt client ID, or if it is empty then it was set when it was added and use the inbuilt settings
            // Else this is a custom connection

            _logger.LogTrace("Updating FinancialEdgeNxt connection settings");

            var client_id = GetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "ClientId", string.Empty);

            // A missing ClientId, or one equal to the fixed value compared here, counts as the
            // inbuilt registration: OAuthRegistration Inbuilt equals its default, so that key is
            // removed, and ClientId and ClientSecret are dropped. Any other client ID is kept, and
            // the profile is marked Custom.
            if (string.IsNullOrEmpty(client_id) || string.Equals(client_id, "00000000-0000-0000-0000-000000000000", StringComparison.CurrentCultureIgnoreCase))
            {
                SetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "OAuthRegistration", "Inbuilt", "Inbuilt");
                RemoveConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "ClientId");
                RemoveConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "ClientSecret");
            }
            else
            {
                SetConnectorKey(connection_profile.ConnectorSettings, connection_profile.TargetId, "Connection", "OAuthRegistration", "Inbuilt", "Custom");
            }
        }

        return result;
    }

    /// <summary>
    /// Deletes the whole section, taking the meta, connector and plugin keys stored there with it.
    /// The returned result has nothing added.
    /// </summary>
    private RemoveObjectResult RemoveConnectionProfile(string connection_profile_name)
    {
        var result = new RemoveObjectResult();

        var connection_profile_section_name = ConnectionProfileSectionName(connection_profile_name);

        _config.DeleteSection(connection_profile_section_name);

        return result;
    }
}
