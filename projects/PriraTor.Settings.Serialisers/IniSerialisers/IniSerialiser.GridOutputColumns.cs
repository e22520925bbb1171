/*
 * Reads, upgrades, writes and deletes the INI keys of grid output columns. Each column's keys
 * share a per-index suffix built from the parent's suffix, and a count key named "ColumnCount"
 * plus that parent suffix records how many columns exist. On load, the list deserialiser creates
 * one configuration per counted index and deserialises each one. The upgrade method rewrites an
 * already loaded column in place according to the build that last saved the settings, running its
 * steps in ascending build order so that later steps see what earlier ones wrote. On save, indices
 * past the new count are deleted before the count and each column are written, and deleting a
 * column clears its flat keys and has the cell format, connector, database search, plugin and data
 * source helpers clear theirs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Settings.Serialisers.Shared;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    /// <summary>Serialises INI configuration settings for <see cref="PriraTor.Configuration.Models"/>.</summary>
    /// <seealso cref="PriraTor.Settings.Serialisers.IConfigSerialiser" />
    public partial class IniSerialiser
    {
        /// <summary>
        /// Applies each build-gated migration whose threshold is above parent_meta.BuildVersion,
        /// changing output_column in place and, for some steps, the INI section directly.
        /// section_name and suffix locate the column's raw keys for steps that reread or delete
        /// legacy INI values, and kfi_name is only used to look up the owning KFI's integration
        /// type. For example, settings saved at build 3200 pass every guard, while settings saved
        /// at build 4100 run only the 4126 and 4147 steps.
        /// </summary>
        private DeserialiseResult UpgradeSettings(GridOutputColumnConfiguration output_column, string section_name, PrimaryMetaSettings parent_meta, string kfi_name, string suffix)
        {
            var result = new DeserialiseResult();

            _logger.LogDebug($"Checking if any Grid Output Column setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");
            // Computed once and shared by the first three remapping steps; no step changes
            // AlternateSource, so the flag stays accurate, and columns with any other source skip
            // those steps entirely.
            var output_column_uses_connector = output_column.AlternateSource == CellValueSources.ConnectorBrowse || output_column.AlternateSource == CellValueSources.ConnectorGet;

            // Build 3215: MYOB AccountRight moved from plugin to connector
            if (parent_meta.BuildVersion < 3215 && output_column_uses_connector)
            {
                var edrms_id = KfiEdrmsIntegrationType(kfi_name);
                // A get column names its own connector in AlternativeEdrms, while a browse column
                // takes the integration type of the KFI it belongs to.
                var edrms_name = output_column.AlternateSource == CellValueSources.ConnectorGet ? output_column.AlternativeEdrms : edrms_id;

                // The comparison ignores case under the current culture, so any casing of the
                // legacy plugin name triggers the remap.
                if (string.Equals(edrms_name, "MYOB AccountRight", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Every key copied below is stored under this fixed connector id, and get
                    // columns also take it as their AlternativeEdrms.
                    const string new_edrms_name = "MYOB.AccountRight.Purchases";
                    _logger.LogDebug($"Remapping settings for '{edrms_name}' plugin to '{new_edrms_name}' connector");

                    // Only get columns carry their own connector id and connection details; a
                    // browse column only has its browse keys moved.
                    if (output_column.AlternateSource == CellValueSources.ConnectorGet)
                    {
                        output_column.AlternativeEdrms = new_edrms_name;

                        // Each call copies one legacy plugin property into the connector settings
                        // under the new id and the named group, reading the plugin value with an
                        // empty string as the fallback.
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "ServiceURL", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "ServiceURL", string.Empty));
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(output_column.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "Password", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "Password", string.Empty));
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "CompanyFile", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "CompanyFile", string.Empty));
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "DeveloperKey", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "DeveloperKey", string.Empty));
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "DeveloperSecret", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "DeveloperSecret", string.Empty));
                    }

                    // NOTE: Do NOT upgrade "SupplierLookupViaDocumentNumber" setting, as we don't want to convert an existing database search IF the user didn't configure one as the database may not have any data flagged for searching.
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "BrowseMode", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "BrowseMode", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "PrimaryQuery", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "PrimaryQuery", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "PrimaryQueryResultType", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "PrimaryQueryResultType", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "PrimaryQueryFallbackAction", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "PrimaryQueryFallbackAction", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "ExistingValueAction", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "ExistingValueAction", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "AdditionalSearchFilter", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "AdditionalSearchFilter", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "DisplayValueFormat", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "DisplayValueFormat", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "HiddenValueFormat", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "HiddenValueFormat", string.Empty));
                    // The connector stores the literal strings "true" and "false", so the plugin
                    // checkbox value is compared case-insensitively with CHECKBOX_TRUE and
                    // translated to one of them.
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "DisplayAsList", "false", string.Equals(GetPluginKey(output_column.PluginSettings.Properties, "DisplayAsList", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
                    // The fallback passed for UseCaching is CHECKBOX_TRUE, which translates to
                    // "true".
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "UseCaching", "true", string.Equals(GetPluginKey(output_column.PluginSettings.Properties, "UseCaching", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

                    // Cleared only after every GetPluginKey read above, because each read comes
                    // from these plugin properties; clearing earlier would copy only fallbacks.
                    output_column.PluginSettings.Clear();
                }
            }

            // Build 3250: Xero moved from plugin to connector
            if (parent_meta.BuildVersion < 3250 && output_column_uses_connector)
            {
                var edrms_id = KfiEdrmsIntegrationType(kfi_name);
                var edrms_name = output_column.AlternateSource == CellValueSources.ConnectorGet ? output_column.AlternativeEdrms : edrms_id;

                // Two legacy plugin names both map to the one connector id below, so either
                // variant ends up under the same connector settings.
                if (string.Equals(edrms_name, "Xero", StringComparison.CurrentCultureIgnoreCase) || string.Equals(edrms_name, "Xero Bank Transaction", StringComparison.CurrentCultureIgnoreCase))
                {
                    const string new_edrms_name = "Xero";
                    _logger.LogDebug($"Remapping settings for '{edrms_name}' plugin to '{new_edrms_name}' connector");

                    if (output_column.AlternateSource == CellValueSources.ConnectorGet)
                    {
                        output_column.AlternativeEdrms = new_edrms_name;

                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "ApplicationName", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "ApplicationName", string.Empty));
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "ConsumerKey", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "ConsumerKey", string.Empty));
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "ConsumerSecret", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "ConsumerSecret", string.Empty));
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "CertificateFile", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "CertificateFile", string.Empty));
                        SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "Connection", "Passphrase", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "Passphrase", string.Empty));
                    }

                    // The browse keys are copied for both browse and get columns, after the
                    // get-only connection keys.
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "BrowseMode", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "BrowseMode", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "PrimaryQuery", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "PrimaryQuery", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "PrimaryQueryResultType", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "PrimaryQueryResultType", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "PrimaryQueryFallbackAction", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "PrimaryQueryFallbackAction", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "ExistingValueAction", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "ExistingValueAction", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "DisplayValueFormat", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "DisplayValueFormat", string.Empty));
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "HiddenValueFormat", string.Empty, GetPluginKey(output_column.PluginSettings.Properties, "HiddenValueFormat", string.Empty));
                    // Here the DisplayAsList fallback is CHECKBOX_FALSE, which translates to
                    // "false".
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "DisplayAsList", "false", string.Equals(GetPluginKey(output_column.PluginSettings.Properties, "DisplayAsList", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
                    SetConnectorKey(output_column.ConnectorSettings, new_edrms_name, "KfiBrowse", "UseCaching", "true", string.Equals(GetPluginKey(output_column.PluginSettings.Properties, "UseCaching", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

                    // As in the earlier step, the plugin properties are cleared only after all
                    // reads from them.
                    output_column.PluginSettings.Clear();
                }
            }

            // Update MYOB v16 KFI settings for any remaining MYOB AccountRight plugin setting upgrades
            const string myob_connector_id = "MYOB.AccountRight";
            // Runs after the two earlier remaps, so a get column moved to the purchases connector
            // id by the pre-3215 step is matched again here and folded into the shared connector
            // id.
            if (parent_meta.BuildVersion < 3262
                && output_column_uses_connector)
            {
                var edrms_id = KfiEdrmsIntegrationType(kfi_name);
                // Browse columns test the KFI's integration type and leave AlternativeEdrms alone;
                // get columns test AlternativeEdrms and then overwrite it.
                if (output_column.AlternateSource == CellValueSources.ConnectorBrowse)
                {
                    // Four specific ids are matched case-insensitively; any other connector id is
                    // left as it is by this step.
                    if (string.Equals(edrms_id, "MYOB.AccountRight.Purchases", StringComparison.CurrentCultureIgnoreCase) ||
                        string.Equals(edrms_id, "MYOB.AccountRight.ReceiveMoney", StringComparison.CurrentCultureIgnoreCase) ||
                        string.Equals(edrms_id, "MYOB.AccountRight.Sales", StringComparison.CurrentCultureIgnoreCase) ||
                        string.Equals(edrms_id, "MYOB.AccountRight.SpendMoney", StringComparison.CurrentCultureIgnoreCase))
                    {
                        _logger.LogDebug($"Remapping alternative connector settings for '{edrms_id}' to '{myob_connector_id}'");

                        // Called with the specific id and the shared id so that the connector
                        // settings, which are keyed by connector id, follow the rename.
                        ReplaceConnectorIdPrefix(output_column.ConnectorSettings, edrms_id, myob_connector_id);
                    }
                }
                else if (output_column.AlternateSource == CellValueSources.ConnectorGet)
                {
                    if (string.Equals(output_column.AlternativeEdrms, "MYOB.AccountRight.Purchases", StringComparison.CurrentCultureIgnoreCase) ||
                        string.Equals(output_column.AlternativeEdrms, "MYOB.AccountRight.ReceiveMoney", StringComparison.CurrentCultureIgnoreCase) ||
                        string.Equals(output_column.AlternativeEdrms, "MYOB.AccountRight.Sales", StringComparison.CurrentCultureIgnoreCase) ||
                        string.Equals(output_column.AlternativeEdrms, "MYOB.AccountRight.SpendMoney", StringComparison.CurrentCultureIgnoreCase))
                    {
                        _logger.LogDebug($"Remapping alternative connector settings for '{output_column.AlternativeEdrms}' to '{myob_connector_id}'");

                        // The prefix is replaced before AlternativeEdrms is overwritten, because
                        // this call needs the old id as its source.
                        ReplaceConnectorIdPrefix(output_column.ConnectorSettings, output_column.AlternativeEdrms, myob_connector_id);

                        output_column.AlternativeEdrms = myob_connector_id;
                    }
                }
            }

            // Build 3314: IgnoreConfidence is no longer a simple boolean. This will not affect any custom apps that map IgnoreConfidence settings
            if (parent_meta.BuildVersion < 3314)
            {
                // Rereads the legacy boolean straight from the INI rather than using the
                // deserialised value, mapping true to Always and false or an absent key to Never.
                output_column.IgnoreConfidence = _config.GetSetting(section_name, "IgnoreConfidence" + suffix, false) ? IgnoreConfidenceModes.Always : IgnoreConfidenceModes.Never;
            }

            // Build 3327: FinancialEdgeNxt KFIs are defaulting to Select Vendor browse mode instead of Select Account
            if (parent_meta.BuildVersion < 3327)
            {
                // Stays empty for any source other than browse or get, so the id check below fails
                // and nothing changes.
                var edrms_id = string.Empty;
                switch (output_column.AlternateSource)
                {
                    case CellValueSources.ConnectorBrowse:
                        edrms_id = KfiEdrmsIntegrationType(kfi_name);
                        break;
                    case CellValueSources.ConnectorGet:
                        edrms_id = output_column.AlternativeEdrms;
                        break;
                }

                if (string.Equals(edrms_id, "FinancialEdgeNxt", StringComparison.CurrentCultureIgnoreCase))
                {
                    // A missing BrowseMode defaults to "Select Vendor"; the value is upper-cased
                    // with the invariant culture so the case labels match any casing, and a null
                    // result reaches the default branch.
                    var browse_mode = GetConnectorKey(output_column.ConnectorSettings, edrms_id, "KfiBrowse", "BrowseMode", "Select Vendor")?.ToUpperInvariant();

                    // If not explicitly Account or Project, then it must just be Vendor
                    switch (browse_mode)
                    {
                        // For example, a stored "select account" becomes "SELECT ACCOUNT" and sets
                        // BrowseAccounts.
                        case "SELECT ACCOUNT":
                            output_column.ConnectorBrowseActionId = "BrowseAccounts";
                            break;
                        case "SELECT PROJECT":
                            output_column.ConnectorBrowseActionId = "BrowseProjects";
                            break;
                        default:
                            output_column.ConnectorBrowseActionId = "BrowseVendors";
                            break;
                    }

                    _logger.LogDebug($"Changed browse action id to '{output_column.ConnectorBrowseActionId}' for '{edrms_id}' connector");

                    // BrowseMode is removed after being translated, since the browse action id now
                    // holds that choice.
                    RemoveConnectorKey(output_column.ConnectorSettings, edrms_id, "KfiBrowse", "BrowseMode");
                }
            }

            // Build 4043: Replaced UseLookups/Odbc(DSN|Password|User)/Validation(DSN|Password(User) and added new DataSourceConnectionSettings settings
            if (parent_meta.BuildVersion < 4043)
            {
                _logger.LogDebug("Upgrading data source connection settings");

                // Data Source Settings
                output_column.LookupDataSource = new DataSourceConnectionSettings();
                // The legacy UseLookups flag chooses the lookup connector: true gives CsvLookups,
                // and false or an absent key gives Odbc.
                output_column.LookupDataSource.ConnectorId = _config.GetSetting(section_name, "UseLookups" + suffix, false) ? "CsvLookups" : "Odbc";
                output_column.LookupDataSource.ConnectorActionId = "QueryRows";
                // Legacy ODBC credentials move into the new connection dictionary, each read with
                // an empty fallback.
                DictionarySerialiser.SetValue(output_column.LookupDataSource.ConnectionSettings, "DataSourceName", string.Empty, _config.GetSetting(section_name, "OdbcDSN" + suffix, string.Empty));
                DictionarySerialiser.SetValue(output_column.LookupDataSource.ConnectionSettings, "UserId", string.Empty, _config.GetSetting(section_name, "OdbcUser" + suffix, string.Empty));
                DictionarySerialiser.SetValue(output_column.LookupDataSource.ConnectionSettings, "Password", string.Empty, _config.GetSetting(section_name, "OdbcPassword" + suffix, string.Empty));

                // Data Source INI Settings
                _config.RemoveSetting(section_name, "UseLookups" + suffix);
                // The legacy keys are deleted only after all of them were read above; deleting
                // first would leave the new connection settings empty.
                _config.RemoveSetting(section_name, "OdbcDSN" + suffix);
                _config.RemoveSetting(section_name, "OdbcPassword" + suffix);
                _config.RemoveSetting(section_name, "OdbcUser" + suffix);

                // Validation Data Source Settings
                output_column.ValidationDataSource = new DataSourceConnectionSettings();
                // Validation always gets the Odbc connector and reads its own Validation
                // credential keys, separate from the lookup ones.
                output_column.ValidationDataSource.ConnectorId = "Odbc";
                output_column.ValidationDataSource.ConnectorActionId = "QueryRows";
                DictionarySerialiser.SetValue(output_column.ValidationDataSource.ConnectionSettings, "DataSourceName", string.Empty, _config.GetSetting(section_name, "ValidationDSN" + suffix, string.Empty));
                DictionarySerialiser.SetValue(output_column.ValidationDataSource.ConnectionSettings, "UserId", string.Empty, _config.GetSetting(section_name, "ValidationUser" + suffix, string.Empty));
                DictionarySerialiser.SetValue(output_column.ValidationDataSource.ConnectionSettings, "Password", string.Empty, _config.GetSetting(section_name, "ValidationPassword" + suffix, string.Empty));

                // Validation Data Source INI Settings
                _config.RemoveSetting(section_name, "ValidationDSN" + suffix);
                _config.RemoveSetting(section_name, "ValidationPassword" + suffix);
                _config.RemoveSetting(section_name, "ValidationUser" + suffix);

                // Update Column Validation Data Types
                if (output_column.ValueValidationType == ColumnValidationTypes.ValidationOdbcQuery)
                {
                    // The value and total validation types are converted independently, so a
                    // column may have either, both or neither switched to DataSourceQuery.
                    output_column.ValueValidationType = ColumnValidationTypes.DataSourceQuery;
                    output_column.ValidationDataSource.ConnectorId = "Odbc";
                }
                if (output_column.TotalValidationType == ColumnValidationTypes.ValidationOdbcQuery)
                {
                    output_column.TotalValidationType = ColumnValidationTypes.DataSourceQuery;
                    output_column.ValidationDataSource.ConnectorId = "Odbc";
                }
            }

            // Build 4126: Refactor all Connectors to enforce specific parameter keys
            if (parent_meta.BuildVersion < 4126)
            {
                // A get column whose AlternativeEdrms is null is given an empty id, because the
                // Equals call below is called on the value itself.
                var connector_id = output_column.AlternateSource switch
                {
                    CellValueSources.ConnectorBrowse => KfiEdrmsIntegrationType(kfi_name),
                    CellValueSources.ConnectorGet => output_column.AlternativeEdrms ?? string.Empty,
                    _ => string.Empty,
                };

                // Ixlevan Authority no longer uses KfiBrowse/BrowseMode, but instead uses the browse action id
                if (connector_id.Equals("Ixlevan.Authority.Purchases", StringComparison.CurrentCultureIgnoreCase) ||
                    connector_id.Equals("Ixlevan.Authority.Altitude", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Connector might be Browse or Get, so we check for existing browse action id
                    if (string.IsNullOrEmpty(output_column.ConnectorBrowseActionId))
                    {
                        // Connector seems to be Browse, so let's determine what action it was using the outdated BrowseMode.
                        // NOTE: Any custom actions wont be upgraded to this point so a default empty action id will be used.
                        var browse_mode = GetConnectorKey(
                                                            output_column.ConnectorSettings,
                                                            connector_id,
                                                            "KfiBrowse",
                                                            "BrowseMode",
                                                            "Select GST Code");

                        // Matching is exact and case-sensitive; an unmatched mode leaves an empty
                        // action id, while the "Select GST Code" fallback used for an absent key
                        // gives SearchGstCodes.
                        output_column.ConnectorBrowseActionId = browse_mode switch
                        {
                            "Select Available Purchase Order" => "SearchAvailablePurchaseOrders",
                            "Select Available Purchase Order Line" => "SearchAvailablePurchaseOrderLines",
                            "Select Creditor" => "SearchCreditors",
                            "Select GST Code" => "SearchGstCodes",
                            "Select Held Status Code" => "SearchHeldStatusCodes",
                            "Select Invoice" => "SearchInvoices",
                            "Select Memo Type" => "SearchMemoTypes",
                            "Select Requisitioner" => "SearchRequisitioners",
                            _ => string.Empty,
                        };

                        _logger.LogDebug($"Changed browse action id to '{output_column.ConnectorBrowseActionId}' for '{connector_id}' connector");

                        // Just for clean-up; we can remove the older BrowseMode key
                        RemoveConnectorKey(output_column.ConnectorSettings, connector_id, "KfiBrowse", "BrowseMode");
                    }
                }
            }

            // Build 4147: Remove default FinancialEdgeNxt ClientId and set OAuthRegistration to "Inbuilt" or "Custom"
            // Note: Only required FinancialEdgeNxt cause ClientId was only ever setup for them
            if (parent_meta.BuildVersion < 4147)
            {
                // Unlike the previous step, a null AlternativeEdrms passes through unchanged; the
                // static string.Equals below accepts null and returns false for it.
                var connector_id = output_column.AlternateSource switch
                {
                    CellValueSources.ConnectorBrowse => KfiEdrmsIntegrationType(kfi_name),
                    CellValueSources.ConnectorGet => output_column.AlternativeEdrms,
                    _ => string.Empty,
                };

                if (string.Equals(connector_id, "FinancialEdgeNxt", StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogTrace("Updating FinancialEdgeNxt connection settings");

                    const string DEFAULT_CLIENT_ID = "YOUR_DEFAULT_CLIENT_ID";
                    // An empty ClientId is treated the same as the default constant in the check
                    // below.
                    var client_id = GetConnectorKey(output_column.ConnectorSettings, connector_id, "Connection", "ClientId", string.Empty);

                    // If ClientId is left to default then set OAuthRegistration to Inbuilt/Default (Also remove ClientId and ClientSecret; not required an inbuilt use)
                    // Else if ClientId has been overridden, then set to Inbuilt/Custom
                    if (string.IsNullOrEmpty(client_id) || string.Equals(client_id, DEFAULT_CLIENT_ID, StringComparison.CurrentCultureIgnoreCase))
                    {
                        SetConnectorKey(output_column.ConnectorSettings, connector_id, "Connection", "OAuthRegistration", "Inbuilt", "Inbuilt");
                        RemoveConnectorKey(output_column.ConnectorSettings, connector_id, "Connection", "ClientId");
                        RemoveConnectorKey(output_column.ConnectorSettings, connector_id, "Connection", "ClientSecret");
                    }
                    else
                    {
                        // In this branch ClientId and ClientSecret are kept as they are.
                        SetConnectorKey(output_column.ConnectorSettings, connector_id, "Connection", "OAuthRegistration", "Inbuilt", "Custom");
                    }
                }
            }

            // The result is returned as created; every step above works by changing output_column
            // or the INI.
            return result;
        }



        /// <summary>
        /// Deletes every flat INI key a column at this index may hold, including the legacy ODBC,
        /// lookup and validation credential keys, then has the nested groups cleared by their own
        /// helpers and merges their removal results. Other indices are untouched; the callers in
        /// this file delete from the highest index down, so the remaining columns stay numbered
        /// from zero.
        /// </summary>
        private RemoveObjectResult RemoveGridOutputColumn(int index, string parent_suffix, string section_name)
        {
            var result = new RemoveObjectResult();
            // This suffix has to match the one the column's keys were saved under, or the removals
            // below miss them.
            var suffix = GridOutputColumnSettingsSuffix(index, parent_suffix);

            _config.RemoveSetting(section_name, "AllowCalculations" + suffix);
            _config.RemoveSetting(section_name, "AllowMapping" + suffix);
            _config.RemoveSetting(section_name, "AlternateSource" + suffix);
            _config.RemoveSetting(section_name, "AlternativeEdrms" + suffix);
            _config.RemoveSetting(section_name, "ConnectorBrowseActionId" + suffix);
            _config.RemoveSetting(section_name, "DefaultValue" + suffix);
            _config.RemoveSetting(section_name, "Description" + suffix);
            _config.RemoveSetting(section_name, "DisplayedCheckValue" + suffix);
            _config.RemoveSetting(section_name, "Hide" + suffix);
            _config.RemoveSetting(section_name, "IgnoreConfidence" + suffix);
            _config.RemoveSetting(section_name, "Name" + suffix);
            _config.RemoveSetting(section_name, "OdbcDSN" + suffix);
            _config.RemoveSetting(section_name, "OdbcPassword" + suffix);
            _config.RemoveSetting(section_name, "OdbcUser" + suffix);
            _config.RemoveSetting(section_name, "ProcessingName" + suffix);
            _config.RemoveSetting(section_name, "ReadOnly" + suffix);
            _config.RemoveSetting(section_name, "ReplaceRegexes" + suffix);
            _config.RemoveSetting(section_name, "SqlQuery" + suffix);
            _config.RemoveSetting(section_name, "StaticValue" + suffix);
            _config.RemoveSetting(section_name, "TotalValidationQuery" + suffix);
            _config.RemoveSetting(section_name, "TotalValidationText" + suffix);
            _config.RemoveSetting(section_name, "TotalValidationType" + suffix);
            _config.RemoveSetting(section_name, "UseLookups" + suffix);
            _config.RemoveSetting(section_name, "UseReplaceRegexes" + suffix);
            _config.RemoveSetting(section_name, "ValidationDSN" + suffix);
            _config.RemoveSetting(section_name, "ValidationPassword" + suffix);
            _config.RemoveSetting(section_name, "ValidationUser" + suffix);
            _config.RemoveSetting(section_name, "ValueValidationQuery" + suffix);
            _config.RemoveSetting(section_name, "ValueValidationText" + suffix);
            _config.RemoveSetting(section_name, "ValueValidationType" + suffix);

            _cellFormatSerialiser.Remove(_config, section_name, suffix);
            // Connector, database search and plugin settings live under the same suffix and are
            // removed by their own helpers, whose results are merged.
            result.CombineWith(RemoveConnectorSettings(suffix, section_name));
            result.CombineWith(RemoveDbSearch(suffix, section_name));
            result.CombineWith(RemovePluginSettings(suffix, section_name));
            // The data source helper works on a dotted prefix: with suffix "S", the lookup keys
            // are found under the prefix built from "LookupDataSourceS.".
            result.CombineWith(DataSourceConnectionSettingsSerialiser.RemoveSettings(SettingNameFormatters.CreatePrefix("LookupDataSource" + suffix + "."), section_name, _config));
            result.CombineWith(DataSourceConnectionSettingsSerialiser.RemoveSettings(SettingNameFormatters.CreatePrefix("ValidationDataSource" + suffix + "."), section_name, _config));

            return result;
        }

        /// <summary>
        /// Writes the count and every column, first deleting indices that no longer exist. For
        /// example, with 5 columns stored and 3 supplied, the loop removes index 4 then 3, saves a
        /// count of 3 and serialises indices 0 to 2. A null list counts as zero, so all stored
        /// columns are removed and the list is never indexed.
        /// </summary>
        internal SerialiseResult Serialise(List<GridOutputColumnConfiguration> columns, string parent_suffix, string section_name)
        {
            var result = new SerialiseResult();
            var suffix = $"ColumnCount{parent_suffix}";
            var existing_col_count = _config.GetSetting(section_name, suffix, 0);
            var updated_col_count = columns?.Count ?? 0;
            while (existing_col_count > updated_col_count)
            {
                existing_col_count--;
                var removal = RemoveGridOutputColumn(existing_col_count, parent_suffix, section_name);
                // Only the error messages from the removal are copied into the serialise result.
                result.ErrorMessages.AddRange(removal.ErrorMessages);
            }
            _config.SaveChangedSetting(section_name, suffix, 0, updated_col_count);
            for (var idx = 0; idx < updated_col_count; idx++)
            {
                result.CombineWith(Serialise(columns[idx], idx, parent_suffix, section_name));
            }
            return result;
        }
        /// <summary>
        /// Appends one new column per stored count and deserialises each by its position in the
        /// list. The loop covers the whole list, so positions line up with INI indices only when
        /// the list starts empty, as it does when the document deserialiser calls this. A negative
        /// stored count makes Enumerable.Range throw ArgumentOutOfRangeException.
        /// </summary>
        internal DeserialiseResult Deserialise(List<GridOutputColumnConfiguration> columns, string parent_suffix, string section_name, PrimaryMetaSettings parent_meta, string kfi_integration_id)
        {
            var result = new DeserialiseResult();
            var suffix = $"ColumnCount{parent_suffix}";
            var num_settings = _config.GetSetting(section_name, suffix, 0);
            columns.AddRange(Enumerable.Range(0, num_settings).Select(i => new GridOutputColumnConfiguration()));
            for (var idx = 0; idx < columns.Count; idx++)
            {
                result.CombineWith(Deserialise(columns[idx], idx, parent_suffix, section_name, parent_meta, kfi_integration_id));
            }
            return result;
        }

        /// <summary>
        /// Deletes every column from the highest index down, merging each full removal result, and
        /// then deletes the count key itself.
        /// </summary>
        private RemoveObjectResult RemoveAllGridOutputColumns(string parent_suffix, string section_name)
        {
            var result = new RemoveObjectResult();
            var suffix = $"ColumnCount{parent_suffix}";
            var existing_col_count = _config.GetSetting(section_name, suffix, 0);
            while (existing_col_count > 0)
            {
                existing_col_count--;
                result.CombineWith(RemoveGridOutputColumn(existing_col_count, parent_suffix, section_name));
            }
            // The count key is removed rather than saved as zero, so nothing for this column list
            // is left in the section.
            _config.RemoveSetting(section_name, suffix);
            return result;
        }
    }
}
