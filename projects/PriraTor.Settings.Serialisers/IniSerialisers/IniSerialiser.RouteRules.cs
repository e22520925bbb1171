/*
 * Reads and writes routing rule settings between RouteRuleConfiguration objects and sections of
 * the INI-style store held in _config, plus a block of timeout settings. Writing a rule list
 * deletes the sections of rules whose names are gone, rewrites the semicolon-joined name list,
 * then writes each rule into its own section from RouteRuleSectionName; reading reverses this and
 * builds one rule per stored name. Each rule's redact searches and connector profiles go through
 * other Serialise and Deserialise overloads. When parent_meta.NeedsUpgrade is set, UpgradeSettings
 * rewrites values saved by older builds after the normal read and removes retired keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Use only for serialising.
        /// </summary>
        internal SerialiseResult Serialise(RouteRuleConfiguration rule,
            string parent_section_name)
        {
            // Nothing below adds errors directly; the result only collects what the nested
            // redact-search and connector-profile serialisers report.
            SerialiseResult result = new SerialiseResult();
            // Deserialise passes its rule_name to the same RouteRuleSectionName call, so a rule's
            // Name must map to the same section in both directions or its settings will not be
            // found again.
            string section_name = RouteRuleSectionName(rule.Name, parent_section_name);
            // Each call hands _config the key, the matching value from _defaultRouteRule and the
            // rule's value. Key strings must match those in Deserialise exactly, including the
            // ones that differ from the property name, such as TargetEmail for EmailToAddress.
            _config.SaveChangedSetting(section_name, "BaseFileName", _defaultRouteRule.BaseFileName, rule.BaseFileName);
            _config.SaveChangedSetting(section_name, "DisableRule", _defaultRouteRule.DisableRule, rule.DisableRule);
            _config.SaveChangedSetting(section_name, "EmailSubject", _defaultRouteRule.EmailSubject, rule.EmailSubject);
            _config.SaveChangedSetting(section_name, "TargetEmail", _defaultRouteRule.EmailToAddress, rule.EmailToAddress);
            _config.SaveChangedSetting(section_name, "TargetEmailMessage", _defaultRouteRule.EmailTextBody, rule.EmailTextBody);
            _config.SaveChangedSetting(section_name, "ExcludeKeyWords", _defaultRouteRule.ExcludeKeyWords, rule.ExcludeKeyWords);
            _config.SaveChangedSetting(section_name, "ExcludeMinMatch", _defaultRouteRule.ExcludeMinMatch, rule.ExcludeMinMatch);
            // Enum values are stored as their integer value, and Deserialise casts the integer
            // back, so renumbering NamingConflictActions would change how existing files are read.
            _config.SaveChangedSetting(section_name, "ExistingFileAction", (int)_defaultRouteRule.ExistingFileAction, (int)rule.ExistingFileAction);
            _config.SaveChangedSetting(section_name, "FastOpenPdf", _defaultRouteRule.FastOpenPdf, rule.FastOpenPdf);
            _config.SaveChangedSetting(section_name, "IncludeImageAsEmailAttachment", _defaultRouteRule.IncludeImageAsEmailAttachment, rule.IncludeImageAsEmailAttachment);
            _config.SaveChangedSetting(section_name, "IncludeKeyWords", _defaultRouteRule.IncludeKeyWords, rule.IncludeKeyWords);
            _config.SaveChangedSetting(section_name, "IncludeMinMatch", _defaultRouteRule.IncludeMinMatch, rule.IncludeMinMatch);
            _config.SaveChangedSetting(section_name, "OcrEndPage", _defaultRouteRule.OcrEndPage, rule.OcrEndPage);
            _config.SaveChangedSetting(section_name, "OcrPageSizeLessThan", _defaultRouteRule.OcrPageSizeLessThan, rule.OcrPageSizeLessThan);
            _config.SaveChangedSetting(section_name, "OcrStartPage", _defaultRouteRule.OcrStartPage, rule.OcrStartPage);
            _config.SaveChangedSetting(section_name, "OutputCopyOfDocument", _defaultRouteRule.OutputCopyOfDocument, rule.OutputCopyOfDocument);
            _config.SaveChangedSetting(section_name, "OutputCopyOfWorkingTif", _defaultRouteRule.OutputCopyOfWorkingTif, rule.OutputCopyOfWorkingTif);
            _config.SaveChangedSetting(section_name, "OutputFileType", (int)_defaultRouteRule.OutputFileType, (int)rule.OutputFileType);
            _config.SaveChangedSetting(section_name, "OutputImportedIndexFile", _defaultRouteRule.OutputImportedIndexFile, rule.OutputImportedIndexFile);
            _config.SaveChangedSetting(section_name, "OutputIncludeSubfolders", _defaultRouteRule.OutputIncludeSubfolders, rule.OutputIncludeSubfolders);
            // Only indices 0 and 1 of OutputOption are written, so both the default and the rule
            // need arrays of at least two elements here. Keys OutputOption_2 and OutputOption_4
            // belong only to the older format that UpgradeSettings converts.
            _config.SaveChangedSetting(section_name, "OutputOption_0", _defaultRouteRule.OutputOption[0], rule.OutputOption[0]);
            _config.SaveChangedSetting(section_name, "OutputOption_1", _defaultRouteRule.OutputOption[1], rule.OutputOption[1]);
            _config.SaveChangedSetting(section_name, "OutputOriginalDocument", _defaultRouteRule.OutputOriginalDocument, rule.OutputOriginalDocument);
            _config.SaveChangedSetting(section_name, "OutputOriginalDocumentOnly", _defaultRouteRule.OutputOriginalDocumentOnly, rule.OutputOriginalDocumentOnly);
            // Folder values go through the path variants of the store calls, and the matching
            // reads use GetPathSetting with the logger.
            _config.SaveChangedPathSetting(section_name, "OutputOriginalFolder", _defaultRouteRule.OutputOriginalFolder, rule.OutputOriginalFolder);
            // Redact word searches are written into this rule's section by the list overload, and
            // any errors it reports are merged into this result.
            result.CombineWith(Serialise(rule.OutputRedactWordSearches, section_name));
            _config.SaveChangedSetting(section_name, "PassThruPdfDocumentMetadata", _defaultRouteRule.PassThruPdfDocumentMetadata, rule.PassThruPdfDocumentMetadata);
            _config.SaveChangedSetting(section_name, "PassThruPdfPages", _defaultRouteRule.PassThruPdfPages, rule.PassThruPdfPages);
            _config.SaveChangedSetting(section_name, "PdfFormat", (int)_defaultRouteRule.PdfFormat, (int)rule.PdfFormat);
            // Both PDF passwords go through the encrypted variant, and Deserialise reads them back
            // with GetEncryptedSetting, so the two sides must stay paired.
            _config.SaveChangedEncryptedSetting(section_name, "PdfOwnerPassword", _defaultRouteRule.PdfOwnerPassword, rule.PdfOwnerPassword);
            _config.SaveChangedEncryptedSetting(section_name, "PdfUserPassword", _defaultRouteRule.PdfUserPassword, rule.PdfUserPassword);
            _config.SaveChangedSetting(section_name, "RecreateImportSubDirectories", _defaultRouteRule.RecreateImportSubDirectories, rule.RecreateImportSubDirectories);
            _config.SaveChangedSetting(section_name, "RetainOriginalFilename", _defaultRouteRule.RetainOriginalFilename, rule.RetainOriginalFilename);
            _config.SaveChangedPathSetting(section_name, "TargetPath", _defaultRouteRule.TargetPath, rule.TargetPath);
            _config.SaveChangedSetting(section_name, "UsePdfProtection", _defaultRouteRule.UsePdfProtection, rule.UsePdfProtection);
            _config.SaveChangedSetting(section_name, "UseTextSearchablePdf", _defaultRouteRule.UseTextSearchablePdf, rule.UseTextSearchablePdf);

            // Connector profiles are written last, under this rule's section, with an empty string
            // as the third argument.
            result.CombineWith(Serialise(rule.OutputConnectorProfiles, section_name, string.Empty));

            return result;
        }

        /// <summary>
        /// Use only for deserialising.
        /// </summary>
        internal DeserialiseResult Deserialise(RouteRuleConfiguration rule, string rule_name, string parent_section_name,
            PrimaryMetaSettings parent_meta)
        {
            // Fills the passed-in rule in place; each GetSetting call receives the matching
            // default from _defaultRouteRule as its fallback value.
            DeserialiseResult result = new DeserialiseResult();
            string section_name = RouteRuleSectionName(rule_name, parent_section_name);
            // The name is taken from the caller's list of rule names, not read from the section
            // itself.
            rule.Name = rule_name;
            rule.BaseFileName = _config.GetSetting(section_name, "BaseFileName", _defaultRouteRule.BaseFileName);
            rule.DisableRule = _config.GetSetting(section_name, "DisableRule", _defaultRouteRule.DisableRule);
            rule.EmailSubject = _config.GetSetting(section_name, "EmailSubject", _defaultRouteRule.EmailSubject);
            rule.EmailToAddress = _config.GetSetting(section_name, "TargetEmail", _defaultRouteRule.EmailToAddress);
            rule.EmailTextBody = _config.GetSetting(section_name, "TargetEmailMessage", _defaultRouteRule.EmailTextBody); 
            rule.ExcludeKeyWords = _config.GetSetting(section_name, "ExcludeKeyWords", _defaultRouteRule.ExcludeKeyWords);
            rule.ExcludeMinMatch = _config.GetSetting(section_name, "ExcludeMinMatch", _defaultRouteRule.ExcludeMinMatch);
            rule.ExistingFileAction = (NamingConflictActions)_config.GetSetting(section_name, "ExistingFileAction", (int)_defaultRouteRule.ExistingFileAction);
            rule.FastOpenPdf = _config.GetSetting(section_name, "FastOpenPdf", _defaultRouteRule.FastOpenPdf);
            rule.IncludeImageAsEmailAttachment = _config.GetSetting(section_name, "IncludeImageAsEmailAttachment", _defaultRouteRule.IncludeImageAsEmailAttachment);
            rule.IncludeKeyWords = _config.GetSetting(section_name, "IncludeKeyWords", _defaultRouteRule.IncludeKeyWords);
            rule.IncludeMinMatch = _config.GetSetting(section_name, "IncludeMinMatch", _defaultRouteRule.IncludeMinMatch);
            rule.OcrEndPage = _config.GetSetting(section_name, "OcrEndPage", _defaultRouteRule.OcrEndPage);
            rule.OcrPageSizeLessThan = _config.GetSetting(section_name, "OcrPageSizeLessThan", _defaultRouteRule.OcrPageSizeLessThan);
            rule.OcrStartPage = _config.GetSetting(section_name, "OcrStartPage", _defaultRouteRule.OcrStartPage);
            rule.OutputCopyOfDocument = _config.GetSetting(section_name, "OutputCopyOfDocument", _defaultRouteRule.OutputCopyOfDocument);
            rule.OutputCopyOfWorkingTif = _config.GetSetting(section_name, "OutputCopyOfWorkingTif", _defaultRouteRule.OutputCopyOfWorkingTif);
            rule.OutputFileType = (OutputFileTypes)_config.GetSetting(section_name, "OutputFileType", (int)_defaultRouteRule.OutputFileType);
            rule.OutputImportedIndexFile = _config.GetSetting(section_name, "OutputImportedIndexFile", _defaultRouteRule.OutputImportedIndexFile);
            rule.OutputIncludeSubfolders = _config.GetSetting(section_name, "OutputIncludeSubfolders", _defaultRouteRule.OutputIncludeSubfolders);
            // A fresh two-element array replaces whatever OutputOption held, matching the two keys
            // written by Serialise.
            rule.OutputOption = new bool[] {
                _config.GetSetting(section_name, "OutputOption_0", _defaultRouteRule.OutputOption[0]),
                _config.GetSetting(section_name, "OutputOption_1", _defaultRouteRule.OutputOption[1])
            };
            rule.OutputOriginalDocument = _config.GetSetting(section_name, "OutputOriginalDocument", _defaultRouteRule.OutputOriginalDocument);
            rule.OutputOriginalDocumentOnly = _config.GetSetting(section_name, "OutputOriginalDocumentOnly", _defaultRouteRule.OutputOriginalDocumentOnly);
            rule.OutputOriginalFolder = _config.GetPathSetting(section_name, "OutputOriginalFolder", _defaultRouteRule.OutputOriginalFolder, _logger);
            // OutputRedactWordSearches includes its own upgrade
            result.CombineWith(Deserialise(rule.OutputRedactWordSearches = new List<RedactWordSearchConfiguration>(), section_name, parent_meta));
            rule.PassThruPdfDocumentMetadata = _config.GetSetting(section_name, "PassThruPdfDocumentMetadata", _defaultRouteRule.PassThruPdfDocumentMetadata);
            rule.PassThruPdfPages = _config.GetSetting(section_name, "PassThruPdfPages", _defaultRouteRule.PassThruPdfPages);
            rule.PdfFormat = (PdfFormats)_config.GetSetting(section_name, "PdfFormat", (int)_defaultRouteRule.PdfFormat);
            rule.PdfOwnerPassword = _config.GetEncryptedSetting(section_name, "PdfOwnerPassword", _defaultRouteRule.PdfOwnerPassword);
            rule.PdfUserPassword = _config.GetEncryptedSetting(section_name, "PdfUserPassword", _defaultRouteRule.PdfUserPassword);
            rule.RecreateImportSubDirectories = _config.GetSetting(section_name, "RecreateImportSubDirectories", _defaultRouteRule.RecreateImportSubDirectories);
            rule.RetainOriginalFilename = _config.GetSetting(section_name, "RetainOriginalFilename", _defaultRouteRule.RetainOriginalFilename);
            rule.TargetPath = _config.GetPathSetting(section_name, "TargetPath", _defaultRouteRule.TargetPath, _logger);
            rule.UsePdfProtection = _config.GetSetting(section_name, "UsePdfProtection", _defaultRouteRule.UsePdfProtection);
            rule.UseTextSearchablePdf = _config.GetSetting(section_name, "UseTextSearchablePdf", _defaultRouteRule.UseTextSearchablePdf);
            
            // OutputConnectorProfiles includes its own upgrade
            result.CombineWith(Deserialise(rule.OutputConnectorProfiles = new List<OutputConnectorProfileConfiguration>(), section_name, string.Empty, parent_meta));

            // The upgrade runs after the normal read so that it can overwrite values such as
            // OutputFileType, PdfFormat and the keyword lists that were just loaded.
            if (parent_meta.NeedsUpgrade)
                result.CombineWith(UpgradeSettings(rule, section_name, parent_meta));

            return result;
        }

        private DeserialiseResult UpgradeSettings(RouteRuleConfiguration rule,
            string section_name, PrimaryMetaSettings parent_meta)
        {
            // The version checks are independent and each runs in turn, so a file from a very old
            // build passes through every block. Order matters: the OutputFormat block can set
            // UseTextSearchablePdf, which the PDF format block reads later.
            DeserialiseResult result = new DeserialiseResult();
            if (parent_meta.BuildVersion < 3174) // v5.1.5
            {
                // Deserialise old format number to generate desired outcome in current format and remove old format numbers from the file
                if (_config.SettingExists(section_name, "OutputFormat"))
                {
                    // The old number decides three properties together. For example, a stored 2
                    // gives OutputFileType Pdf with UseTextSearchablePdf true, while 1 gives Pdf
                    // with it false. Numbers outside 0 to 9 leave the values read earlier
                    // unchanged.
                    switch(_config.GetSetting(section_name, "OutputFormat", 0))
                    {
                        case 0: // Original
                            rule.OutputFileType = OutputFileTypes.Original;
                            rule.OutputOriginalDocumentOnly = false;
                            rule.UseTextSearchablePdf = false;
                            break;
                        case 1: // Text_Searchable_Pdf
                            rule.OutputFileType = OutputFileTypes.Pdf;
                            rule.OutputOriginalDocumentOnly = false;
                            rule.UseTextSearchablePdf = false;
                            break;
                        case 2: // Image_Searchable_Pdf
                            rule.OutputFileType = OutputFileTypes.Pdf;
                            rule.OutputOriginalDocumentOnly = false;
                            rule.UseTextSearchablePdf = true;
                            break;
                        case 3: // Original_Only
                            rule.OutputFileType = OutputFileTypes.Original;
                            rule.OutputOriginalDocumentOnly = true;
                            rule.UseTextSearchablePdf = false;
                            break;
                        case 4: // Tif
                            rule.OutputFileType = OutputFileTypes.MultiPageTiff;
                            rule.OutputOriginalDocumentOnly = false;
                            rule.UseTextSearchablePdf = false;
                            break;
                        case 5: // PDFA
                            rule.OutputFileType = OutputFileTypes.PdfA;
                            rule.OutputOriginalDocumentOnly = false;
                            rule.UseTextSearchablePdf = false;
                            break;
                        case 6: // Tiff_Compress
                            rule.OutputFileType = OutputFileTypes.MultiPageTiffCompress;
                            rule.OutputOriginalDocumentOnly = false;
                            rule.UseTextSearchablePdf = false;
                            break;
                        case 7: // Tiff_JBig2
                            rule.OutputFileType = OutputFileTypes.MultiPageTiffTCJbig2Slow;
                            rule.OutputOriginalDocumentOnly = false;
                            rule.UseTextSearchablePdf = false;
                            break;
                        case 8: // Tiff_JBig2Solex
                            rule.OutputFileType = OutputFileTypes.MultiPageTiffJBig2;
                            rule.OutputOriginalDocumentOnly = false;
                            rule.UseTextSearchablePdf = false;
                            break;
                        case 9: // Embedded_Pdf
                            rule.OutputFileType = OutputFileTypes.PbmMipEmbeddedInPdf;
                            rule.OutputOriginalDocumentOnly = false;
                            rule.UseTextSearchablePdf = false;
                            break;
                    }
                    // The old key is removed even when its number matched no case, so the
                    // conversion is attempted only once.
                    _config.RemoveSetting(section_name, "OutputFormat");
                }

                // Auto upgrade setting
                if (_config.SettingExists(section_name, "OutputOption_2") || _config.SettingExists(section_name, "TargetFtpServer"))
                {
                    // A profile is created only when the server value is non-empty, but the
                    // retired FTP keys below are removed whenever either trigger key exists. For
                    // example, OutputOption_2 alone with no server just deletes the keys.
                    if (!string.IsNullOrEmpty(_config.GetSetting(section_name, "TargetFtpServer", string.Empty)))
                    {
                        // The profile's Enabled flag comes from the old OutputOption_2 flag and is
                        // false when that key is absent.
                        OutputConnectorProfileConfiguration ftp = new OutputConnectorProfileConfiguration
                        {
                            Name = "FTP Output #1",
                            ConnectorId = FTP_CONNECTOR_ID,
                            Enabled = _config.GetSetting(section_name, "OutputOption_2", false),
                        };
                        // Each SetConnectorKey call receives a default and the migrated value.
                        // Port falls back to "21" and timeout to "30", and the old integer
                        // connection and security types are turned into names through the
                        // conversion helpers.
                        SetConnectorKey(ftp.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "Server", string.Empty, _config.GetSetting(section_name, "TargetFtpServer", string.Empty));
                        SetConnectorKey(ftp.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, "21", _config.GetSetting(section_name, "FtpPort", "21"));
                        SetConnectorKey(ftp.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting(section_name, "TargetFtpUsername", string.Empty));
                        SetConnectorKey(ftp.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "Password", string.Empty, _config.GetSetting(section_name, "TargetFtpPassword", string.Empty));
                        SetConnectorKey(ftp.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "ConnectionType", "Passive", FtpConnectionTypeToName((FtpConnectionTypes)_config.GetSetting(section_name, "FtpConnectionType", (int)FtpConnectionTypes.Passive)));
                        SetConnectorKey(ftp.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "ConnectTimeout", "30", _config.GetSetting(section_name, "FtpConnectTimeout", "30"));
                        SetConnectorKey(ftp.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "SecurityType", "None", FtpSecurityTypeToName((FtpSecurityTypes)_config.GetSetting(section_name, "FtpSecurityType", (int)FtpSecurityTypes.None)));
                        SetConnectorKey(ftp.ConnectorSettings, FTP_CONNECTOR_ID, "OutputDocument", "TargetFolder", string.Empty, _config.GetSetting(section_name, "FtpFolder", string.Empty));
                        rule.OutputConnectorProfiles.Add(ftp);
                    }
                    _config.RemoveSetting(section_name, "OutputOption_2");
                    _config.RemoveSetting(section_name, "TargetFtpServer");
                    _config.RemoveSetting(section_name, "FtpPort");
                    _config.RemoveSetting(section_name, "TargetFtpUsername");
                    _config.RemoveSetting(section_name, "TargetFtpPassword");
                    _config.RemoveSetting(section_name, "FtpConnectionType");
                    _config.RemoveSetting(section_name, "FtpConnectTimeout");
                    _config.RemoveSetting(section_name, "FtpSecurityType");
                    _config.RemoveSetting(section_name, "FtpFolder");
                }
                if (_config.SettingExists(section_name, "OutputOption_4") || _config.SettingExists(section_name, "TargetPrinterName"))
                {
                    // Like the FTP block, a print profile is added only for a non-empty printer
                    // name, and the two old keys are removed in either case.
                    if (!string.IsNullOrEmpty(_config.GetSetting(section_name, "TargetPrinterName", string.Empty)))
                    {
                        OutputConnectorProfileConfiguration printerOutput = new OutputConnectorProfileConfiguration
                        {
                            Name = "Print Document",
                            ConnectorId = PRINT_DOCUMENT_CONNECTOR_ID,
                            Enabled = _config.GetSetting(section_name, "OutputOption_4", false)
                        };
                        SetConnectorKey(printerOutput.ConnectorSettings, PRINT_DOCUMENT_CONNECTOR_ID, "OutputDocument", "PrinterName", string.Empty, _config.GetSetting(section_name, "TargetPrinterName", string.Empty));
                        rule.OutputConnectorProfiles.Add(printerOutput);
                    }
                    _config.RemoveSetting(section_name, "OutputOption_4");
                    _config.RemoveSetting(section_name, "TargetPrinterName");
                }
            }
            if (parent_meta.BuildVersion < 3309) // v5.1.10
            {
                // Upgrade setting into new delimiter (search words separated by char1.char2.char3 instead of char1;char2;char3)
                rule.ExcludeKeyWords = _config.GetSetting(section_name, "ExcludeKeyWords", string.Empty).Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                rule.IncludeKeyWords = _config.GetSetting(section_name, "IncludeKeyWords", string.Empty).Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
            }

            // Runs for builds below 3371 and also for builds 4000 through 4014 inclusive. For
            // example, 4010 runs this block and 3500 skips it.
            if (parent_meta.BuildVersion < 3371 || (parent_meta.BuildVersion >= 4000 && parent_meta.BuildVersion <= 4014)) // v5.1.12
            {
                // Encrypt ClientSecret for will rules
                foreach (var ocp in rule.OutputConnectorProfiles)
                {
                    // ConnectorId is lowercased before matching, so "Box" matches the box case. A
                    // null ConnectorId yields null, matches no case and leaves the profile
                    // unchanged.
                    switch(ocp.ConnectorId?.ToLowerInvariant())
                    {
                        case "box":
                        case "dropbox":
                        case "google.drive":
                        case "microsoft.onedrive":
                            // The stored ClientSecret is read and written back through
                            // _config.EncryptValue, for the four listed connector kinds only.
                            string settingValue = GetConnectorKey(ocp.ConnectorSettings, ocp.ConnectorId, "Connection", "ClientSecret", string.Empty);
                            SetConnectorKey(ocp.ConnectorSettings, ocp.ConnectorId, "Connection", "ClientSecret", string.Empty, _config.EncryptValue(settingValue));
                            break;
                    }
                }
            }

            if (parent_meta.BuildVersion < 4084) // v5.1.21
            {
                // Updated PDF format settings
                int pdfspecificationversion = _config.GetSetting(section_name, "PdfSpecificationVersion", (int)PdfSpecificationVersions.PDFv1_7);
                bool usepdfa = _config.GetSetting(section_name, "UsePdfA", false);

                // Version 1.4 takes priority over UsePdfA. Otherwise UsePdfA with
                // UseTextSearchablePdf gives PdfAClassicOcr, UsePdfA alone gives PdfAClassic, and
                // anything else gives Pdf17. For example, a missing version with UsePdfA true and
                // text search off gives PdfAClassic.
                if (pdfspecificationversion == (int)PdfSpecificationVersions.PDFv1_4)
                    rule.PdfFormat = PdfFormats.Pdf14;
                else
                {
                    if (usepdfa && rule.UseTextSearchablePdf)
                        rule.PdfFormat = PdfFormats.PdfAClassicOcr;
                    else if (usepdfa && !rule.UseTextSearchablePdf)
                        rule.PdfFormat = PdfFormats.PdfAClassic;
                    else
                        rule.PdfFormat = PdfFormats.Pdf17;
                }
                // Both old keys are removed so that the next load takes PdfFormat from its own
                // key.
                _config.RemoveSetting(section_name, "PdfSpecificationVersion");
                _config.RemoveSetting(section_name, "UsePdfA");
            }

            return result;
        }

        // deletes any parts of the config file that are associated with the rule
        // but don't otherwise have any effect on the file itself
        private RemoveObjectResult RemoveRouteRule(string rule_name, string parent_section_name)
        {
            // Deleting the section is the only action taken here, so the returned result never
            // carries errors from this method.
            RemoveObjectResult result = new RemoveObjectResult();
            string section_name = RouteRuleSectionName(rule_name, parent_section_name);
            _config.DeleteSection(section_name);
            return result;
        }
        
        internal SerialiseResult Serialise(List<RouteRuleConfiguration> rules, string section_name)
        {
            SerialiseResult result = new SerialiseResult();
            // get the rule names..
            var existing_rule_names = _config.GetSetting(section_name, RULE_NAMES_KEY, "UNMATCHED")?.Split(';') ?? new string[0];
            
            // Rules with a null or empty name are left out of the stored name list.
            var rule_names = rules.Select(rule => rule.Name).Where(name => !string.IsNullOrEmpty(name)).Cast<string>().ToArray();

            // Any stored name not in the new list loses its section. For example, stored "A;B;C"
            // against new rules A and C deletes B's section, and the key becomes "A;C".
            foreach (var removed_rule in existing_rule_names.Except(rule_names).Where(name => !string.IsNullOrEmpty(name)).Cast<string>())
            {
                var remove_result = RemoveRouteRule(removed_rule, section_name);
                result.ErrorMessages.AddRange(remove_result.ErrorMessages);
            }

            // The name list is saved before the rules themselves, joined with semicolons in list
            // order; Deserialise relies on that order to pair each name with a rule.
            _config.SaveSetting(section_name, RULE_NAMES_KEY, string.Join(";", rule_names));

            for (int i = 0; i < rules.Count; i++)
            {
                // Each rule is written into its own section under section_name, and the errors of
                // every rule are merged into one result.
                result.CombineWith(Serialise(rules[i], section_name));
            }

            return result;
        }

        internal DeserialiseResult Deserialise(List<RouteRuleConfiguration> rules, string section_name, PrimaryMetaSettings parent_meta)
        {
            DeserialiseResult result = new DeserialiseResult();
            
            // The stored value is split on semicolons, and each piece becomes one rule.
            var rule_names = _config.GetSetting(section_name, RULE_NAMES_KEY, "UNMATCHED")?.Split(';') ?? new string[0];
            
            // One new RouteRuleConfiguration is appended for each stored name.
            rules.AddRange(Enumerable.Range(0, rule_names.Length).Select(i => new RouteRuleConfiguration()).ToList());

            // The loop pairs rules[i] with rule_names[i] from index 0, so the list is expected to
            // be empty on entry; rules already present would take the first names.
            for (int i = 0; i < rules.Count; i++)
            {
                result.CombineWith(Deserialise(rules[i], rule_names[i], section_name, parent_meta));
            }

            return result;
        }

        private RemoveObjectResult RemoveAllRuleSections(string section_name)
        {
            // Reads the current name list the same way Deserialise does and removes the section of
            // each listed rule.
            var defined_rule_names = _config.GetSetting(section_name, RULE_NAMES_KEY, "UNMATCHED")?.Split(';') ?? new string[0];
            return RemoveRuleSections(defined_rule_names, section_name);
        }

        private RemoveObjectResult RemoveRuleSections(IList<string> rule_names, string section_name)
        {
            RemoveObjectResult result = new RemoveObjectResult();
            // Each name is removed in turn and the results are combined into one.
            foreach (var rule_name in rule_names)
            {
                result.CombineWith(RemoveRouteRule(rule_name, section_name));
            }
            return result;
        }

        /// <summary>
        /// Timeout values are written straight into section_name with a Timeout prefix on each key,
        /// rather than into a rule's own section.
        /// </summary>
        internal SerialiseResult Serialise(RouteTimeoutConfiguration timeout_configuration, string section_name)
        {
            SerialiseResult result = new SerialiseResult();

            _config.SaveChangedSetting(section_name, "TimeoutLimitMinutes", _DefaultRouteTimeoutConfiguration.LimitMinutes, timeout_configuration.LimitMinutes);
            _config.SaveChangedSetting(section_name, "TimeoutEmailNotification", _DefaultRouteTimeoutConfiguration.EmailNotification, timeout_configuration.EmailNotification);
            _config.SaveChangedSetting(section_name, "TimeoutEmailAddresses", _DefaultRouteTimeoutConfiguration.EmailAddresses, timeout_configuration.EmailAddresses);

            return result;
        }

        internal DeserialiseResult Deserialise(RouteTimeoutConfiguration timeout_configuration, string section_name, PrimaryMetaSettings parent_meta)
        {
            DeserialiseResult result = new DeserialiseResult();

            // Each value falls back to the matching _DefaultRouteTimeoutConfiguration value, using
            // the same three keys that Serialise writes.
            timeout_configuration.LimitMinutes = _config.GetSetting(section_name, "TimeoutLimitMinutes", _DefaultRouteTimeoutConfiguration.LimitMinutes);
            timeout_configuration.EmailNotification = _config.GetSetting(section_name, "TimeoutEmailNotification", _DefaultRouteTimeoutConfiguration.EmailNotification);
            timeout_configuration.EmailAddresses = _config.GetSetting(section_name, "TimeoutEmailAddresses", _DefaultRouteTimeoutConfiguration.EmailAddresses);

            return result;
        }

        /// <summary>
        /// Builds a section name by putting "ScanProfiles_" in front of the parent name; for
        /// example, "Main" becomes "ScanProfiles_Main".
        /// </summary>
        private static string ScanProfileSection(string parent_name) { return "ScanProfiles_" + parent_name; }
    }
}
