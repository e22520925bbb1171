/*
 * Fills an ApplicationConfiguration from INI settings, mostly from the "Settings" section. Each
 * value is read through _config, with the matching member of _defaultApplicationConfiguration
 * passed as the default. The metadata object is read first, because the job-button,
 * annotation-tool and route-timeout calls and the final upgrade check all take it as input.
 * Collections and sub-objects go to other Deserialise overloads, and each DeserialiseResult they
 * return is merged into one via CombineWith. After every value is loaded, an upgrade pass runs if
 * the metadata asks for one, and the merged result is returned.
 */
using System.Linq;
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.Abstractions;
using PriraTor.Settings.Serialisers.IniSerialisers.Abstractions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Changes the passed app_config in place rather than building a new one, and returns only
        /// the merged outcome of the nested deserialise calls. The scalar reads assign directly and
        /// add nothing to the result. Callers therefore get their settings through the object they
        /// passed in, not through the return value.
        /// </summary>
        public DeserialiseResult Deserialise(ApplicationConfiguration app_config)
        {
            // Starts empty. Every nested Deserialise or UpgradeSettings call below is folded into
            // it, so its final state reflects all of them in call order.
            var rslt = new DeserialiseResult();
            // Most keys are read from this section. A few "current name" values are read from the
            // KFI, route and upload sections instead, and the Jobs list repeats the same
            // "Settings" text as a literal.
            var section_name = "Settings";
            // Must stay first. app_config.Meta is passed to the job-button, annotation-tool and
            // route-timeout calls and is tested for NeedsUpgrade at the end. Moving this call
            // lower would hand those steps metadata that has not yet been read.
            rslt.CombineWith(Deserialise(app_config.Meta, section_name));
            // Each read pairs a key string with the default taken from
            // _defaultApplicationConfiguration. The key string is the name stored in the file, and
            // it does not always match the property name. Renaming a property therefore leaves the
            // stored key unchanged, but editing a key string changes which entry is read.
            app_config.AddAuditStamp = _config.GetSetting(section_name, "AddAuditStamp", _defaultApplicationConfiguration.AddAuditStamp);
            app_config.ApplicationVersion = _config.GetSetting(section_name, "ApplicationVersion", _defaultApplicationConfiguration.ApplicationVersion);
			app_config.AuthorityServerApiKey = _config.GetSetting(section_name, "AuthorityServerApiKey", _defaultApplicationConfiguration.AuthorityServerApiKey);
            app_config.AuthorityServerTenantId = _config.GetSetting(section_name, "AuthorityServerTenantId", _defaultApplicationConfiguration.AuthorityServerTenantId);
            app_config.AuthorityServerUrl = _config.GetSetting(section_name, "AuthorityServerUrl", _defaultApplicationConfiguration.AuthorityServerUrl);
            // The stored key is "ForceQAOverride", not "ForceQA".
            app_config.ForceQA = _config.GetSetting(section_name, "ForceQAOverride", _defaultApplicationConfiguration.ForceQA);
            // Records separately whether the ForceQAOverride key is present in the section. The
            // ForceQA value alone does not show whether it came from the file or from the default
            // passed to GetSetting.
            app_config.ForceQAExists = _config.SettingExists(section_name, "ForceQAOverride");
            // Reads through a separate serialiser and gives it two keys from the same section,
            // "InitialServiceRoute" and "InitialServiceRouteUid", plus the default reference.
            app_config.InitialServiceRoute = _namedObjectReferenceIniSerialiser.Deserialise(section_name, "InitialServiceRoute", "InitialServiceRouteUid", _defaultApplicationConfiguration.InitialServiceRoute);
            app_config.LicenseServerApiKey = _config.GetSetting(section_name, "LicenseServerApiKey", _defaultApplicationConfiguration.LicenseServerApiKey);
            app_config.LicenseServerTenantId = _config.GetSetting(section_name, "LicenseServerTenantId", _defaultApplicationConfiguration.LicenseServerTenantId);
            app_config.LicenseServerUrl = _config.GetSetting(section_name, "LicenseServerUrl", _defaultApplicationConfiguration.LicenseServerUrl);
            app_config.LicensingUsingServer = _config.GetSetting(section_name, "LicensingUsingServer", _defaultApplicationConfiguration.LicensingUsingServer);
            app_config.LockAddAuditStamp = _config.GetSetting(section_name, "LockAddAuditStamp", _defaultApplicationConfiguration.LockAddAuditStamp);
            // SerialiserVersion is read here. SettingsVersion is a separate key that is read much
            // further down.
            app_config.SerialiserVersion = _config.GetSetting(section_name, "SerialiserVersion", _defaultApplicationConfiguration.SerialiserVersion);
            app_config.UseRalroTroExtensions = _config.GetSetting(section_name, "UseRalroTroExtensions", _defaultApplicationConfiguration.UseRalroTroExtensions);
            app_config.UseAuthorityServerTables = _config.GetSetting(section_name, "UseAuthorityServerTables", _defaultApplicationConfiguration.UseAuthorityServerTables);
            app_config.UseDualRoutingMode = _config.GetSetting(section_name, "UseDualRoutingMode", _defaultApplicationConfiguration.UseDualRoutingMode);
            app_config.UseSecureDelete = _config.GetSetting(section_name, "UseSecureDelete", _defaultApplicationConfiguration.UseSecureDelete);
            app_config.WarnedQuota85Percent = _config.GetSetting(section_name, "WarnedQuota85Percent", _defaultApplicationConfiguration.WarnedQuota85Percent);
            app_config.WarnedQuota95Percent = _config.GetSetting(section_name, "WarnedQuota95Percent", _defaultApplicationConfiguration.WarnedQuota95Percent);


            // These calls receive the collection objects already held by app_config, not new ones.
            // Each also gets a section name and a key constant tied to that kind of entry. The
            // seven calls run in a fixed order, and each result is merged into rslt.
            rslt.CombineWith(Deserialise(app_config.ConnectionProfiles, CONNECTION_PROFILE_SETTINGS_SECTION_NAME, CONNECTION_PROFILE_NAMES_SETTING_KEY));
            // Jobs use the literal "Settings", which is the same text as section_name. Their
            // entries therefore share the main section, while the other collections use their own
            // section constants.
            rslt.CombineWith(Deserialise(app_config.Jobs, "Settings", JOB_NAMES_SETTING_KEY));
            rslt.CombineWith(Deserialise(app_config.Kfis, KFI_SETTINGS_SECTION_NAME, KFI_NAMES_SETTING_KEY));
            rslt.CombineWith(Deserialise(app_config.Uploads, UPLOAD_SETTINGS_SECTION_NAME, UPLOAD_NAMES_SETTING_KEY));
            rslt.CombineWith(Deserialise(app_config.Routes, ROUTE_SETTINGS_SECTION_NAME, ROUTE_NAMES_SETTING_KEY));
            rslt.CombineWith(Deserialise(app_config.Reports, REPORT_SETTINGS_SECTION_NAME, REPORT_NAMES_SETTING_KEY));
			rslt.CombineWith(Deserialise(app_config.BarcodePrintTemplates, BARCODE_SETTINGS_SECTION_NAME, BARCODE_NAMES_SETTING_KEY));

            // The assignment inside the argument stores a new JobButtonsConfiguration on
            // app_config before the call, and the call receives that new object. Any instance
            // app_config held before is dropped. Meta is passed as a second argument, so it must
            // already be read at this point.
            rslt.CombineWith(Deserialise(app_config.JobButtons = new JobButtonsConfiguration(), app_config.Meta));
            // Same pattern as the line above: a new IntegrationServices object replaces the old
            // one, and that new object is what gets deserialised.
            rslt.CombineWith(Deserialise(app_config.IntegrationServices = new IntegrationServices()));
            // Unlike the sub-objects around it, this call receives the existing
            // PluginSystemProperties object. It also passes the fixed "System" text and an empty
            // string along with section_name.
            rslt.CombineWith(DeserialisePluginDictionary(app_config.PluginSystemProperties, "System", string.Empty, section_name));
            // A new ServerSettings object replaces the old one and is then deserialised, just as
            // on the lines above.
            rslt.CombineWith(Deserialise(app_config.ServerSettings = new ServerSettings()));
			// A new AnnotationToolsConfiguration replaces the old one, and Meta is passed along
			// with it, which again relies on the read at the top.
			rslt.CombineWith(Deserialise(app_config.AnnotationTools = new AnnotationToolsConfiguration(), app_config.Meta));
            
			//app_config.Meta has been deserialised
            app_config.AdminPassword = _config.GetEncryptedSetting(section_name, "AdminPassword", _defaultApplicationConfiguration.AdminPassword);
            app_config.AllowNonBatchBcrSeparators = _config.GetSetting(section_name, "AllowNonBatchBcrSeparators", _defaultApplicationConfiguration.AllowNonBatchBcrSeparators);
            app_config.AllowNonBatchSeparators = _config.GetSetting(section_name, "AllowNonBatchSeparators", _defaultApplicationConfiguration.AllowNonBatchSeparators);
            // The value is read as an int and cast back to AuditDatabaseLocations, with the
            // default also cast to int for the call. A C# enum cast does not check the number, so
            // a value outside the named members still gets through as an unnamed enum value.
            app_config.AuditDatabaseLocation = (AuditDatabaseLocations)_config.GetSetting(section_name, "AuditDatabaseLocation", (int)_defaultApplicationConfiguration.AuditDatabaseLocation);
            // Path values go through GetPathSetting rather than GetSetting, and it also receives
            // _logger. The same is done for every other directory or file path below.
            app_config.AuditDirectory = _config.GetPathSetting(section_name, "AuditDirectory", _defaultApplicationConfiguration.AuditDirectory, _logger);
            // This key contains spaces, as do the other "Audit Odbc" keys below, so it must be
            // written exactly this way to match the stored entry.
            app_config.AuditOdbcDsn = _config.GetSetting(section_name, "Audit Odbc DSN", _defaultApplicationConfiguration.AuditOdbcDsn);
            // Secret values use GetEncryptedSetting. It also reads AdminPassword, LocalPasswords,
            // the SMTP password and the module passwords.
            app_config.AuditOdbcPassword = _config.GetEncryptedSetting(section_name, "Audit Odbc Password", _defaultApplicationConfiguration.AuditOdbcPassword);
            app_config.AuditOdbcUser = _config.GetSetting(section_name, "Audit Odbc User", _defaultApplicationConfiguration.AuditOdbcUser);
            app_config.AuditOdbcUsingAccessDatabase = _config.GetSetting(section_name, "Audit Odbc UsingAccessDatabase", _defaultApplicationConfiguration.AuditOdbcUsingAccessDatabase);
            // Another int-to-enum round trip, with the same lack of range checking as
            // AuditDatabaseLocation.
            app_config.AuditDatabaseType = (AuditDatabaseType)_config.GetSetting(section_name, "AuditDatabaseType", (int)_defaultApplicationConfiguration.AuditDatabaseType);
            app_config.AuthorityServerDiscoveryProfileCacheUpdateInterval = _config.GetSetting(section_name, "AuthorityServerDiscoveryProfileCacheUpdateInterval", _defaultApplicationConfiguration.AuthorityServerDiscoveryProfileCacheUpdateInterval);
            app_config.AuthorityServerLookupTablesCacheExpirationTimeInSeconds = _config.GetSetting(section_name, "AuthorityServerLookupTablesCacheExpirationTimeInSeconds", _defaultApplicationConfiguration.AuthorityServerLookupTablesCacheExpirationTimeInSeconds);
            app_config.BarcodeFitToPreviewPane = _config.GetSetting(section_name, "BarcodeFitToPreviewPane", _defaultApplicationConfiguration.BarcodeFitToPreviewPane);
            app_config.BatchIdentifierSource = (BatchIdentifierSources)_config.GetSetting(section_name, "BatchIdentifierSource", (int)_defaultApplicationConfiguration.BatchIdentifierSource);
            app_config.BatchPrefix = _config.GetSetting(section_name, "BatchPrefix", _defaultApplicationConfiguration.BatchPrefix);
            app_config.BorderPixelCrop = _config.GetSetting(section_name, "BorderPixelCrop", _defaultApplicationConfiguration.BorderPixelCrop);
            app_config.CloseInactiveSession = _config.GetSetting(section_name, "CloseInactiveSession", _defaultApplicationConfiguration.CloseInactiveSession);
            app_config.CoversheetBarcodeLeftMarginInches = _config.GetSetting(section_name, "CoversheetBarcodeLeftMarginInches", _defaultApplicationConfiguration.CoversheetBarcodeLeftMarginInches);
            app_config.CoversheetBarcodeTopMarginInches = _config.GetSetting(section_name, "CoversheetBarcodeTopMarginInches", _defaultApplicationConfiguration.CoversheetBarcodeTopMarginInches);
            app_config.CreateInputJobFolders = _config.GetSetting(section_name, "CreateInputJobFolders", _defaultApplicationConfiguration.CreateInputJobFolders);
            app_config.CreateOutputJobFolders = _config.GetSetting(section_name, "CreateOutputJobFolders", _defaultApplicationConfiguration.CreateOutputJobFolders);
            // The stored key is "LastBarcodeName", not the property name. CurrentJobName on the
            // next line is stored as "LastSettingName" in the same way.
            app_config.CurrentBarcodePrintTemplateName = _config.GetSetting(section_name, "LastBarcodeName", _defaultApplicationConfiguration.CurrentBarcodePrintTemplateName);
            app_config.CurrentJobName = _config.GetSetting(section_name, "LastSettingName", _defaultApplicationConfiguration.CurrentJobName);
            // Read from the KFI section, not from "Settings". The "last name" value is kept with
            // the KFI entries rather than with the main settings.
            app_config.CurrentKfiName = _config.GetSetting(KFI_SETTINGS_SECTION_NAME, "LastKfiName", _defaultApplicationConfiguration.CurrentKfiName);
            app_config.CurrentReportName = _config.GetSetting(section_name, "LastReportName", _defaultApplicationConfiguration.CurrentReportName);
            // Read from the route section, as CurrentKfiName is read from the KFI section.
            app_config.CurrentRoutingName = _config.GetSetting(ROUTE_SETTINGS_SECTION_NAME, "LastRoutingName", _defaultApplicationConfiguration.CurrentRoutingName);
            // Read from the upload section, following the same pattern as the route and KFI names
            // above.
            app_config.CurrentUploadName = _config.GetSetting(UPLOAD_SETTINGS_SECTION_NAME, "LastUploadName", _defaultApplicationConfiguration.CurrentUploadName);
            app_config.DefaultGroupColumns = _config.GetSetting(section_name, "DefaultGroupColumns", _defaultApplicationConfiguration.DefaultGroupColumns);
            app_config.DefaultGroupRows = _config.GetSetting(section_name, "DefaultGroupRows", _defaultApplicationConfiguration.DefaultGroupRows);
            // The default OMR keys use a "DefaultOmr_" prefix with an underscore, while the
            // property names have none. DefaultOmrGroupDetectionMethod further down breaks this
            // pattern and is stored without the underscore.
            app_config.DefaultOmrBorderPercentage = _config.GetSetting(section_name, "DefaultOmr_BorderPercentage", _defaultApplicationConfiguration.DefaultOmrBorderPercentage);
            app_config.DefaultOmrBoxHeight = _config.GetSetting(section_name, "DefaultOmr_BoxHeight", _defaultApplicationConfiguration.DefaultOmrBoxHeight);
            app_config.DefaultOmrBoxHitValue = _config.GetSetting(section_name, "DefaultOmr_BoxHitValue", _defaultApplicationConfiguration.DefaultOmrBoxHitValue);
            app_config.DefaultOmrBoxMissValue = _config.GetSetting(section_name, "DefaultOmr_BoxMissValue", _defaultApplicationConfiguration.DefaultOmrBoxMissValue);
            app_config.DefaultOmrBoxWidth = _config.GetSetting(section_name, "DefaultOmr_BoxWidth", _defaultApplicationConfiguration.DefaultOmrBoxWidth);
            app_config.DefaultOmrDetectExpectedGroupAnswer = _config.GetSetting(section_name, "DefaultOmr_DetectExpectedGroupAnswer", _defaultApplicationConfiguration.DefaultOmrDetectExpectedGroupAnswer);
            app_config.DefaultOmrExpectedGroupAnswer = _config.GetSetting(section_name, "DefaultOmr_ExpectedGroupAnswer", _defaultApplicationConfiguration.DefaultOmrExpectedGroupAnswer);
            app_config.DefaultOmrFillMaximumPercentage = _config.GetSetting(section_name, "DefaultOmr_FillMaximumPercentage", _defaultApplicationConfiguration.DefaultOmrFillMaximumPercentage);
            app_config.DefaultOmrFillMinimumPercentage = _config.GetSetting(section_name, "DefaultOmr_FillMinimumPercentage", _defaultApplicationConfiguration.DefaultOmrFillMinimumPercentage);
            app_config.DefaultOmrFillQuestionablePercentage = _config.GetSetting(section_name, "DefaultOmr_FillQuestionablePercentage", _defaultApplicationConfiguration.DefaultOmrFillQuestionablePercentage);
            // The property is DefaultOmrNAValue, but the stored key is "DefaultOmr_BoxNAValue".
            app_config.DefaultOmrNAValue = _config.GetSetting(section_name, "DefaultOmr_BoxNAValue", _defaultApplicationConfiguration.DefaultOmrNAValue);
            app_config.DefaultOmrGroupDetectionMethod = _config.GetSetting(section_name, "DefaultOmrGroupDetectionMethod", _defaultApplicationConfiguration.DefaultOmrGroupDetectionMethod);
            app_config.DefaultSaveFileType = _config.GetSetting(section_name, "DefaultSaveFileType", _defaultApplicationConfiguration.DefaultSaveFileType);
            app_config.DefaultScanner = _config.GetSetting(section_name, "DefaultScanner", _defaultApplicationConfiguration.DefaultScanner);
            app_config.DefineOmrGroupLayoutBy = _config.GetSetting(section_name, "DefineOmrGroupLayoutBy", _defaultApplicationConfiguration.DefineOmrGroupLayoutBy);
            app_config.DiscoveryProfileListSplit = _config.GetSetting(section_name, "DiscoveryProfileListSplit", _defaultApplicationConfiguration.DiscoveryProfileListSplit);
            app_config.DiscoveryTestResultSplit = _config.GetSetting(section_name, "DiscoveryTestResultSplit", _defaultApplicationConfiguration.DiscoveryTestResultSplit);
            app_config.DisplayBatchIdentifiersAtScanBatchStart = _config.GetSetting(section_name, "DisplayBatchIdentifiersAtScanBatchStart", _defaultApplicationConfiguration.DisplayBatchIdentifiersAtScanBatchStart);
            app_config.DisplayOtherAppOnStartup = _config.GetSetting(section_name, "DisplayOtherAppOnStartup", _defaultApplicationConfiguration.DisplayOtherAppOnStartup);
            // DocumentIdentifierSource reuses the BatchIdentifierSources enum, read through the
            // same int cast as BatchIdentifierSource.
            app_config.DocumentIdentifierSource = (BatchIdentifierSources)_config.GetSetting(section_name, "DocumentIdentifierSource", (int)_defaultApplicationConfiguration.DocumentIdentifierSource);
            app_config.FitToWindow = _config.GetSetting(section_name, "FitToWindow", _defaultApplicationConfiguration.FitToWindow);
            app_config.GridHorizontalSplitterPosition = _config.GetSetting(section_name, "GridHorizontalSplitterPosition", _defaultApplicationConfiguration.GridHorizontalSplitterPosition);
            app_config.GridShowDetailsPanel = _config.GetSetting(section_name, "GridShowDetailsPanel", _defaultApplicationConfiguration.GridShowDetailsPanel);
            app_config.GridVerticalSplitterPosition = _config.GetSetting(section_name, "GridVerticalSplitterPosition", _defaultApplicationConfiguration.GridVerticalSplitterPosition);
            app_config.InactivityTimeout = _config.GetSetting(section_name, "InactivityTimeout", _defaultApplicationConfiguration.InactivityTimeout);
            app_config.BatchIdentifierPadding = _config.GetSetting(section_name, "BatchIdentifierPadding", _defaultApplicationConfiguration.BatchIdentifierPadding);
            app_config.DocumentIdentifierPadding = _config.GetSetting(section_name, "DocumentIdentifierPadding", _defaultApplicationConfiguration.DocumentIdentifierPadding);
            app_config.DailyDocumentIdentifierPadding = _config.GetSetting(section_name, "DailyDocumentIdentifierPadding", _defaultApplicationConfiguration.DailyDocumentIdentifierPadding);
            app_config.KfiOutputSplitterDistance = _config.GetSetting(section_name, "KfiOutputSplitterDistance", _defaultApplicationConfiguration.KfiOutputSplitterDistance);
            // Module passwords are stored under "<Module>Module" keys, here "KfiModule".
            // ReportingModule, RoutingModule, ScanModule and UploadModule follow the same pattern.
            app_config.KfiPassword = _config.GetEncryptedSetting(section_name, "KfiModule", _defaultApplicationConfiguration.KfiPassword);
            // KioskMode goes through the int cast too, so an unknown number from the file becomes
            // an unnamed KioskModes value without an error.
            app_config.KioskMode = (KioskModes)_config.GetSetting(section_name, "KioskMode", (int)_defaultApplicationConfiguration.KioskMode);
            app_config.LanguageMaoriUseMacrons = _config.GetSetting(section_name, "LanguageMaoriUseMacrons", _defaultApplicationConfiguration.LanguageMaoriUseMacrons);
            app_config.LastBackupType = _config.GetSetting(section_name, "LastBackupType", _defaultApplicationConfiguration.LastBackupType);
            app_config.LastCombineFileOrder = (CombineFileOrders)_config.GetSetting(section_name, "LastCombineFileOrder", (int)_defaultApplicationConfiguration.LastCombineFileOrder);
            app_config.LastDiscoveryTab = _config.GetSetting(section_name, "LastDiscoveryTab", _defaultApplicationConfiguration.LastDiscoveryTab);
            app_config.LastEditedLookup = _config.GetSetting(section_name, "LastEditedLookup", _defaultApplicationConfiguration.LastEditedLookup);
            app_config.LastImportExportDirectory = _config.GetPathSetting(section_name, "LastImportExportDirectory", _defaultApplicationConfiguration.LastImportExportDirectory, _logger);
            app_config.LastKfiTab = _config.GetSetting(section_name, "LastKfiTab", _defaultApplicationConfiguration.LastKfiTab);
            app_config.LastRegexEditSampleFilePath = _config.GetPathSetting(section_name, "LastRegexEditSampleFilePath", _defaultApplicationConfiguration.LastRegexEditSampleFilePath, _logger);
            app_config.LastRestoreType = _config.GetSetting(section_name, "LastRestoreType", _defaultApplicationConfiguration.LastRestoreType);
            app_config.LastSampleTagImage = _config.GetPathSetting(section_name, "LastSampleTagImage", _defaultApplicationConfiguration.LastSampleTagImage, _logger);
            app_config.LastSupportBundlePath = _config.GetPathSetting(section_name, "LastSupportBundlePath", _defaultApplicationConfiguration.LastSupportBundlePath, _logger);
            app_config.LDAPBaseDN = _config.GetSetting(section_name, "LDAPBaseDN", _defaultApplicationConfiguration.LDAPBaseDN);
            // These two LDAP keys are written in lower case, unlike the other LDAP keys.
            app_config.LDAPHost2Port = _config.GetSetting(section_name, "ldaphost2port", _defaultApplicationConfiguration.LDAPHost2Port);
            app_config.LDAPHostPort = _config.GetSetting(section_name, "ldaphostport", _defaultApplicationConfiguration.LDAPHostPort);
            app_config.LDAPLogin = _config.GetSetting(section_name, "LDAPLogin", _defaultApplicationConfiguration.LDAPLogin);
            app_config.LocalEmailAddresses = _config.GetSetting(section_name, "LocalEmailAddresses", _defaultApplicationConfiguration.LocalEmailAddresses);
            app_config.LocalLogin = _config.GetSetting(section_name, "LocalLogin", _defaultApplicationConfiguration.LocalLogin);
            app_config.LocalLogins = _config.GetSetting(section_name, "LocalLogins", _defaultApplicationConfiguration.LocalLogins);
            app_config.LocalPasswords = _config.GetEncryptedSetting(section_name, "LocalPasswords", _defaultApplicationConfiguration.LocalPasswords);
            // The lookups backing database choice is stored as an int and cast to
            // LookupsBackingDatabase.
            app_config.LookupsBackingDatabase = (LookupsBackingDatabase)_config.GetSetting(section_name, "LookupsBackingDatabase", (int)_defaultApplicationConfiguration.LookupsBackingDatabase);
            app_config.LookupImportExportFolder = _config.GetPathSetting(section_name, "LookupImportExportFolder", _defaultApplicationConfiguration.LookupImportExportFolder, _logger);
            app_config.MarkupFontSize = _config.GetSetting(section_name, "MarkupFontSize", _defaultApplicationConfiguration.MarkupFontSize);
            // ModuleState is stored as an int and cast to ModulePasswordState.
            app_config.ModuleState = (ModulePasswordState)_config.GetSetting(section_name, "ModuleState", (int)_defaultApplicationConfiguration.ModuleState);
            // The first OCR engine's keys use an "Ocr1_" prefix with an underscore.
            app_config.Ocr1AutoZone = _config.GetSetting(section_name, "Ocr1_AutoZone", _defaultApplicationConfiguration.Ocr1AutoZone);
            app_config.Ocr1ConfidenceThreshold = _config.GetSetting(section_name, "Ocr1_ConfidenceThreshold", _defaultApplicationConfiguration.Ocr1ConfidenceThreshold);
            app_config.Ocr1Deskew = _config.GetSetting(section_name, "Ocr1_Deskew", _defaultApplicationConfiguration.Ocr1Deskew);
            app_config.Ocr1Verify = _config.GetSetting(section_name, "Ocr1_Verify", _defaultApplicationConfiguration.Ocr1Verify);
            app_config.OtherAppPath = _config.GetPathSetting(section_name, "OtherAppPath", _defaultApplicationConfiguration.OtherAppPath, _logger);
            // The property is PagesToScanDefault, but the stored key is "DefaultPagesToScan".
            app_config.PagesToScanDefault = _config.GetSetting(section_name, "DefaultPagesToScan", _defaultApplicationConfiguration.PagesToScanDefault);
            app_config.ProblemImageFolder = _config.GetPathSetting(section_name, "ProblemImageFolder", _defaultApplicationConfiguration.ProblemImageFolder, _logger);
            // The stored key ends in "UPLOAD" in upper case, so it does not spell the property
            // name exactly.
            app_config.PromptToCreateKfiAndUpload = _config.GetSetting(section_name, "PromptToCreateKfiAndUPLOAD", _defaultApplicationConfiguration.PromptToCreateKfiAndUpload);
            app_config.RecentFiles = _config.GetSetting(section_name, "RecentFiles", _defaultApplicationConfiguration.RecentFiles);
            app_config.RecentFilesToShow = _config.GetSetting(section_name, "RecentFilesToShow", _defaultApplicationConfiguration.RecentFilesToShow);
            app_config.ReportingPassword = _config.GetEncryptedSetting(section_name, "ReportingModule", _defaultApplicationConfiguration.ReportingPassword);
            app_config.ResultsFormDataGridColumnWidths = _config.GetSetting(section_name, "ResultsFormDataGridColumnWidths", _defaultApplicationConfiguration.ResultsFormDataGridColumnWidths);
            app_config.ResultsFormGroupGridColumnWidths = _config.GetSetting(section_name, "ResultsFormGroupGridColumnWidths", _defaultApplicationConfiguration.ResultsFormGroupGridColumnWidths);
            app_config.ResultsFormRegoGridColumnWidths = _config.GetSetting(section_name, "ResultsFormRegoGridColumnWidths", _defaultApplicationConfiguration.ResultsFormRegoGridColumnWidths);
            app_config.RoutingAbortAttachLog = _config.GetSetting(section_name, "RoutingAbortAttachLog", _defaultApplicationConfiguration.RoutingAbortAttachLog);
            app_config.RoutingAbortEmailAddress = _config.GetSetting(section_name, "RoutingAbortEmailAddress", _defaultApplicationConfiguration.RoutingAbortEmailAddress);
            app_config.RoutingEmailOnAbort = _config.GetSetting(section_name, "RoutingEmailOnAbort", _defaultApplicationConfiguration.RoutingEmailOnAbort);
            app_config.RoutingPassword = _config.GetEncryptedSetting(section_name, "RoutingModule", _defaultApplicationConfiguration.RoutingPassword);
            // A new ScanViewerLayout replaces any existing one. Only ColumnCount, RowCount and
            // LastPageHoldDelay are set from the file, and any other member keeps whatever the
            // type itself starts with.
            app_config.ScanViewerLayout = new ScanViewerLayout
            {
                ColumnCount = _config.GetSetting(section_name, "ScanViewerLayoutColumnCount", _defaultApplicationConfiguration.ScanViewerLayout.ColumnCount),
                RowCount = _config.GetSetting(section_name, "ScanViewerLayoutRowCount", _defaultApplicationConfiguration.ScanViewerLayout.RowCount),
                LastPageHoldDelay = _config.GetSetting(section_name, "ScanViewerLastPageHoldDelay", _defaultApplicationConfiguration.ScanViewerLayout.LastPageHoldDelay)
            };
            app_config.ScanPassword = _config.GetEncryptedSetting(section_name, "ScanModule", _defaultApplicationConfiguration.ScanPassword);
            app_config.ServerBatchIdCounterName = _config.GetSetting(section_name, "ServerBatchIDCounterName", _defaultApplicationConfiguration.ServerBatchIdCounterName);
            app_config.ServerDocIdCounter = _config.GetSetting(section_name, "ServerDocIDCounter", _defaultApplicationConfiguration.ServerDocIdCounter);
            app_config.ServerDocIdCounterName = _config.GetSetting(section_name, "ServerDocIDCounterName", _defaultApplicationConfiguration.ServerDocIdCounterName);
            app_config.SettingsVersion = _config.GetSetting(section_name, "SettingsVersion", _defaultApplicationConfiguration.SettingsVersion);
            app_config.ShowStartupHints = _config.GetSetting(section_name, "ShowStartupHints", _defaultApplicationConfiguration.ShowStartupHints);
            // SMTP auth method and security type are both stored as ints and cast to their enums.
            app_config.SmtpAuthMethod = (EmailAuthMethods)_config.GetSetting(section_name, "SmtpAuthMethod", (int)_defaultApplicationConfiguration.SmtpAuthMethod);
            // Several SMTP keys use an upper-case "SMTP" prefix, while others in this group use
            // "Smtp". Each key is kept exactly as stored.
            app_config.SmtpHost = _config.GetSetting(section_name, "SMTPHost", _defaultApplicationConfiguration.SmtpHost);
            app_config.SmtpLogin = _config.GetSetting(section_name, "SMTPLogin", _defaultApplicationConfiguration.SmtpLogin);
            app_config.SmtpMaxRetryAttempts = _config.GetSetting(section_name, "SmtpMaxRetryAttempts", _defaultApplicationConfiguration.SmtpMaxRetryAttempts);
            app_config.SmtpPassword = _config.GetEncryptedSetting(section_name, "SMTPPassword", _defaultApplicationConfiguration.SmtpPassword);
            app_config.SmtpPort = _config.GetSetting(section_name, "SmtpPort", _defaultApplicationConfiguration.SmtpPort);
            app_config.SmtpReplyAddress = _config.GetSetting(section_name, "SMTPReplyAddress", _defaultApplicationConfiguration.SmtpReplyAddress);
            app_config.SmtpReturnReceipt = _config.GetSetting(section_name, "SMTPReturnReceipt", _defaultApplicationConfiguration.SmtpReturnReceipt);
            app_config.SmtpSecurityType = (EmailSecurityTypes)_config.GetSetting(section_name, "SmtpSecurityType", (int)_defaultApplicationConfiguration.SmtpSecurityType);
            app_config.SmtpSendersName = _config.GetSetting(section_name, "SMTPSendersName", _defaultApplicationConfiguration.SmtpSendersName);
            app_config.SmtpTimeoutSeconds = _config.GetSetting(section_name, "SmtpTimeoutSeconds", _defaultApplicationConfiguration.SmtpTimeoutSeconds);
            app_config.TemplatePreviousLocationX = _config.GetSetting(section_name, "TemplatePreviousLocationX", _defaultApplicationConfiguration.TemplatePreviousLocationX);
            app_config.TemplatePreviousLocationY = _config.GetSetting(section_name, "TemplatePreviousLocationY", _defaultApplicationConfiguration.TemplatePreviousLocationY);
            app_config.TemplatePreviousName = _config.GetSetting(section_name, "TemplatePreviousName", _defaultApplicationConfiguration.TemplatePreviousName);
            app_config.TemplatePreviousZoneType = _config.GetSetting(section_name, "TemplatePreviousZoneType", _defaultApplicationConfiguration.TemplatePreviousZoneType);
            app_config.TemplatePreviousZoom = _config.GetSetting(section_name, "TemplatePreviousZoom", _defaultApplicationConfiguration.TemplatePreviousZoom);
            // The dock position is stored as an int and cast to ThumbnailPanelDock.
            app_config.ThumbnailPanelDock = (ThumbnailPanelDock)_config.GetSetting(section_name, "ThumbnailPanelDock", (int)_defaultApplicationConfiguration.ThumbnailPanelDock);
            app_config.ThumbnailSize = _config.GetSetting(section_name, "ThumbnailSize", _defaultApplicationConfiguration.ThumbnailSize);
            // The number of widths comes from the default list, not from the file. For example,
            // with three default widths the keys UploadColumnWidth0, UploadColumnWidth1 and
            // UploadColumnWidth2 are read. Each key falls back to the default at the same index,
            // and any UploadColumnWidth3 in the file is not read. An empty default list gives an
            // empty result, and ToList builds a new list rather than reusing the default one.
            app_config.UploadColumnWidths = Enumerable.Range(0, _defaultApplicationConfiguration.UploadColumnWidths.Count)
                                                       .Select(i => _config.GetSetting(section_name, $"UploadColumnWidth{i}", _defaultApplicationConfiguration.UploadColumnWidths[i]))
                                                       .ToList();
            app_config.UploadPassword = _config.GetEncryptedSetting(section_name, "UploadModule", _defaultApplicationConfiguration.UploadPassword);
            // Works like the column widths, but the key stem is the plural
            // "UploadSplitterDistances" followed by the index. The number of entries again comes
            // from the default list.
            app_config.UploadSplitterDistances = Enumerable.Range(0, _defaultApplicationConfiguration.UploadSplitterDistances.Count)
                                                       .Select(i => _config.GetSetting(section_name, $"UploadSplitterDistances{i}", _defaultApplicationConfiguration.UploadSplitterDistances[i]))
                                                       .ToList();
            app_config.UseDefaultScanner = _config.GetSetting(section_name, "UseDefaultScanner", _defaultApplicationConfiguration.UseDefaultScanner);
            app_config.UseJobButtonInterface = _config.GetSetting(section_name, "UseJobButtonInterface", _defaultApplicationConfiguration.UseJobButtonInterface);
            app_config.UseLegacyHotKeys = _config.GetSetting(section_name, "UseLegacyHotKeys", _defaultApplicationConfiguration.UseLegacyHotKeys);
            // This key starts with a lower-case letter.
            app_config.UserDefinedTIFSoftwareTag = _config.GetSetting(section_name, "userDefinedTIFSoftwareTag", _defaultApplicationConfiguration.UserDefinedTIFSoftwareTag);
            app_config.UseScanProfiles = _config.GetSetting(section_name, "UseScanProfiles", _defaultApplicationConfiguration.UseScanProfiles);
            app_config.UseSmtpEmail = _config.GetSetting(section_name, "UseSMTPEmail", _defaultApplicationConfiguration.UseSmtpEmail);
            app_config.VisualAccessibilityMode = _config.GetSetting(section_name, "VisualAccessibilityMode", _defaultApplicationConfiguration.VisualAccessibilityMode);
            app_config.WindowsLoginName = _config.GetSetting(section_name, "WindowsLoginName", _defaultApplicationConfiguration.WindowsLoginName);
            app_config.ZoomToFit = _config.GetSetting(section_name, "ZoomToFit", _defaultApplicationConfiguration.ZoomToFit);
            
            // Runs after all scalar settings are read. It receives the RouteTimeout object already
            // on app_config, together with the section and the metadata.
            rslt.CombineWith(Deserialise(app_config.RouteTimeout, section_name, app_config.Meta));

            
            // Decided by the metadata read at the top. This check comes last so that
            // UpgradeSettings sees every value that has just been loaded.
            if (app_config.Meta.NeedsUpgrade)
            {
                // The upgrade result is merged like the others, so any problems it reports reach
                // the caller together with those from loading.
                rslt.CombineWith(UpgradeSettings(app_config, section_name));
                // Called only after UpgradeSettings has returned. If the upgrade throws, this call
                // is skipped.
                app_config.Meta.Upgrade();
            }

            // The settings themselves are returned through app_config. This result carries only
            // what the nested deserialise and upgrade calls reported.
            return rslt;
        }
    }
}
