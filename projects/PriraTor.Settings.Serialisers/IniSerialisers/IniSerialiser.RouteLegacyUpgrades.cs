/*
 * Upgrades legacy flat keys in a route's INI section into structured route objects: PDF and image
 * render profiles, FTP, POP3, IMAP and Run Command import connector profiles, and a "Default"
 * enhancement profile. Each upgrade method reads keys through _config, builds or updates objects
 * on the RouteConfiguration, then removes the keys it handles whether or not anything was copied,
 * so a second pass finds nothing left to copy. Call order matters because of shared keys: the POP3
 * and IMAP upgrades both read the slot-1 email keys that RemoveLegacyRouteEmailImportSettings
 * deletes, and GetRouteEnhancementProfile reads the keys that RemoveLegacyRouteEnhancementSettings
 * deletes, so each removal has to run after the methods that read those keys. Otherwise the
 * readers see no key and fall back to their defaults.
 */
using PriraTor.Collections;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Drawing;
using PriraTor.Environment.Windows;
using PriraTor.Primitives.Json.Extensions;
using PriraTor.Settings.Serialisers.Abstractions;
using PriraTor.Settings.Serialisers.IniSerialisers.LegacyUpgrades;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using NodaTime.Text;
using System;
using System.Linq;



namespace PriraTor.Settings.Serialisers.IniSerialisers {
    public partial class IniSerialiser {
        /// <summary>
        /// Folds the legacy resolution and colour conversion keys into the Pdf render profile, and
        /// the resolution keys into the Image render profile. The found flags tell a key that is
        /// missing apart from one set to 0, so a profile field is overwritten only when its key
        /// exists. When none of the keys exist, no profile is touched and only the cleanup runs.
        /// The method always returns true.
        /// </summary>
        private bool CopyLegacySettingsToRenderProfiles(RouteConfiguration route, string section_name) {
            // Pdf Render Profile

            int resolution_min = 0;
            int resolution_max = 0;
            var resolution_min_found = false;
            var resolution_max_found = false;

            // The single PdfImportResolution key seeds both bounds; the Min and Max checks below
            // run later and can override either one. For example, PdfImportResolution=300 with
            // PdfImportResolutionMax=600 gives min 300 and max 600.
            if (this._config.SettingExists(section_name, "PdfImportResolution")) {
                resolution_min = this._config.GetSetting(section_name, "PdfImportResolution", 0);
                resolution_min_found = true;

                resolution_max = this._config.GetSetting(section_name, "PdfImportResolution", 0);
                resolution_max_found = true;
            }

            // This check must stay after the single-key check so that the specific Min key wins
            // over the shared PdfImportResolution value.
            if (this._config.SettingExists(section_name, "PdfImportResolutionMin")) {
                resolution_min = this._config.GetSetting(section_name, "PdfImportResolutionMin", 0);
                resolution_min_found = true;
            }

            if (this._config.SettingExists(section_name, "PdfImportResolutionMax")) {
                resolution_max = this._config.GetSetting(section_name, "PdfImportResolutionMax", 600);
                resolution_max_found = true;
            }

            var colour_conversion = String.Empty;
            var colour_conversion_found = false;

            if (this._config.SettingExists(section_name, "ImportPdfColourConversion")) {
                colour_conversion = this._config.GetSetting(section_name, "ImportPdfColourConversion", "Auto Detect");
                colour_conversion_found = true;
            }


            // The non-short-circuit | gives the same result as || here, since every operand is a
            // plain local bool.
            if (resolution_min_found | resolution_max_found | colour_conversion_found) {
                this._logger.LogDebug("Copying legacy route settings into pdf render profile");
                // Gets the Pdf-type entry from route.InputRenderProfiles through
                // RenderProfileByTypeAddMissing, and only the fields whose legacy keys were found
                // are assigned on it.
                var pdf_profile = RenderProfileByTypeAddMissing(route.InputRenderProfiles, RenderTypes.Pdf);
                if (resolution_min_found) { pdf_profile.PdfImportResolutionMin = resolution_min; }
                if (resolution_max_found) { pdf_profile.PdfImportResolutionMax = resolution_max; }
                if (colour_conversion_found) { pdf_profile.ImportPdfColourConversion = colour_conversion; }
            }

            // Image Render Profile

            if (resolution_min_found | resolution_max_found) {
                // The image profile receives the same resolution bounds as the PDF profile; the
                // colour conversion value is applied only to the PDF profile.
                this._logger.LogDebug("Copying legacy route settings into image render profile");
                var image_profile = RenderProfileByTypeAddMissing(route.InputRenderProfiles, RenderTypes.Image);
                if (resolution_min_found) { image_profile.ImageResolutionMin = resolution_min; }
                if (resolution_max_found) { image_profile.ImageResolutionMax = resolution_max; }
            }

            // Cleanup legacy settings
            this._config.RemoveSetting(section_name, "PdfImportResolution");
            // Removal is unconditional and comes after the copy, so a later call finds none of
            // these keys and leaves the profiles unchanged.
            this._config.RemoveSetting(section_name, "PdfImportResolutionMin");
            this._config.RemoveSetting(section_name, "PdfImportResolutionMax");
            this._config.RemoveSetting(section_name, "ImportPdfColourConversion");

            return true;
        }
        /// <summary>
        /// Copies only the slot-0 FTP keys into one connector profile, and only when
        /// FtpImportServer0 is non-empty. The cleanup below still removes the indexed keys for
        /// slots 0 through 3. The method always returns true.
        /// </summary>
        private bool UpgradeLegacyFtpImportSettings(RouteConfiguration route, string section_name) {
            // FTP

            if (!String.IsNullOrEmpty(this._config.GetSetting(section_name, "FtpImportServer0", string.Empty))) {
                // Each call creates a fresh profile and appends it, so running this again while
                // FtpImportServer0 is still present would add a second FTP connector.
                var ftp_connector = ImportConnectorProfile.CreateNew();
                this._logger.LogDebug("Copying legacy FTP import settings to an import connector profile");

                ftp_connector.Name = "FTP Import #1";
                ftp_connector.ConnectorId = FTP_CONNECTOR_ID;
                // The connector is enabled when either the per-slot flag or the section-wide
                // ImportFtpFiles flag is true.
                ftp_connector.Enabled = this._config.GetSetting(section_name, "FtpImportEnabled0", false)
                    || this._config.GetSetting(section_name, "ImportFtpFiles", false);

                // Copy Connection Settings

                SetConnectorKey(ftp_connector.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "Server", string.Empty, this._config.GetSetting(section_name, "FtpImportServer0", string.Empty));
                // Each SetConnectorKey call passes the connector id, a group ("Connection" or
                // "ImportDocuments"), a key, a default string and the legacy value. The port is
                // read as a string with "21" as its fallback.
                SetConnectorKey(ftp_connector.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, "21", this._config.GetSetting(section_name, "FtpImportPort0", "21"));
                SetConnectorKey(ftp_connector.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, this._config.GetSetting(section_name, "FtpImportUser0", string.Empty));
                SetConnectorKey(ftp_connector.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "Password", string.Empty, this._config.GetSetting(section_name, "FtpImportPassword0", string.Empty));
                // The legacy connection type is stored as an int, cast to FtpConnectionTypes and
                // turned into a name by FtpConnectionTypeToName; a missing key reads as Active.
                SetConnectorKey(ftp_connector.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "ConnectionType", "Passive", FtpConnectionTypeToName((FtpConnectionTypes)this._config.GetSetting(section_name, "FtpImportConnectionType0", (int)FtpConnectionTypes.Active)));
                SetConnectorKey(ftp_connector.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "ConnectTimeout", "30", this._config.GetSetting(section_name, "FtpImportConnectTimeout0", "30"));
                // The security type follows the same int-to-enum-to-name path, and a missing key
                // reads as FtpSecurityTypes.None.
                SetConnectorKey(ftp_connector.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "SecurityType", "None", FtpSecurityTypeToName((FtpSecurityTypes)this._config.GetSetting(section_name, "FtpImportSecurityType0", (int)FtpSecurityTypes.None)));

                // Copy Document Import Settings

                SetConnectorKey(ftp_connector.ConnectorSettings, FTP_CONNECTOR_ID, "ImportDocuments", "ImportFolder", string.Empty, this._config.GetSetting(section_name, "FtpImportFolder0", string.Empty));
                // FtpImportFileCountLimit has no slot suffix, so it applies to the route as a
                // whole rather than to one FTP slot.
                SetConnectorKey(ftp_connector.ConnectorSettings, FTP_CONNECTOR_ID, "ImportDocuments", "FileCountLimit", "0", this._config.GetSetting(section_name, "FtpImportFileCountLimit", "0"));

                // Add the finished connector profile
                route.ImportFolderConnectorProfiles.Add(ftp_connector);
            }

            // Cleanup legacy settings
            this._logger.LogDebug("Removing legacy FTP import settings");
            // Removes the slot-suffixed keys for indices 0 to 3, although only index 0 was copied
            // above.
            for (var i = 0; i < 4; i++) {
                this._config.RemoveSetting(section_name, $"FtpImportEnabled{i}");
                this._config.RemoveSetting(section_name, $"FtpImportServer{i}");
                this._config.RemoveSetting(section_name, $"FtpImportPort{i}");
                this._config.RemoveSetting(section_name, $"FtpImportUser{i}");
                this._config.RemoveSetting(section_name, $"FtpImportPassword{i}");
                this._config.RemoveSetting(section_name, $"FtpImportConnectionType{i}");
                this._config.RemoveSetting(section_name, $"FtpImportConnectTimeout{i}");
                this._config.RemoveSetting(section_name, $"FtpImportSecurityType{i}");
                this._config.RemoveSetting(section_name, $"FtpImportFolder{i}");
            }
            // The two keys without a slot suffix are removed once, outside the loop.
            this._config.RemoveSetting(section_name, "ImportFtpFiles");
            this._config.RemoveSetting(section_name, "FtpImportFileCountLimit");

            return true;
        }
        /// <summary>
        /// Copies the slot-1 POP3 keys into one connector profile when POP3Server1 is non-empty.
        /// The email keys it shares with the IMAP upgrade (EmailDownloadCountLimit1,
        /// DownloadAttachmentsFilter, GenerateEmlFileFromEmail1 and others) are left in place here,
        /// and RemoveLegacyRouteEmailImportSettings removes them. The method always returns true.
        /// </summary>
        private bool UpgradeLegacyPop3ImportSettings(RouteConfiguration route, string section_name) {
            if (!String.IsNullOrEmpty(this._config.GetSetting(section_name, "POP3Server1", string.Empty))) {
                var pop3_connector = ImportConnectorProfile.CreateNew();
                this._logger.LogDebug("Copying legacy POP3 import settings to an import connector profile");

                pop3_connector.Name = "POP3 Import #1";
                pop3_connector.ConnectorId = POP3_CONNECTOR_ID;
                // Only DownloadEmails1 decides whether the connector is enabled; a missing key
                // leaves it disabled.
                pop3_connector.Enabled = this._config.GetSetting(section_name, "DownloadEmails1", false);

                // Copy Connection Settings

                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", "Server", string.Empty, this._config.GetSetting(section_name, "POP3Server1", string.Empty));
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, "110", this._config.GetSetting(section_name, "POP3Port1", "110"));
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, this._config.GetSetting(section_name, "POP3Username1", string.Empty));
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", "Password", string.Empty, this._config.GetSetting(section_name, "POP3Password1", string.Empty));
                // The int security type is cast to EmailSecurityTypes and turned into a name by
                // EmailSecurityTypeToName; a missing key reads as None.
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", "SecurityType", "None", EmailSecurityTypeToName((EmailSecurityTypes)this._config.GetSetting(section_name, "POP3SecurityType1", (int)EmailSecurityTypes.None)));

                // Copy Document Import Settings

                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "DownloadCountLimit", "0", this._config.GetSetting(section_name, "EmailDownloadCountLimit1", "0"));
                // The legacy filter is an int: 0 (also the value when the key is missing) maps to
                // "Import Types Only", and any other value, for example 2, maps to "All".
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "DownloadAttachmentsFilter", "Import Types Only", this._config.GetSetting(section_name, "DownloadAttachmentsFilter", 0) == 0 ? "Import Types Only" : "All");
                // Legacy bools are written as the lowercase strings "true" or "false", matching
                // the default string passed alongside them.
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "CreateEmlFileFromEmail", "false", this._config.GetSetting(section_name, "GenerateEmlFileFromEmail1", false) ? "true" : "false");
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "CreateEmailIndexFile", "false", this._config.GetSetting(section_name, "CreateEmailIndexFile1", false) ? "true" : "false");
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "ConvertHtmlBodyToXml", "false", this._config.GetSetting(section_name, "ConvertHtmlBodyToXml1", false) ? "true" : "false");
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "HtmlTagsToRemove", string.Empty, this._config.GetSetting(section_name, "EmailHtmlTagsToRemove", string.Empty));

                // EmailDocumentBaseName is read as it stands when this method runs; the IMAP
                // upgrade can rewrite it, and this read sees that rewrite only if the IMAP upgrade
                // ran first.
                SetConnectorKey(pop3_connector.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "EmailDocumentBaseName", string.Empty, this._config.GetSetting(section_name, "EmailDocumentBaseName", string.Empty));

                // Add the finished connector profile
                route.ImportFolderConnectorProfiles.Add(pop3_connector);
            }

            // Cleanup legacy settings

            this._logger.LogDebug("Removing legacy POP3 import settings");
            // Slot-2 connection keys are deleted as well, though only slot 1 is copied above.
            this._config.RemoveSetting(section_name, "DownloadEmails1");
            this._config.RemoveSetting(section_name, "POP3Server1");
            this._config.RemoveSetting(section_name, "POP3Port1");
            this._config.RemoveSetting(section_name, "POP3Username1");
            this._config.RemoveSetting(section_name, "POP3Password1");
            this._config.RemoveSetting(section_name, "DownloadEmails2");
            this._config.RemoveSetting(section_name, "POP3Server2");
            this._config.RemoveSetting(section_name, "POP3Port2");
            this._config.RemoveSetting(section_name, "POP3Username2");
            this._config.RemoveSetting(section_name, "POP3Password2");
            this._config.RemoveSetting(section_name, "POP3SecurityType");

            return true;
        }
        /// <summary>
        /// First rewrites two IMAP keys in the section, then copies the IMAP keys into one
        /// connector profile when ImapServer is non-empty. The rewrites must come first because the
        /// copy below reads ImapMailbox and EmailDocumentBaseName back from the section. The method
        /// always returns true.
        /// </summary>
        private bool UpgradeLegacyImapImportSettings(RouteConfiguration route, string section_name) {
            // apply fix to IMAP settings before upgrade

            // if ImapSubfolder setting is present, set ImapMailbox setting to Inbox/<ImapSubfolder>

            if (this._config.SettingExists(section_name, "ImapSubfolder")) {
                // Appends the subfolder to the mailbox. For example, with ImapMailbox missing and
                // ImapSubfolder=Scans, the saved mailbox is "Inbox/Scans". An empty subfolder
                // leaves the mailbox value unchanged.
                var subfolder = this._config.GetSetting(section_name, "ImapSubfolder", string.Empty);
                var mailbox = this._config.GetSetting(section_name, "ImapMailbox", "Inbox");
                // The result of SaveChangedSetting is discarded. ImapSubfolder is removed in the
                // cleanup below, so a second pass does not append the subfolder again.
                _ = this._config.SaveChangedSetting(section_name, "ImapMailbox", "Inbox", mailbox + (!string.IsNullOrEmpty(subfolder) ? "/" + subfolder : string.Empty));
            }

            // if GetFilenameFromEmailRecipientAddress setting is present and True, set EmailDocumentBaseName to <<Email:ToAddress>>

            if (this._config.SettingExists(section_name, "GetFilenameFromEmailRecipientAddress") && this._config.GetSetting(section_name, "GetFilenameFromEmailRecipientAddress", false)) {
                _ = this._config.SaveChangedSetting(section_name, "EmailDocumentBaseName", string.Empty, "<<Email:ToAddress>>");
            }

            // IMAP

            if (!String.IsNullOrEmpty(this._config.GetSetting(section_name, "ImapServer", string.Empty))) {
                var imap_connector = ImportConnectorProfile.CreateNew();
                this._logger.LogDebug("Copying legacy IMAP import settings to an import connector profile");

                imap_connector.Name = "IMAP Import #1";
                imap_connector.ConnectorId = IMAP_CONNECTOR_ID;
                // Only ImportFromImap decides whether the connector is enabled; a missing key
                // leaves it disabled.
                imap_connector.Enabled = this._config.GetSetting(section_name, "ImportFromImap", false);

                // Copy Connection Settings

                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", "Server", string.Empty, this._config.GetSetting(section_name, "ImapServer", string.Empty));
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, "143", this._config.GetSetting(section_name, "ImapPort", "143"));
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, this._config.GetSetting(section_name, "ImapUsername", string.Empty));
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", "Password", string.Empty, this._config.GetSetting(section_name, "ImapPassword", string.Empty));
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", "SecurityType", "None", EmailSecurityTypeToName((EmailSecurityTypes)this._config.GetSetting(section_name, "ImapSecurityType", (int)EmailSecurityTypes.None)));

                // Copy Document Import Settings

                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "Mailbox", "Inbox", this._config.GetSetting(section_name, "ImapMailbox", "Inbox"));
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "MoveToMailbox", "Deleted Items", this._config.GetSetting(section_name, "ImapMoveToMailbox", "Deleted Items"));
                // These ImportDocuments values come from the same slot-1 email keys that the POP3
                // upgrade reads, so both connectors get identical download, attachment, EML, index
                // and HTML options.
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "DownloadCountLimit", "0", this._config.GetSetting(section_name, "EmailDownloadCountLimit1", "0"));
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "DownloadAttachmentsFilter", "Import Types Only", this._config.GetSetting(section_name, "DownloadAttachmentsFilter", 0) == 0 ? "Import Types Only" : "All");
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "CreateEmlFileFromEmail", "false", this._config.GetSetting(section_name, "GenerateEmlFileFromEmail1", false) ? "true" : "false");
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "CreateEmailIndexFile", "false", this._config.GetSetting(section_name, "CreateEmailIndexFile1", false) ? "true" : "false");
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "ConvertHtmlBodyToXml", "false", this._config.GetSetting(section_name, "ConvertHtmlBodyToXml1", false) ? "true" : "false");
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "HtmlTagsToRemove", string.Empty, this._config.GetSetting(section_name, "EmailHtmlTagsToRemove", string.Empty));
                SetConnectorKey(imap_connector.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "EmailDocumentBaseName", string.Empty, this._config.GetSetting(section_name, "EmailDocumentBaseName", string.Empty));

                // Add the finished connector profile
                route.ImportFolderConnectorProfiles.Add(imap_connector);
            }

            // Cleanup legacy settings

            this._logger.LogDebug("Removing legacy IMAP import settings");
            // Removing ImapSubfolder and GetFilenameFromEmailRecipientAddress stops the rewrites
            // at the top of the method from running again. EmailDocumentBaseName is not removed
            // here, because POP3 also reads it and the shared email cleanup handles it.
            this._config.RemoveSetting(section_name, "ImportFromImap");
            this._config.RemoveSetting(section_name, "ImapServer");
            this._config.RemoveSetting(section_name, "ImapPort");
            this._config.RemoveSetting(section_name, "ImapUsername");
            this._config.RemoveSetting(section_name, "ImapPassword");
            this._config.RemoveSetting(section_name, "ImapSecurityType");
            this._config.RemoveSetting(section_name, "ImapMailbox");
            this._config.RemoveSetting(section_name, "ImapMoveToMailbox");
            this._config.RemoveSetting(section_name, "ImapSubfolder");
            this._config.RemoveSetting(section_name, "GetFilenameFromEmailRecipientAddress");

            return true;
        }
        /// <summary>
        /// Deletes the email keys that the POP3 and IMAP upgrades both read, including their slot-2
        /// variants. It has to run after both upgrades, or they would find the keys gone and write
        /// default values into their connectors. It always returns true.
        /// </summary>
        private bool RemoveLegacyRouteEmailImportSettings(string section_name) {
            this._logger.LogDebug("Removing legacy email import settings");
            this._config.RemoveSetting(section_name, "EmailDownloadCountLimit1");
            this._config.RemoveSetting(section_name, "GenerateEmlFileFromEmail1");
            this._config.RemoveSetting(section_name, "CreateEmailIndexFile1");
            this._config.RemoveSetting(section_name, "ConvertHtmlBodyToXml1");
            this._config.RemoveSetting(section_name, "EmailDownloadCountLimit2");
            this._config.RemoveSetting(section_name, "GenerateEmlFileFromEmail2");
            this._config.RemoveSetting(section_name, "CreateEmailIndexFile2");
            this._config.RemoveSetting(section_name, "ConvertHtmlBodyToXml2");
            this._config.RemoveSetting(section_name, "DownloadAttachmentsFilter");
            this._config.RemoveSetting(section_name, "EmailHtmlTagsToRemove");
            this._config.RemoveSetting(section_name, "EmailDocumentBaseName");
            return true;
        }
        /// <summary>
        /// Creates a Run Command connector when ImportFolderRunCommand is non-empty, then always
        /// removes that key. It always returns true.
        /// </summary>
        private bool UpgradeLegacyRunCommandImportSettings(RouteConfiguration route, string section_name) {
            // Run Command

            if (!String.IsNullOrEmpty(this._config.GetSetting(section_name, "ImportFolderRunCommand", string.Empty))) {
                var run_command_connector = ImportConnectorProfile.CreateNew();
                this._logger.LogDebug("Copying legacy Run Command import settings to an import folder connector profile");

                run_command_connector.Name = "Run Command";
                run_command_connector.ConnectorId = RUN_COMMAND_CONNECTOR_ID;
                // The connector is enabled without checking any flag. Its single setting stores
                // the command string under a key whose name is the connector id itself.
                run_command_connector.Enabled = true;

                // Copy Document Import Settings

                SetConnectorKey(run_command_connector.ConnectorSettings, RUN_COMMAND_CONNECTOR_ID, "ImportDocuments", RUN_COMMAND_CONNECTOR_ID, string.Empty, this._config.GetSetting(section_name, "ImportFolderRunCommand", string.Empty));

                // Add the finished connector profile
                route.ImportFolderConnectorProfiles.Add(run_command_connector);
            }

            // Cleanup legacy settings

            this._logger.LogDebug("Removing legacy Run Command import settings");
            this._config.RemoveSetting(section_name, "ImportFolderRunCommand");

            return true;
        }
        /// <summary>
        /// Deletes every rule section that belongs to the route, then the route section itself. It
        /// returns a fresh RemoveObjectResult that this method never changes, and the result of
        /// DeleteSection is discarded.
        /// </summary>
        private RemoveObjectResult RemoveRoute(string route_name) {
            var result = new RemoveObjectResult();

            // delete route and all rules
            var route_section_name = RouteSectionName(route_name);

            // Rule sections are removed first, using the route section name as their parent;
            // RouteRuleSectionName builds those names from the parent name.
            RemoveAllRuleSections(route_section_name);

            _ = this._config.DeleteSection(route_section_name);

            return result;
        }
        /// <summary>
        /// Builds the "Default" enhancement profile from two sources: fields that have legacy keys
        /// are read from the route section, and all others are copied from _defaultEnhanceProfile.
        /// It must be called before RemoveLegacyRouteEnhancementSettings, which deletes every key
        /// read here. The deskew type and rotation method come from helpers that branch on
        /// build_version.
        /// </summary>
        private EnhanceProfileConfiguration GetRouteEnhancementProfile(string section_name, int build_version) {
            this._logger.LogDebug("Copying legacy route settings into Default enhancement profile");
            // The resize options are packed into one string key; a missing key yields an empty
            // string, which is passed to the parser unchanged.
            var raw_resize_settings = this._config.GetSetting(section_name, "ResizeImagesUsingValue", string.Empty);
            var resize = LegacyResizeSettingsParser.ParseFromString(raw_resize_settings);

            return new EnhanceProfileConfiguration {
                Name = "Default",
                AdjustBrightness = _defaultEnhanceProfile.AdjustBrightness,
                AutoBinariseThreshold = _defaultEnhanceProfile.AutoBinariseThreshold,
                AutoCropBorderMinimumFillPercent = this._config.GetSetting(section_name, "AutoCropBorderMinimumFillPercent", 70m),
                BinariseImage = _defaultEnhanceProfile.BinariseImage,
                BlankPageHorizontalAreaPercent = this._config.GetSetting(section_name, "BlankPageHorizontalAreaPercent", 97m),
                BlankPageVerticalAreaPercent = this._config.GetSetting(section_name, "BlankPageVerticalAreaPercent", 97m),
                BlankPageWhitePercent = this._config.GetSetting(section_name, "BlankPageWhitePercent", 99.9m),
                ColumnSplits = _defaultEnhanceProfile.ColumnSplits.ToList(),
                CropBorder = this._config.GetSetting(section_name, "CropBorder", false),
                CropBorderPixels = this._config.GetSetting(section_name, "CropBorderPixels", 0),
                EraseBorder = _defaultEnhanceProfile.EraseBorder,
                EraseBorderPixels = _defaultEnhanceProfile.EraseBorderPixels,
                DeleteBlankPages = this._config.GetSetting(section_name, "DeleteBlankPages", false),
                DeskewType = UpgradeLegacyRouteDeskewType(section_name, build_version),
                Despeckle1 = this._config.GetSetting(section_name, "Despeckle1", false),
                Despeckle3 = this._config.GetSetting(section_name, "Despeckle3", false),
                DespeckleBitonalImagesOnly = this._config.GetSetting(section_name, "DespeckleBitonalImagesOnly", true),
                ImproveBlankColouredPageDeletion = this._config.GetSetting(section_name, "ImproveBlankColouredPageDeletion", false),
                Mirror = _defaultEnhanceProfile.Mirror,
                Negate = _defaultEnhanceProfile.Negate,
                PageOrder = (PageOrderTypes)this._config.GetSetting(section_name, "ReorderPages", (int)PageOrderTypes.TopDown),
                RemoveExtraSeparators = this._config.GetSetting(section_name, "RemoveExtraSeparators", false),
                RescaleDPI = resize.RescaleDpi,
                RescaleDPIHorizontal = resize.RescaleDpiHorizontal,
                RescaleDPIVertical = resize.RescaleDpiVertical,
                Resize = this._config.GetSetting(section_name, "ResizeImages", false),
                ResizeImageMode = resize.ResizeMode,
                ResizeImageLockRatio = resize.ResizeLockRatio,
                ResizeImagePaperSize = resize.PaperSize,
                ResizeImageHeight = resize.ResizeHeight,
                ResizeImageWidth = resize.ResizeWidth,
                RotatePagesRange = (EnhancePagesRanges)this._config.GetSetting(section_name, "RotatePagesRange", (int)EnhancePagesRanges.All),
                RotateFirstPageCount = this._config.GetSetting(section_name, "RotateFirstPageCount", 1),
                RotationMethod = UpgradeLegacyRouteRotationMethod(section_name, build_version),
                RowSplits = _defaultEnhanceProfile.RowSplits.ToList(),
                SplitImage = _defaultEnhanceProfile.SplitImage
            };
        }
        /// <summary>
        /// Builds older than 3297 store deskew as a bool and ignore DeskewType: false gives None,
        /// and true or a missing key gives Fast. Newer builds read DeskewType as an int, and a
        /// missing key gives Thorough. For example, build 3000 with Deskew=false gives None, and
        /// build 3300 with no DeskewType gives Thorough.
        /// </summary>
        private DeskewTypes UpgradeLegacyRouteDeskewType(string section_name, int build_version) {
            if (build_version < 3297) {
                if (!this._config.GetSetting(section_name, "Deskew", true)) {
                    return DeskewTypes.None;
                }

                return DeskewTypes.Fast;
            }

            return (DeskewTypes)this._config.GetSetting(section_name, "DeskewType", (int)DeskewTypes.Thorough);
        }
        /// <summary>
        /// Builds older than 3174 that have no RotationMethod key map the legacy bool flags in a
        /// fixed priority: RotateRight90, then Rotate180, RotateLeft90, RotateImage and
        /// RotateAutoBCR, falling back to Off. So RotateRight90 and Rotate180 both true gives
        /// Right90. Any other case reads RotationMethod as an int, with Off as its default.
        /// </summary>
        private RotationMethods UpgradeLegacyRouteRotationMethod(string section_name, int build_version) {
            if (build_version < 3174 && !this._config.SettingExists(section_name, "RotationMethod")) {
                if (this._config.GetSetting(section_name, "RotateRight90", false)) {
                    return RotationMethods.Right90;
                }

                if (this._config.GetSetting(section_name, "Rotate180", false)) {
                    return RotationMethods.Rotate180;
                }

                if (this._config.GetSetting(section_name, "RotateLeft90", false)) {
                    return RotationMethods.Left90;
                }

                // RotateImage maps to RotationMethods.FlipHorizontal, not to a rotation value.
                if (this._config.GetSetting(section_name, "RotateImage", false)) {
                    return RotationMethods.FlipHorizontal;
                }

                if (this._config.GetSetting(section_name, "RotateAutoBCR", false)) {
                    return RotationMethods.BCR;
                }

                return RotationMethods.Off;
            }

            // An old build that already has a RotationMethod key also reaches this line, so that
            // key takes precedence over the bool flags.
            return (RotationMethods)this._config.GetSetting(section_name, "RotationMethod", (int)RotationMethods.Off);
        }
        /// <summary>
        /// Deletes every key that GetRouteEnhancementProfile and its deskew and rotation helpers
        /// read, including both the old bool flags and the newer int keys. Unlike the other cleanup
        /// methods, it catches any exception, logs it and returns false; keys removed before the
        /// failure stay removed.
        /// </summary>
        private bool RemoveLegacyRouteEnhancementSettings(string section_name) {
            try {
                this._logger.LogDebug("Removing legacy route enhancement settings");

                this._config.RemoveSetting(section_name, "AutoCropBorderMinimumFillPercent");
                this._config.RemoveSetting(section_name, "BlankPageHorizontalAreaPercent");
                this._config.RemoveSetting(section_name, "BlankPageVerticalAreaPercent");
                this._config.RemoveSetting(section_name, "BlankPageWhitePercent");
                this._config.RemoveSetting(section_name, "CropBorder");
                this._config.RemoveSetting(section_name, "CropBorderPixels");
                this._config.RemoveSetting(section_name, "DeleteBlankPages");
                this._config.RemoveSetting(section_name, "Deskew");
                this._config.RemoveSetting(section_name, "DeskewType");
                this._config.RemoveSetting(section_name, "Despeckle1");
                this._config.RemoveSetting(section_name, "Despeckle3");
                this._config.RemoveSetting(section_name, "DespeckleBitonalImagesOnly");
                this._config.RemoveSetting(section_name, "ImproveBlankColouredPageDeletion");
                this._config.RemoveSetting(section_name, "ReorderPages");
                this._config.RemoveSetting(section_name, "ResizeImages");
                this._config.RemoveSetting(section_name, "ResizeImagesUsingValue");
                this._config.RemoveSetting(section_name, "Rotate180");
                this._config.RemoveSetting(section_name, "RotateAutoBCR");
                this._config.RemoveSetting(section_name, "RotateFirstPageCount");
                this._config.RemoveSetting(section_name, "RotateImage");
                this._config.RemoveSetting(section_name, "RotateLeft90");
                this._config.RemoveSetting(section_name, "RotatePagesRange");
                this._config.RemoveSetting(section_name, "RotateRight90");
                this._config.RemoveSetting(section_name, "RotationMethod");
                return true;
            } catch (Exception ex) {
                // The exception is passed as the value for the "{ex}" placeholder in the message
                // template, not as the logger's exception argument.
                this._logger.LogError("{ex}", ex);
                return false;
            }
        }
        /// <summary>
        /// Joins the parent section name and the rule name with an underscore; for example, parent
        /// "Route_A" and rule "Invoices" give "Route_A_Invoices".
        /// </summary>
        private static string RouteRuleSectionName(string  rule_name, string  parent_section_name) => parent_section_name + '_' + rule_name;
    }
}
