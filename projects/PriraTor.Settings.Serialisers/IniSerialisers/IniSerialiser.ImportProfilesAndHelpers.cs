/*
 * Reads, writes and removes several groups of settings through _config, each stored as keys in an
 * INI section. Grid page statistics are packed into one tilde-separated value. Identity management
 * authentication is stored as four keys compared against default settings. Import connector
 * profiles are stored as a ".Count" key plus keys under a "prefix.index." name for each profile.
 * Writing a profile list first removes indexes past the new count, then writes the count and each
 * profile; reading appends count fresh profiles, fills each one, and runs build-version upgrades
 * when the parent meta asks for them.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Reads the count key, removes each stored grid output document from the highest index
        /// down to zero, and then removes the count key itself. With a stored count of 3, indexes
        /// 2, 1 and 0 are removed in that order. With a missing or zero count no document is
        /// touched and only the count key is removed. The result of each removal is merged into one
        /// result.
        /// </summary>
        private RemoveObjectResult RemoveAllGridOutputDocuments(string parent_suffix, string section_name)
        {
            var result = new RemoveObjectResult();
            // The parent suffix is appended to the fixed text, so each parent keeps its own count
            // key.
            var output_documents_count_name = "GridOutputDocumentCount" + parent_suffix;
            //
            var output_documents_count = _config.GetSetting(section_name, output_documents_count_name, 0);
            while (output_documents_count > 0)
            {
                // Decrementing before the call makes the removed indexes run from count-1 down to
                // 0, never touching index count itself.
                output_documents_count--;
                result.CombineWith(RemoveGridOutputDocument(output_documents_count, parent_suffix, section_name));
            }
            //
            _config.RemoveSetting(section_name, output_documents_count_name);
            return result;
        }

        /// <summary>
        /// Writes the page statistics as one value, with parts joined by '~'. C is followed by the
        /// processed count, F by the flags as an integer, and L, T, R and B each by min,max,average
        /// for that edge. For example, 5 processed pages, flags 2 and a left edge of 10, 30, 20
        /// give "C5~F2~L10,30,20~T...~R...~B...". Deserialise below expects exactly this marker
        /// order.
        /// </summary>
        internal  SerialiseResult Serialise(GridPageStats page_stats, string setting_key, string section_name)
        {
            var result = new SerialiseResult();

            // A FormattableString defers formatting, so the numbers are rendered with
            // _config.CultureInfo on the next line rather than with the current culture.
            FormattableString page_stats_text = $"C{page_stats.ProcessedCount}~F{(int)page_stats.PageFlags}~L{page_stats.LeftMin},{page_stats.LeftMax},{page_stats.LeftAverage}~T{page_stats.TopMin},{page_stats.TopMax},{page_stats.TopAverage}~R{page_stats.RightMin},{page_stats.RightMax},{page_stats.RightAverage}~B{page_stats.BottomMin},{page_stats.BottomMax},{page_stats.BottomAverage}";
            // When no page has been processed (count zero or below), the empty string is written,
            // which equals the default passed to SaveChangedSetting; the edge figures are then not
            // kept.
            var text = page_stats.ProcessedCount > 0 ? page_stats_text.ToString(_config.CultureInfo) : string.Empty;
            _config.SaveChangedSetting(section_name, setting_key, String.Empty, text);

            return result;
        }

        /// <summary>
        /// Fills an existing GridPageStats from the packed value written by Serialise above. An
        /// empty or missing value leaves the object unchanged and returns no error. The value needs
        /// at least six '~' parts whose first letters are C, F, L, T, R and B in that order; extra
        /// parts are ignored. A count or flags part that fails to parse leaves that field unchanged
        /// without an error, while edge numbers go through double.Parse, which throws on text that
        /// is not a number.
        /// </summary>
        internal  DeserialiseResult Deserialise(GridPageStats page_stats, string setting_key, string section_name, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            //
            var text = _config.GetSetting(section_name, setting_key, string.Empty);
            if (!string.IsNullOrEmpty(text))
            {
                var parts = text.Split('~');
                if (parts.Length >= 6)
                {
                    // Markers are checked by position, so the parts must appear in the order
                    // Serialise writes them; a reordered value is reported as invalid markers.
                    if (parts[0].StartsWith("C") && parts[1].StartsWith("F") && parts[2].StartsWith("L") && parts[3].StartsWith("T") && parts[4].StartsWith("R") && parts[5].StartsWith("B"))
                    {
                        if (int.TryParse(parts[0].Substring(1), NumberStyles.Integer, _config.CultureInfo, out int processed_count))
                        {
                            page_stats.ProcessedCount = processed_count;
                        }
                        if (int.TryParse(parts[1].Substring(1), NumberStyles.Integer, _config.CultureInfo, out int page_flags))
                        {
                            page_stats.PageFlags = (GridPageFlags)page_flags;
                        }
                        //
                        var subparts = parts[2].Substring(1).Split(',');
                        if (subparts.Length >= 3)
                        {
                            page_stats.LeftMin = double.Parse(subparts[0], _config.CultureInfo);
                            page_stats.LeftMax = double.Parse(subparts[1], _config.CultureInfo);
                            page_stats.LeftAverage = double.Parse(subparts[2], _config.CultureInfo);
                        }
                        else
                        {
                            // Edges are filled in the order left, top, right, bottom, and each
                            // failure returns at once. Earlier edges therefore stay assigned while
                            // later ones keep their old values. For "C5~F2~L10,30~T..." the count
                            // and flags are set, the left edge reports "only 2 parts", and nothing
                            // after it is read.
                            result.ErrorMessages.Add($"Unable to unpack page left stats - only {subparts.Length} parts found in text '{text}'");
                            return result;
                        }
                        subparts = parts[3].Substring(1).Split(',');
                        if (subparts.Length >= 3)
                        {
                            page_stats.TopMin = double.Parse(subparts[0], _config.CultureInfo);
                            page_stats.TopMax = double.Parse(subparts[1], _config.CultureInfo);
                            page_stats.TopAverage = double.Parse(subparts[2], _config.CultureInfo);
                        }
                        else
                        {
                            result.ErrorMessages.Add($"Unable to unpack page top stats - only {subparts.Length} parts found in text '{text}'");
                            return result;
                        }
                        subparts = parts[4].Substring(1).Split(',');
                        if (subparts.Length >= 3)
                        {
                            page_stats.RightMin = double.Parse(subparts[0], _config.CultureInfo);
                            page_stats.RightMax = double.Parse(subparts[1], _config.CultureInfo);
                            page_stats.RightAverage = double.Parse(subparts[2], _config.CultureInfo);
                        }
                        else
                        {
                            result.ErrorMessages.Add($"Unable to unpack page right stats - only {subparts.Length} parts found in text '{text}'");
                            return result;
                        }
                        subparts = parts[5].Substring(1).Split(',');
                        if (subparts.Length >= 3)
                        {
                            page_stats.BottomMin = double.Parse(subparts[0], _config.CultureInfo);
                            page_stats.BottomMax = double.Parse(subparts[1], _config.CultureInfo);
                            page_stats.BottomAverage = double.Parse(subparts[2], _config.CultureInfo);
                        }
                        else
                        {
                            result.ErrorMessages.Add($"Unable to unpack page bottom stats - only {subparts.Length} parts found in text '{text}'");
                            return result;
                        }
                    }
                    else
                    {
                        // Unlike the edge failures, a marker or part-count problem changes no
                        // field, because nothing is assigned before these checks pass.
                        result.ErrorMessages.Add("Unable to unpack page stats - Invalid marker(s) found in text '" + text + "'");
                    }
                }
                else
                {
                    result.ErrorMessages.Add($"Unable to unpack page stats - only {parts.Length} parts found in text '{text}'");
                }
            }
            return result;
        }

        /// <summary>
        /// Writes four "IdentityManagement." keys into the given section, each compared against
        /// _defaultServerAuthenticationSettings; the client secret goes through the encrypted save
        /// variant. Deserialise below reads the same four key names with the same defaults, so a
        /// key renamed here must be renamed there too.
        /// </summary>
        internal SerialiseResult Serialise(IdentityManagementAuthentication authentication, string section_name)
        {
            var result = new SerialiseResult();

            _config.SaveChangedSetting(section_name, "IdentityManagement.Enabled", _defaultServerAuthenticationSettings.Enabled, authentication.Enabled);
            _config.SaveChangedSetting(section_name, "IdentityManagement.Authority", _defaultServerAuthenticationSettings.Authority, authentication.Authority);
            _config.SaveChangedSetting(section_name, "IdentityManagement.ClientId", _defaultServerAuthenticationSettings.ClientId, authentication.ClientId);
            _config.SaveChangedEncryptedSetting(section_name, "IdentityManagement.ClientSecret", _defaultServerAuthenticationSettings.ClientSecret, authentication.ClientSecret);

            return result;
        }

        /// <summary>
        /// Reads the four keys back, so any key missing from the section leaves the matching
        /// default from _defaultServerAuthenticationSettings on the object. The client secret is
        /// read with the encrypted getter that pairs with the encrypted save.
        /// </summary>
        internal DeserialiseResult Deserialise(IdentityManagementAuthentication authentication, string section_name, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();

            authentication.Enabled = _config.GetSetting(section_name, "IdentityManagement.Enabled", _defaultServerAuthenticationSettings.Enabled);
            authentication.Authority = _config.GetSetting(section_name, "IdentityManagement.Authority", _defaultServerAuthenticationSettings.Authority);
            authentication.ClientId = _config.GetSetting(section_name, "IdentityManagement.ClientId", _defaultServerAuthenticationSettings.ClientId);
            authentication.ClientSecret = _config.GetEncryptedSetting(section_name, "IdentityManagement.ClientSecret", _defaultServerAuthenticationSettings.ClientSecret);

            return result;
        }

        /// <summary>
        /// Builds the per-profile key prefix, ending in a dot so key names can be appended
        /// directly. A parent prefix "P" and index 2 give "P.2.", so the name key is "P.2.Name".
        /// </summary>
        private static string ImportConnectorProfileSettingsPrefix(string parent_settings_prefix, int index) => $"{parent_settings_prefix}.{index}.";

        /// <summary>
        /// Writes one profile's five scalar keys under its indexed prefix, then the connection
        /// profile reference under a prefix built from the same text, then the connector settings,
        /// merging the nested results. RemoveImportConnectorProfile removes this same key set, so
        /// any key added here needs a matching removal there.
        /// </summary>
        internal SerialiseResult Serialise(ImportConnectorProfile profile, int index, string section_name, string parent_setting_prefix)
        {
            var result = new SerialiseResult();
            //
            var setting_prefix = ImportConnectorProfileSettingsPrefix(parent_setting_prefix, index);
            _config.SaveChangedSetting(section_name, setting_prefix + "ConnectorActionId", _defaultImportConnectorProfile.ConnectorActionId, profile.ConnectorActionId);
            _config.SaveChangedSetting(section_name, setting_prefix + "ConnectorId", _defaultImportConnectorProfile.ConnectorId, profile.ConnectorId);
            _config.SaveChangedSetting(section_name, setting_prefix + "Enabled", _defaultImportConnectorProfile.Enabled, profile.Enabled);
            _config.SaveChangedSetting(section_name, setting_prefix + "Name", _defaultImportConnectorProfile.Name, profile.Name);
            _config.SaveChangedSetting(section_name, setting_prefix + "Uid", _defaultImportConnectorProfile.Uid, profile.Uid);
            result.CombineWith(ConnectionProfileReferenceSerialiser.Serialise(profile.ConnectionProfileReference, SettingNameFormatters.CreatePrefix(setting_prefix), section_name, _config));
            result.CombineWith(SerialiseConnectorSettings(profile.ConnectorSettings, setting_prefix, section_name));
            //
            return result;
        }

        /// <summary>
        /// Reads one profile back from the same keys, using _defaultImportConnectorProfile values
        /// for missing keys. The connection profile reference is always replaced by a new instance
        /// before being filled, so any reference already on the object is discarded. Upgrades run
        /// only after all keys and connector settings are loaded, so they act on the values just
        /// read and can overwrite them.
        /// </summary>
        internal DeserialiseResult Deserialise(ImportConnectorProfile profile, int index, string section_name, string parent_setting_prefix, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            //
            var setting_prefix = ImportConnectorProfileSettingsPrefix(parent_setting_prefix, index);
            profile.ConnectorActionId = _config.GetSetting(section_name, setting_prefix + "ConnectorActionId", _defaultImportConnectorProfile.ConnectorActionId);
            profile.ConnectorId = _config.GetSetting(section_name, setting_prefix + "ConnectorId", _defaultImportConnectorProfile.ConnectorId);
            profile.Enabled = _config.GetSetting(section_name, setting_prefix + "Enabled", _defaultImportConnectorProfile.Enabled);
            profile.Name = _config.GetSetting(section_name, setting_prefix + "Name", _defaultImportConnectorProfile.Name);
            profile.Uid = _config.GetSetting(section_name, setting_prefix + "Uid", _defaultImportConnectorProfile.Uid);
            // The assignment inside the argument list stores the new reference on the profile and
            // passes that same instance to be filled.
            result.CombineWith(ConnectionProfileReferenceSerialiser.Deserialise(profile.ConnectionProfileReference = new(), SettingNameFormatters.CreatePrefix(setting_prefix), section_name, _config));
            result.CombineWith(DeserialiseConnectorSettings(profile.ConnectorSettings, setting_prefix, section_name, parent_meta));

            if (parent_meta.NeedsUpgrade)
            {
                result.CombineWith(UpgradeSettings(profile, section_name, setting_prefix, parent_meta));
            }

            return result;
        }

        /// <summary>
        /// Applies upgrade steps to a just-loaded profile according to the build that wrote the
        /// settings. Each step tests its own threshold, and the steps run in ascending order.
        /// Settings from build 4000 therefore get every step, with the last two applying only to
        /// the Outlook connector, while build 4060 gets only the Outlook steps. The returned result
        /// never carries messages; this method only logs.
        /// </summary>
        private DeserialiseResult UpgradeSettings(ImportConnectorProfile profile, string section_name, string setting_prefix, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();

            _logger.LogDebug($"Checking if any Import Connector Profile setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

            // Before 4040 the connection location lived in the profile's own key, and a stored
            // value of 1 marks use of the default connection settings. A missing key reads as 0,
            // which is not that case. The old key is removed in every case.
            if (parent_meta.BuildVersion < 4040)
            {
                // existing connector? migrate setting to connection profile reference
                var edrmsIntegrationType = _config.GetSetting("Settings", "EdrmsIntegrationType", "(None)");
                var connectionLocationEnum = _config.GetSetting(section_name, setting_prefix + "ConnectionSettingsLocation", 0);
                var connectionUsesDefaultSettings = connectionLocationEnum == 1;

                // remove executable settings
                _config.RemoveSetting(section_name, setting_prefix + "ConnectionSettingsLocation");

                // The reference is set to the one named "Default" only when the profile's
                // connector matches the global "EdrmsIntegrationType" in the "Settings" section,
                // ignoring case. The non-empty check stops an empty ConnectorId from matching an
                // empty stored type.
                if (connectionUsesDefaultSettings && !string.IsNullOrEmpty(profile.ConnectorId) && string.Equals(profile.ConnectorId, edrmsIntegrationType, StringComparison.CurrentCultureIgnoreCase))
                {
                    // connector used default connection settings - set the new connection profile reference name to that.
                    profile.ConnectionProfileReference = new ConnectionProfileReference() { Name = "Default" };
                }
            }

            if (parent_meta.BuildVersion < 4053)
            {
                // Settings from before 4053 get a freshly generated Uid in "D" form
                // (hyphen-separated hex), replacing whatever was read from the Uid key.
                profile.Uid = Guid.NewGuid().ToString("D");
            }

            // Both Outlook steps compare the connector id ignoring case, so
            // "microsoft.office365.outlook" also matches.
            if (parent_meta.BuildVersion < 4083 && string.Equals(profile.ConnectorId, "Microsoft.Office365.Outlook", StringComparison.CurrentCultureIgnoreCase))
            {
                #region Remove Outlook shared mailbox option from Settings in Connection Profile
                // migrate OAuthRegistration section to new shared mailbox Key
                _logger.LogTrace("Removing Outlook shared mailbox options from connection settings");
                const string PROP_OAUTH_REGISTRATION = "OAuthRegistration";
                const string PROP_ALLOW_SHARED_MAILBOX = "AllowSharedMailbox";
                // The OAuthRegistration value of the "Connection" group is read with an empty
                // default, so a missing key skips this step.
                var oauth_registration = GetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, "Connection", PROP_OAUTH_REGISTRATION, string.Empty);
                // For example, "Work (Shared Mailbox)" becomes "Work" and AllowSharedMailbox is
                // set to "true". A value without the suffix is left alone, and AllowSharedMailbox
                // is not written.
                if (!string.IsNullOrEmpty(oauth_registration) && oauth_registration.EndsWith("(Shared Mailbox)", StringComparison.CurrentCultureIgnoreCase))
                {
                    // migrate settings from "OAuthRegistration" to "AllowSharedMailbox" and remove "(Shared Mailbox)" from the settings value
                    oauth_registration = oauth_registration.Replace(" (Shared Mailbox)", string.Empty);
                    SetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, "Connection", PROP_OAUTH_REGISTRATION, string.Empty, oauth_registration);
                    SetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, "Connection", PROP_ALLOW_SHARED_MAILBOX, string.Empty, "true");
                }
                #endregion

                #region Remove Outlook folder strings storing folder names and migrate to new separated properties
                _logger.LogTrace("Applying Outlook mailbox settings migration");
                const string PROP_IMPORT_DOCUMENTS = "ImportDocuments";
                const string PROP_MAILBOX = "Mailbox";
                const string PROP_MAILBOX_FOLDER = "SourceMailboxFolder";
                const string PROP_MOVE_TO_MAILBOX = "MoveToMailbox";
                const string PROP_MOVE_TO_MAILBOX_FOLDER = "MoveToMailboxFolder";

                // migrate settings from "ImportDocuments.Mailbox" to "ImportDocuments.Mailbox" and "ImportDocuments.SourceMailboxFolder" (migrating old comboboxes strings 'Friendly Name || Key | Folder Name' to new 'Mailbox Address' - Folder Display Name)
                var old_mailbox_folder = GetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, PROP_IMPORT_DOCUMENTS, PROP_MAILBOX, string.Empty);
                // Here the key is written back as Mailbox and the folder as
                // SourceMailboxFolder.
                var (migrated_mailbox_folder, user_email) = TransformOldOutlookMailFolderIdentity(old_mailbox_folder);

                // migrate settings from "ImportDocuments.MoveToMailbox" to "ImportDocuments.MoveToMailbox" and "ImportDocuments.MoveToMailboxFolder" (migrating old comboboxes strings 'Friendly Name || Key | Folder Name' to new 'Mailbox Address' - Folder Display Name)
                var old_move_to_mailbox_folder = GetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, PROP_IMPORT_DOCUMENTS, PROP_MOVE_TO_MAILBOX, string.Empty);
                // Only the folder part of the old move-to value is kept: it goes to
                // MoveToMailboxFolder and the old MoveToMailbox key is removed, so the key part of
                // that value is dropped.
                var (migrated_move_to_mailbox_folder, _) = TransformOldOutlookMailFolderIdentity(old_move_to_mailbox_folder);

                // persist the new settings
                SetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, PROP_IMPORT_DOCUMENTS, PROP_MAILBOX, string.Empty, user_email);
                SetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, PROP_IMPORT_DOCUMENTS, PROP_MAILBOX_FOLDER, string.Empty, migrated_mailbox_folder);
                SetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, PROP_IMPORT_DOCUMENTS, PROP_MOVE_TO_MAILBOX_FOLDER, string.Empty, migrated_move_to_mailbox_folder);
                RemoveConnectorKey(profile.ConnectorSettings, profile.ConnectorId, PROP_IMPORT_DOCUMENTS, PROP_MOVE_TO_MAILBOX);
                #endregion
            }

            // Before 5008, Outlook filter expressions used "{from}". Every occurrence, matched
            // ignoring case, is replaced with "{from/emailAddress/address}", so "{from} eq 'x'"
            // becomes "{from/emailAddress/address} eq 'x'". Expressions without it are not
            // rewritten.
            if (parent_meta.BuildVersion < 5008 && string.Equals(profile.ConnectorId, "Microsoft.Office365.Outlook", StringComparison.CurrentCultureIgnoreCase))
            {
                const string PROP_IMPORT_DOCUMENTS = "ImportDocuments";
                const string PROP_FILTER_EXPRESSION = "FilterExpression";

                var old_filter_expression = GetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, PROP_IMPORT_DOCUMENTS, PROP_FILTER_EXPRESSION, string.Empty);
                if (!string.IsNullOrEmpty(old_filter_expression) && old_filter_expression.Contains("{from}", StringComparison.CurrentCultureIgnoreCase))
                {
                    var new_filter_expression = old_filter_expression.Replace("{from}", "{from/emailAddress/address}", StringComparison.CurrentCultureIgnoreCase);
                    _logger.LogTrace("Remapping Outlook filter expression {old} to {new}", old_filter_expression, new_filter_expression);
                    SetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, PROP_IMPORT_DOCUMENTS, PROP_FILTER_EXPRESSION, string.Empty, new_filter_expression);
                }
            }


            return result;
        }

        /// <summary>
        /// Splits an old "Friendly Name || Key | Folder Name" string; the first item returned is
        /// the unescaped folder name, and the second is the unescaped key.
        /// </summary>
        private (string, string) TransformOldOutlookMailFolderIdentity(string input)
        {
            // Null, empty or whitespace-only input gives two empty strings without logging.
            if (string.IsNullOrWhiteSpace(input))
            {
                return (string.Empty, string.Empty);
            }

            try
            {
                // The last "||" is used, so a friendly name that itself holds "||" is dropped
                // whole.
                var index_of_account_folder_split = input.LastIndexOf("||", StringComparison.OrdinalIgnoreCase);
                // Without any "||", the whole input is treated as "Key | Folder Name". For "Team
                // || key%20a | Sent%20Items", the cut leaves " key%20a | Sent%20Items". The last
                // "|" then splits off "Sent Items" as the folder, and "key a" remains as the key.
                if (index_of_account_folder_split >= 0)
                {
                    input = input.Substring(index_of_account_folder_split + 2);
                }

                var folder = string.Empty;
                var index_of_name_split = input.LastIndexOf("|", StringComparison.OrdinalIgnoreCase);
                // With no "|", the folder stays empty and all the remaining text, trimmed and
                // unescaped, becomes the key.
                if (index_of_name_split >= 0)
                {
                    // Both parts are trimmed before Uri.UnescapeDataString, so spaces around the
                    // separators are dropped while escaped spaces such as "%20" inside survive.
                    folder = Uri.UnescapeDataString(input.Substring(index_of_name_split + 1).Trim());
                    input = input.Substring(0, index_of_name_split);
                }
                var user_email = Uri.UnescapeDataString(input.Trim());
                return (folder, user_email);
            }
            catch (Exception ex)
            {
                // By this point input may already have been shortened by the steps above, so the
                // logged text can be only part of the original value.
                _logger.LogError(ex, "Unable parse outlook mailfolder identity '{Folder}'", input);
                return (string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Removes every key that Serialise writes for the profile at this index, including the
        /// connection profile reference and connector settings, and merges their results.
        /// </summary>
        private RemoveObjectResult RemoveImportConnectorProfile(int index, string section_name, string parent_setting_prefix)
        {
            var result = new RemoveObjectResult();
            //
            var setting_prefix = ImportConnectorProfileSettingsPrefix(parent_setting_prefix, index);
            _config.RemoveSetting(section_name, setting_prefix + "ConnectorActionId");
            _config.RemoveSetting(section_name, setting_prefix + "ConnectorId");
            _config.RemoveSetting(section_name, setting_prefix + "Enabled");
            _config.RemoveSetting(section_name, setting_prefix + "Name");
            _config.RemoveSetting(section_name, setting_prefix + "Uid");
            result.CombineWith(ConnectionProfileReferenceSerialiser.RemoveSettings(SettingNameFormatters.CreatePrefix(setting_prefix), section_name, _config));
            result.CombineWith(RemoveConnectorSettings(setting_prefix, section_name));
            //
            return result;
        }

        /// <summary>
        /// Writes the whole list. When fewer profiles exist now than are stored, the keys of the
        /// surplus indexes are removed first, so no stale "prefix.i." keys outlive the shorter
        /// count. With 5 stored and 3 now, indexes 3 and 4 are removed, the count becomes 3, and
        /// profiles 0 to 2 are written. Only the removal's error messages are copied into the
        /// result.
        /// </summary>
        internal SerialiseResult Serialise(List<ImportConnectorProfile> profiles, string section_name, string parent_setting_prefix)
        {
            var result = new SerialiseResult();
            //
            var old_count = _config.GetSetting(section_name, parent_setting_prefix + ".Count", 0);
            if (old_count > profiles.Count)
            {
                var remove_result = RemoveTrailingImportConnectorProfiles(new_count: profiles.Count, old_count: old_count, section_name, parent_setting_prefix);
                result.ErrorMessages.AddRange(remove_result.ErrorMessages);
            }
            _config.SaveChangedSetting(section_name, parent_setting_prefix + ".Count", 0, profiles.Count);
            for (var i = 0; i < profiles.Count; i++)
            {
                result.CombineWith(Serialise(profiles[i], i, section_name, parent_setting_prefix));
            }
            //
            return result;
        }

        /// <summary>
        /// Appends count new profiles to the list and fills each by its position. A missing count
        /// reads as 0 and adds none. Upgrades are applied per profile through parent_meta.
        /// </summary>
        internal DeserialiseResult Deserialise(List<ImportConnectorProfile> profiles, string section_name, string parent_setting_prefix, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            //
            var count = _config.GetSetting(section_name, parent_setting_prefix + ".Count", 0);
            profiles.AddRange(Enumerable.Range(0, count).Select(i => new ImportConnectorProfile()));
            for (var i = 0; i < profiles.Count; i++)
            {
                result.CombineWith(Deserialise(profiles[i], i, section_name, parent_setting_prefix, parent_meta));
            }
            //
            return result;
        }

        /// <summary>
        /// The guard returns an empty result when nothing is surplus. Otherwise indexes new_count
        /// to old_count-1 are removed; for example, new 3 and old 5 removes 3 and 4.
        /// </summary>
        private RemoveObjectResult RemoveTrailingImportConnectorProfiles(int new_count, int old_count, string section_name, string parent_setting_prefix)
        {
            var result = new RemoveObjectResult();
            if (old_count - new_count < 1)
            {
                // no count difference to figure out what records need to be removed here
                return result;
            }
            for (var i = new_count; i < old_count; i++)
            {
                result.CombineWith(RemoveImportConnectorProfile(i, section_name, parent_setting_prefix));
            }
            return result;
        }

        private static Assembly Reference { get; }
        public static Version Version { get; }

        #region Convert to/from string values

        /// <summary>
        /// Maps a stored barcode name to flags by upper-casing it and matching known names, several
        /// of which are aliases for one flag, so "qr", "QR Code" and "QR CODE" all give QRCode.
        /// Null or empty text and "UNKNOWN" return 0. A name that matches nothing is logged as a
        /// warning and returns BarcodeTypeFlags.Unknown.
        /// </summary>
        private BarcodeTypeFlags BarcodeTypeFromName(string barcode_name)
        {
            // ToUpper uses the current culture, so the match follows that culture's casing rules.
            switch ((barcode_name?.ToUpper() ?? string.Empty))
            {
                case "NONE (SEPARATOR PAGES)": return BarcodeTypeFlags.Unset_SeparatorPagesMode;
                case "NONE (FIXED PAGE COUNT)": return BarcodeTypeFlags.Unset_FixedPageCountMode;
                case "(NONE)":
                case "NONE": return BarcodeTypeFlags.Unset_NotSpecified;
                case "UNKNOWN":
                case "": return 0;
                case "INDUSTRY 2 OF 5":
                case "CODE 2/5 INDUSTRY": return BarcodeTypeFlags.Code2_5_Industry;
                case "INTLEAVED 2 OF 5":
                case "CODE 2/5 INTERLEAVED": return BarcodeTypeFlags.Code2_5_Interleaved;
                case "IATA 2 OF 5": return BarcodeTypeFlags.Code2_5_IATA;
                case "DATALOGIC 2 OF 5": return BarcodeTypeFlags.Code2_5_Datalogic;
                case "INVERT 2 OF 5": return BarcodeTypeFlags.Code2_5_Inverted;
                case "BCD MATRIX": return BarcodeTypeFlags.Code2_5_BcdMatrix;
                case "MATRIX 2 OF 5": return BarcodeTypeFlags.Code2_5_Matrix;
                case "CODE 32": return BarcodeTypeFlags.Code32;
                case "CODE 39": return BarcodeTypeFlags.Code39;
                case "CODE 39 EXTENDED": return BarcodeTypeFlags.Code39Extended;
                case "CODABAR 2": return BarcodeTypeFlags.Codabar2;
                case "CODE 93": return BarcodeTypeFlags.Code93;
                case "CODE 93 EXTENDED": return BarcodeTypeFlags.Code93Extended;
                case "CODE 128": return BarcodeTypeFlags.Code128;
                case "EAN 13": return BarcodeTypeFlags.EAN13;
                case "EAN 8": return BarcodeTypeFlags.EAN8;
                case "UPCA":
                case "UPC VERSION A CODE": return BarcodeTypeFlags.UPCA;
                case "UPCE":
                case "UPC VERSION E CODE": return BarcodeTypeFlags.UPCE;
                case "ADD 5": return BarcodeTypeFlags.Add5;
                case "ADD 2": return BarcodeTypeFlags.Add2;
                case "EAN 128":
                case "UCC128/EAN128": return BarcodeTypeFlags.EAN128;
                case "PATCH CODE":
                case "PATCHCODE": return BarcodeTypeFlags.PatchCode;
                case "POSTNET": return BarcodeTypeFlags.POSTNET;
                case "PDF417": return BarcodeTypeFlags.PDF417;
                case "DATAMATRIX": return BarcodeTypeFlags.DataMatrix;
                case "QR CODE":
                case "QR": return BarcodeTypeFlags.QRCode;
                case "ONE CODE": return BarcodeTypeFlags.OneCode;
                case "ROYAL MAIL 4 STATE": return BarcodeTypeFlags.Royal4State;
                case "AUSTRALIA POST 4 STATE":
                case "AUSTRALIAN POST 4 STATE": return BarcodeTypeFlags.AusPost4State;
                case "AUSTRALIA POST 4 STATE CUSTOM DIGITS": return BarcodeTypeFlags.AusPost4StateCustomDigits;
                case "AUSTRALIA POST 4 STATE CUSTOM ALPHA": return BarcodeTypeFlags.AusPost4StateCustomAlpha;
                case "AZTEC": return BarcodeTypeFlags.Aztec;
            }
            _logger.LogWarning("BarcodeTypeFromName - Barcode name '" + barcode_name + "' does not match known types - defaulting to 'Unknown'");
            return BarcodeTypeFlags.Unknown;
        }
        /// <summary>
        /// Any value other than the two SSL types, including undefined enum values, maps to "None".
        /// </summary>
        private static string EmailSecurityTypeToName(EmailSecurityTypes security_type) => security_type switch
        {
            EmailSecurityTypes.ExplicitSsl => "Explicit SSL/TLS",
            EmailSecurityTypes.ImplicitSsl => "Implicit SSL/TLS",
            _ => "None",
        };

        /// <summary>
        /// Negative build numbers such as -1 print as "(unknown)" in the upgrade log message; other
        /// values print as plain digits.
        /// </summary>
        private static string FormatBuildVersion(int build_version)
        {
            if (build_version < 0) return "(unknown)";
            return build_version.ToString();
        }
        #endregion

        #region Serialise/Deserialise List<> helpers

        /// <summary>
        /// Joins the items, each formatted with the given culture. A null list gives an empty
        /// string, and null items give empty entries. Decimals 1.5 and 2 joined with ";" under the
        /// invariant culture give "1.5;2".
        /// </summary>
        private static string SerialiseListToString<T>(List<T> list, string separator, CultureInfo culture_info) where T : IFormattable
        {
            return string.Join(separator, (list ?? Enumerable.Empty<T>()).Select(li => li?.ToString(null, culture_info) ?? string.Empty));
        }

        /// <summary>
        /// Null or empty text gives an empty list. Otherwise each piece is parsed with
        /// decimal.Parse, so an empty piece, such as the middle of "1;;2", throws a
        /// FormatException.
        /// </summary>
        private static List<decimal> DeserialiseDecimalListFromString(string value, char separator, CultureInfo culture_info)
        {
            return string.IsNullOrEmpty(value) ?
                    new List<decimal>() :
                    (value.Split(separator).Select(li => decimal.Parse(li, culture_info)).ToList());
        }

        /// <summary>
        /// Follows the same rules as the decimal version but uses Int32.Parse. With ',' as the
        /// separator, "4,5" gives [4, 5], while "4.5" stays one piece and throws.
        /// </summary>
        private static List<int> DeserialiseInt32ListFromString(string value, char separator, CultureInfo culture_info)
        {
            return string.IsNullOrEmpty(value) ?
                    new List<int>() :
                    (value.Split(separator).Select(li => Int32.Parse(li, culture_info)).ToList());
        }

        #endregion

        #region Escape formatted text and unescape
        /// <summary>
        /// Escapes text so that it holds no raw CR, LF or NUL. A '~' is doubled to stay distinct
        /// from escape pairs, the platform newline becomes "~n", a lone CR becomes "~r", an LF not
        /// part of the newline becomes "~l", and NUL becomes "~0". On a "\r\n" platform,
        /// "a~b\r\nc\n" becomes "a~~b~nc~l"; on a "\n" platform, "\r\n" becomes "~r~n". Null or
        /// empty input gives the empty string.
        /// </summary>
        internal static string EscapeText(string message)
        {
            if (string.IsNullOrEmpty(message)) return string.Empty;
            var stringBuilder = new StringBuilder();
            for (var i = 0; i < message.Length; i++)
            {
                var c = message[i];
                if (c == '~')
                {
                    stringBuilder.Append("~~"); // append the '~~'
                }
                else if (c == '\r')
                {
                    // A CR followed by an LF counts as one newline only where the platform newline
                    // is "\r\n". The i++ then skips the LF so it is not escaped again as "~l".
                    if (System.Environment.NewLine == "\r\n" && i + 1 < message.Length && message[i + 1] == '\n')
                    {
                        i++;
                        stringBuilder.Append("~n");
                    }
                    else
                    {
                        stringBuilder.Append("~r");
                    }
                }
                else if (c == '\n')
                {
                    if (System.Environment.NewLine == "\n")
                    {
                        stringBuilder.Append("~n");
                    }
                    else
                    {
                        stringBuilder.Append("~l");
                    }
                }
                else if (c == '\0')
                {
                    stringBuilder.Append("~0");
                }
                else
                {
                    stringBuilder.Append(c);
                }
            }
            return stringBuilder.ToString();
        }
        #endregion
    }
}
