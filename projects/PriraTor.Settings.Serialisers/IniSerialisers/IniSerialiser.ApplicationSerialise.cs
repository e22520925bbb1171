/*
 * Writes a whole ApplicationConfiguration into the settings store held by _config. Most keys go to
 * the "Settings" section, and a few go to the KFI, route and upload sections. The method mixes
 * four kinds of write. SaveSetting writes version stamps unconditionally. SaveChangedSetting,
 * SaveChangedPathSetting and SaveChangedEncryptedSetting compare each value with
 * _defaultApplicationConfiguration. The named-object reference serialiser writes the initial
 * route. The other Serialise overloads of this partial class write nested objects and named
 * collections, and their results are merged. The method also changes its input: it assigns
 * SerialiserVersion and may pad two list properties. _config, _defaultApplicationConfiguration and
 * the reference serialiser must all be set before it is called.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    #region Public member methods

    /// <summary>
    /// Writes the whole configuration into the settings store and returns the problems that the
    /// nested serialisers collected. Scalar values go through SaveChanged* calls, which write a key
    /// only when its value differs from the matching value in _defaultApplicationConfiguration. A
    /// key left at its default is therefore absent from the store, so readers must fall back to
    /// defaults for any missing key. Key names are the on-disk contract and often differ from the
    /// property names, so renaming a key string stops existing files from loading that value.
    /// </summary>
    public SerialiseResult Serialise(ApplicationConfiguration app_config)
    {
        // Nested serialisers return their own results. Each one is merged here with CombineWith,
        // so a problem in one collection does not stop the rest of the configuration from being
        // written.
        SerialiseResult result = new SerialiseResult();

        // Every call that passes section_name writes into this section. The Jobs call spells the
        // same literal out, so changing this value alone would separate the job name list from the
        // other main-section keys.
        string section_name = "Settings";

        // Meta is written into the same "Settings" section as the scalar values that follow.
        result.CombineWith(Serialise(app_config.Meta, section_name));

        // Every SaveChanged* call takes the section, the key, the default value and the current
        // value, in that order.
        _config.SaveChangedSetting(
            section_name,
            "AddAuditStamp",
            _defaultApplicationConfiguration.AddAuditStamp,
            app_config.AddAuditStamp);

        // ApplicationVersion is saved with SaveSetting rather than SaveChangedSetting, so it is
        // written on every save regardless of the default.
        _config.SaveSetting(
            section_name,
            "ApplicationVersion",
            app_config.ApplicationVersion);

        // The authority-server API key, tenant ID and URL are three separate keys, and each one is
        // compared with its own default.
        _config.SaveChangedSetting(
            section_name,
            "AuthorityServerApiKey",
            _defaultApplicationConfiguration.AuthorityServerApiKey,
            app_config.AuthorityServerApiKey);

        _config.SaveChangedSetting(
            section_name,
            "AuthorityServerTenantId",
            _defaultApplicationConfiguration.AuthorityServerTenantId,
            app_config.AuthorityServerTenantId);

        _config.SaveChangedSetting(
            section_name,
            "AuthorityServerUrl",
            _defaultApplicationConfiguration.AuthorityServerUrl,
            app_config.AuthorityServerUrl);

        // ForceQA has no default comparison. It is written only when ForceQAExists is set, and
        // then always. Absence of the key is meaningful, and the key name is "ForceQAOverride"
        // rather than the property name.
        if (app_config.ForceQAExists)
        {
            _config.SaveSetting(
                section_name,
                "ForceQAOverride",
                app_config.ForceQA);
        }

        // The route is written as a reference through the named-object serialiser, using a name
        // key and a UID key, instead of being written inline. The default route is passed so that
        // unchanged references can be skipped in the same way as scalars.
        _namedObjectReferenceIniSerialiser.Serialise<RouteConfiguration>(
            section_name,
            "InitialServiceRoute",
            "InitialServiceRouteUid",
            _defaultApplicationConfiguration.InitialServiceRoute,
            app_config.InitialServiceRoute);

        // The license-server keys follow the same three-key pattern as the authority-server keys
        // above, each with its own default comparison.
        _config.SaveChangedSetting(
            section_name,
            "LicenseServerApiKey",
            _defaultApplicationConfiguration.LicenseServerApiKey,
            app_config.LicenseServerApiKey);

        _config.SaveChangedSetting(
            section_name,
            "LicenseServerTenantId",
            _defaultApplicationConfiguration.LicenseServerTenantId,
            app_config.LicenseServerTenantId);

        _config.SaveChangedSetting(
            section_name,
            "LicenseServerUrl",
            _defaultApplicationConfiguration.LicenseServerUrl,
            app_config.LicenseServerUrl);

        // LicensingUsingServer is a separate key from the three license-server values, so it can
        // be present or absent independently of them.
        _config.SaveChangedSetting(
            section_name,
            "LicensingUsingServer",
            _defaultApplicationConfiguration.LicensingUsingServer,
            app_config.LicensingUsingServer);

        // LockAddAuditStamp is stored apart from AddAuditStamp, which is written near the top of
        // the section, and each is compared with its own default.
        _config.SaveChangedSetting(
            section_name,
            "LockAddAuditStamp",
            _defaultApplicationConfiguration.LockAddAuditStamp,
            app_config.LockAddAuditStamp);

        app_config.SerialiserVersion = $"{Version.Major}.{Version.Minor}.{Version.Build}.{Version.Revision}";

        // SerialiserVersion is saved unconditionally so that every store records which serialiser
        // wrote it, even when it matches the default.
        _config.SaveSetting(
            section_name,
            "SerialiserVersion",
            app_config.SerialiserVersion);

        // The key name is used exactly as it stands and matches the property name.
        _config.SaveChangedSetting(
            section_name,
            "UseRalroTroExtensions",
            _defaultApplicationConfiguration.UseRalroTroExtensions,
            app_config.UseRalroTroExtensions);

        _config.SaveChangedSetting(
            section_name,
            "UseAuthorityServerTables",
            _defaultApplicationConfiguration.UseAuthorityServerTables,
            app_config.UseAuthorityServerTables);

        _config.SaveChangedSetting(
            section_name,
            "UseDualRoutingMode",
            _defaultApplicationConfiguration.UseDualRoutingMode,
            app_config.UseDualRoutingMode);

        _config.SaveChangedSetting(
            section_name,
            "UseSecureDelete",
            _defaultApplicationConfiguration.UseSecureDelete,
            app_config.UseSecureDelete);

        // The 85 and 95 percent quota flags are independent keys, and each is compared with its
        // own default.
        _config.SaveChangedSetting(
            section_name,
            "WarnedQuota85Percent",
            _defaultApplicationConfiguration.WarnedQuota85Percent,
            app_config.WarnedQuota85Percent);

        _config.SaveChangedSetting(
            section_name,
            "WarnedQuota95Percent",
            _defaultApplicationConfiguration.WarnedQuota95Percent,
            app_config.WarnedQuota95Percent);

        // Each named collection is written with its own section and the key that holds the list of
        // item names. The name list lets a reader find the individual items.
        result.CombineWith(Serialise(app_config.ConnectionProfiles, CONNECTION_PROFILE_SETTINGS_SECTION_NAME, CONNECTION_PROFILE_NAMES_SETTING_KEY));

        // Jobs use the literal "Settings", which is the same value as section_name, rather than a
        // dedicated section constant like the other collections. The job names list therefore
        // shares the main section.
        result.CombineWith(Serialise(app_config.Jobs, "Settings", JOB_NAMES_SETTING_KEY));

        // LastKfiName, written further down, goes into this same KFI section rather than the main
        // one.
        result.CombineWith(Serialise(app_config.Kfis, KFI_SETTINGS_SECTION_NAME, KFI_NAMES_SETTING_KEY));

        // LastUploadName, written further down, also goes into this upload section.
        result.CombineWith(Serialise(app_config.Uploads, UPLOAD_SETTINGS_SECTION_NAME, UPLOAD_NAMES_SETTING_KEY));

        // LastRoutingName, written further down, also goes into this route section.
        result.CombineWith(Serialise(app_config.Routes, ROUTE_SETTINGS_SECTION_NAME, ROUTE_NAMES_SETTING_KEY));

        // LastReportName, further down, is written into the main section and not into this report
        // section.
        result.CombineWith(Serialise(app_config.Reports, REPORT_SETTINGS_SECTION_NAME, REPORT_NAMES_SETTING_KEY));

        // LastBarcodeName, further down, is written into the main section and not into this
        // barcode section.
        result.CombineWith(Serialise(app_config.BarcodePrintTemplates, BARCODE_SETTINGS_SECTION_NAME, BARCODE_NAMES_SETTING_KEY));

        // This call and the integration-service, server-settings and annotation-tool calls use
        // single-argument overloads, so those overloads decide where their data goes.
        result.CombineWith(Serialise(app_config.JobButtons));

        result.CombineWith(Serialise(app_config.IntegrationServices));

        // Plugin system properties are written under the "System" name with an empty prefix, into
        // the main section.
        result.CombineWith(SerialisePluginDictionary(app_config.PluginSystemProperties, "System", string.Empty, section_name));

        // The merged result collects problems from this object just as it does for the named
        // collections above.
        result.CombineWith(Serialise(app_config.ServerSettings));

        result.CombineWith(Serialise(app_config.AnnotationTools));

        // Passwords go through SaveChangedEncryptedSetting, so the stored text is encrypted. The
        // default is passed as a plain value for the changed check.
        _config.SaveChangedEncryptedSetting(
            section_name,
            "AdminPassword",
            _defaultApplicationConfiguration.AdminPassword,
            app_config.AdminPassword);

        // The barcode-separator flag and the general separator flag are separate keys with
        // separate defaults.
        _config.SaveChangedSetting(
            section_name,
            "AllowNonBatchBcrSeparators",
            _defaultApplicationConfiguration.AllowNonBatchBcrSeparators,
            app_config.AllowNonBatchBcrSeparators);

        _config.SaveChangedSetting(
            section_name,
            "AllowNonBatchSeparators",
            _defaultApplicationConfiguration.AllowNonBatchSeparators,
            app_config.AllowNonBatchSeparators);

        // Enum values are stored as their integer values, both for the comparison and for the text
        // written. Renumbering or reordering these enum members changes the meaning of values in
        // existing stores.
        _config.SaveChangedSetting(
            section_name,
            "AuditDatabaseLocation",
            (int)_defaultApplicationConfiguration.AuditDatabaseLocation,
            (int)app_config.AuditDatabaseLocation);

        // Path settings go through SaveChangedPathSetting, which stores paths in a portable form.
        // The comparison with the default is made by that method.
        _config.SaveChangedPathSetting(
            section_name,
            "AuditDirectory",
            _defaultApplicationConfiguration.AuditDirectory,
            app_config.AuditDirectory);

        // This key name contains spaces and must be reproduced exactly by any reader.
        _config.SaveChangedSetting(
            section_name,
            "Audit Odbc DSN",
            _defaultApplicationConfiguration.AuditOdbcDsn,
            app_config.AuditOdbcDsn);

        // Of the four "Audit Odbc" keys, only this password is written encrypted. The DSN, the
        // user and the Access flag are plain.
        _config.SaveChangedEncryptedSetting(
            section_name,
            "Audit Odbc Password",
            _defaultApplicationConfiguration.AuditOdbcPassword,
            app_config.AuditOdbcPassword);

        _config.SaveChangedSetting(
            section_name,
            "Audit Odbc User",
            _defaultApplicationConfiguration.AuditOdbcUser,
            app_config.AuditOdbcUser);

        _config.SaveChangedSetting(
            section_name,
            "Audit Odbc UsingAccessDatabase",
            _defaultApplicationConfiguration.AuditOdbcUsingAccessDatabase,
            app_config.AuditOdbcUsingAccessDatabase);

        // Like AuditDatabaseLocation, this enum is compared and stored as its integer value.
        _config.SaveChangedSetting(
            section_name,
            "AuditDatabaseType",
            (int)_defaultApplicationConfiguration.AuditDatabaseType,
            (int)app_config.AuditDatabaseType);

        _config.SaveChangedSetting(
            section_name,
            "AuthorityServerDiscoveryProfileCacheUpdateInterval",
            _defaultApplicationConfiguration.AuthorityServerDiscoveryProfileCacheUpdateInterval,
            app_config.AuthorityServerDiscoveryProfileCacheUpdateInterval);

        // The key name says seconds, and the value is written as the property holds it, with no
        // unit conversion here.
        _config.SaveChangedSetting(
            section_name,
            "AuthorityServerLookupTablesCacheExpirationTimeInSeconds",
            _defaultApplicationConfiguration.AuthorityServerLookupTablesCacheExpirationTimeInSeconds,
            app_config.AuthorityServerLookupTablesCacheExpirationTimeInSeconds);

        _config.SaveChangedSetting(
            section_name,
            "BarcodeFitToPreviewPane",
            _defaultApplicationConfiguration.BarcodeFitToPreviewPane,
            app_config.BarcodeFitToPreviewPane);

        // This enum is stored as an integer, like the other enum-typed settings in this method.
        _config.SaveChangedSetting(
            section_name,
            "BatchIdentifierSource",
            (int)_defaultApplicationConfiguration.BatchIdentifierSource,
            (int)app_config.BatchIdentifierSource);

        _config.SaveChangedSetting(
            section_name,
            "BatchPrefix",
            _defaultApplicationConfiguration.BatchPrefix,
            app_config.BatchPrefix);

        _config.SaveChangedSetting(
            section_name,
            "BorderPixelCrop",
            _defaultApplicationConfiguration.BorderPixelCrop,
            app_config.BorderPixelCrop);

        _config.SaveChangedSetting(
            section_name,
            "CloseInactiveSession",
            _defaultApplicationConfiguration.CloseInactiveSession,
            app_config.CloseInactiveSession);

        // The key names give the margins in inches, and the values are written as held, with no
        // conversion.
        _config.SaveChangedSetting(
            section_name,
            "CoversheetBarcodeLeftMarginInches",
            _defaultApplicationConfiguration.CoversheetBarcodeLeftMarginInches,
            app_config.CoversheetBarcodeLeftMarginInches);

        _config.SaveChangedSetting(
            section_name,
            "CoversheetBarcodeTopMarginInches",
            _defaultApplicationConfiguration.CoversheetBarcodeTopMarginInches,
            app_config.CoversheetBarcodeTopMarginInches);

        _config.SaveChangedSetting(
            section_name,
            "CreateInputJobFolders",
            _defaultApplicationConfiguration.CreateInputJobFolders,
            app_config.CreateInputJobFolders);

        _config.SaveChangedSetting(
            section_name,
            "CreateOutputJobFolders",
            _defaultApplicationConfiguration.CreateOutputJobFolders,
            app_config.CreateOutputJobFolders);

        // The "Last…Name" keys hold the Current… properties. For example, CurrentJobName is stored
        // as "LastSettingName".
        _config.SaveChangedSetting(
            section_name,
            "LastBarcodeName",
            _defaultApplicationConfiguration.CurrentBarcodePrintTemplateName,
            app_config.CurrentBarcodePrintTemplateName);

        _config.SaveChangedSetting(
            section_name,
            "LastSettingName",
            _defaultApplicationConfiguration.CurrentJobName,
            app_config.CurrentJobName);

        // Unlike its neighbours, LastKfiName is written into the KFI section instead of
        // "Settings".
        _config.SaveChangedSetting(
            KFI_SETTINGS_SECTION_NAME,
            "LastKfiName",
            _defaultApplicationConfiguration.CurrentKfiName,
            app_config.CurrentKfiName);

        // This key stays in the main section, unlike the KFI, route and upload "Last" keys that
        // follow and precede it.
        _config.SaveChangedSetting(
            section_name,
            "LastReportName",
            _defaultApplicationConfiguration.CurrentReportName,
            app_config.CurrentReportName);

        // LastRoutingName is written into the route section.
        _config.SaveChangedSetting(
            ROUTE_SETTINGS_SECTION_NAME,
            "LastRoutingName",
            _defaultApplicationConfiguration.CurrentRoutingName,
            app_config.CurrentRoutingName);

        // LastUploadName is written into the upload section.
        _config.SaveChangedSetting(
            UPLOAD_SETTINGS_SECTION_NAME,
            "LastUploadName",
            _defaultApplicationConfiguration.CurrentUploadName,
            app_config.CurrentUploadName);

        _config.SaveChangedSetting(
            section_name,
            "DefaultGroupColumns",
            _defaultApplicationConfiguration.DefaultGroupColumns,
            app_config.DefaultGroupColumns);

        _config.SaveChangedSetting(
            section_name,
            "DefaultGroupRows",
            _defaultApplicationConfiguration.DefaultGroupRows,
            app_config.DefaultGroupRows);

        // The OMR keys put an underscore after "DefaultOmr" that the property names lack. For
        // example, DefaultOmrBoxHeight is stored as "DefaultOmr_BoxHeight". Readers must use the
        // key strings exactly.
        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_BorderPercentage",
            _defaultApplicationConfiguration.DefaultOmrBorderPercentage,
            app_config.DefaultOmrBorderPercentage);

        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_BoxHeight",
            _defaultApplicationConfiguration.DefaultOmrBoxHeight,
            app_config.DefaultOmrBoxHeight);

        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_BoxHitValue",
            _defaultApplicationConfiguration.DefaultOmrBoxHitValue,
            app_config.DefaultOmrBoxHitValue);

        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_BoxMissValue",
            _defaultApplicationConfiguration.DefaultOmrBoxMissValue,
            app_config.DefaultOmrBoxMissValue);

        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_BoxWidth",
            _defaultApplicationConfiguration.DefaultOmrBoxWidth,
            app_config.DefaultOmrBoxWidth);

        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_DetectExpectedGroupAnswer",
            _defaultApplicationConfiguration.DefaultOmrDetectExpectedGroupAnswer,
            app_config.DefaultOmrDetectExpectedGroupAnswer);

        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_ExpectedGroupAnswer",
            _defaultApplicationConfiguration.DefaultOmrExpectedGroupAnswer,
            app_config.DefaultOmrExpectedGroupAnswer);

        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_FillMaximumPercentage",
            _defaultApplicationConfiguration.DefaultOmrFillMaximumPercentage,
            app_config.DefaultOmrFillMaximumPercentage);

        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_FillMinimumPercentage",
            _defaultApplicationConfiguration.DefaultOmrFillMinimumPercentage,
            app_config.DefaultOmrFillMinimumPercentage);

        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_FillQuestionablePercentage",
            _defaultApplicationConfiguration.DefaultOmrFillQuestionablePercentage,
            app_config.DefaultOmrFillQuestionablePercentage);

        // The key adds "Box" that the property name lacks: DefaultOmrNAValue is stored as
        // "DefaultOmr_BoxNAValue".
        _config.SaveChangedSetting(
            section_name,
            "DefaultOmr_BoxNAValue",
            _defaultApplicationConfiguration.DefaultOmrNAValue,
            app_config.DefaultOmrNAValue);

        // This OMR key has no underscore, unlike the "DefaultOmr_" keys above it.
        _config.SaveChangedSetting(
            section_name,
            "DefaultOmrGroupDetectionMethod",
            _defaultApplicationConfiguration.DefaultOmrGroupDetectionMethod,
            app_config.DefaultOmrGroupDetectionMethod);

        _config.SaveChangedSetting(
            section_name,
            "DefaultSaveFileType",
            _defaultApplicationConfiguration.DefaultSaveFileType,
            app_config.DefaultSaveFileType);

        _config.SaveChangedSetting(
            section_name,
            "DefaultScanner",
            _defaultApplicationConfiguration.DefaultScanner,
            app_config.DefaultScanner);

        _config.SaveChangedSetting(
            section_name,
            "DefineOmrGroupLayoutBy",
            _defaultApplicationConfiguration.DefineOmrGroupLayoutBy,
            app_config.DefineOmrGroupLayoutBy);

        _config.SaveChangedSetting(
            section_name,
            "DiscoveryProfileListSplit",
            _defaultApplicationConfiguration.DiscoveryProfileListSplit,
            app_config.DiscoveryProfileListSplit);

        _config.SaveChangedSetting(
            section_name,
            "DiscoveryTestResultSplit",
            _defaultApplicationConfiguration.DiscoveryTestResultSplit,
            app_config.DiscoveryTestResultSplit);

        _config.SaveChangedSetting(
            section_name,
            "DisplayBatchIdentifiersAtScanBatchStart",
            _defaultApplicationConfiguration.DisplayBatchIdentifiersAtScanBatchStart,
            app_config.DisplayBatchIdentifiersAtScanBatchStart);

        _config.SaveChangedSetting(
            section_name,
            "DisplayOtherAppOnStartup",
            _defaultApplicationConfiguration.DisplayOtherAppOnStartup,
            app_config.DisplayOtherAppOnStartup);

        // DocumentIdentifierSource is stored as an integer, like BatchIdentifierSource.
        _config.SaveChangedSetting(
            section_name,
            "DocumentIdentifierSource",
            (int)_defaultApplicationConfiguration.DocumentIdentifierSource,
            (int)app_config.DocumentIdentifierSource);

        _config.SaveChangedSetting(
            section_name,
            "FitToWindow",
            _defaultApplicationConfiguration.FitToWindow,
            app_config.FitToWindow);

        _config.SaveChangedSetting(
            section_name,
            "GridHorizontalSplitterPosition",
            _defaultApplicationConfiguration.GridHorizontalSplitterPosition,
            app_config.GridHorizontalSplitterPosition);

        _config.SaveChangedSetting(
            section_name,
            "GridShowDetailsPanel",
            _defaultApplicationConfiguration.GridShowDetailsPanel,
            app_config.GridShowDetailsPanel);

        _config.SaveChangedSetting(
            section_name,
            "GridVerticalSplitterPosition",
            _defaultApplicationConfiguration.GridVerticalSplitterPosition,
            app_config.GridVerticalSplitterPosition);

        _config.SaveChangedSetting(
            section_name,
            "InactivityTimeout",
            _defaultApplicationConfiguration.InactivityTimeout,
            app_config.InactivityTimeout);

        // The three padding keys for batch, document and daily document identifiers are separate,
        // and each is compared with its own default.
        _config.SaveChangedSetting(
            section_name,
            "BatchIdentifierPadding",
            _defaultApplicationConfiguration.BatchIdentifierPadding,
            app_config.BatchIdentifierPadding);

        _config.SaveChangedSetting(
            section_name,
            "DocumentIdentifierPadding",
            _defaultApplicationConfiguration.DocumentIdentifierPadding,
            app_config.DocumentIdentifierPadding);

        _config.SaveChangedSetting(
            section_name,
            "DailyDocumentIdentifierPadding",
            _defaultApplicationConfiguration.DailyDocumentIdentifierPadding,
            app_config.DailyDocumentIdentifierPadding);

        _config.SaveChangedSetting(
            section_name,
            "KfiOutputSplitterDistance",
            _defaultApplicationConfiguration.KfiOutputSplitterDistance,
            app_config.KfiOutputSplitterDistance);

        // Module passwords are stored under the module name, for example KfiPassword under
        // "KfiModule". No "Password" appears in the key.
        _config.SaveChangedEncryptedSetting(
            section_name,
            "KfiModule",
            _defaultApplicationConfiguration.KfiPassword,
            app_config.KfiPassword);

        // KioskMode is stored as its integer value.
        _config.SaveChangedSetting(
            section_name,
            "KioskMode",
            (int)_defaultApplicationConfiguration.KioskMode,
            (int)app_config.KioskMode);

        _config.SaveChangedSetting(
            section_name,
            "LanguageMaoriUseMacrons",
            _defaultApplicationConfiguration.LanguageMaoriUseMacrons,
            app_config.LanguageMaoriUseMacrons);

        _config.SaveChangedSetting(
            section_name,
            "LastBackupType",
            _defaultApplicationConfiguration.LastBackupType,
            app_config.LastBackupType);

        // LastCombineFileOrder is an enum, so it is written as its integer value.
        _config.SaveChangedSetting(
            section_name,
            "LastCombineFileOrder",
            (int)_defaultApplicationConfiguration.LastCombineFileOrder,
            (int)app_config.LastCombineFileOrder);

        _config.SaveChangedSetting(
            section_name,
            "LastDiscoveryTab",
            _defaultApplicationConfiguration.LastDiscoveryTab,
            app_config.LastDiscoveryTab);

        _config.SaveChangedSetting(
            section_name,
            "LastEditedLookup",
            _defaultApplicationConfiguration.LastEditedLookup,
            app_config.LastEditedLookup);

        // Remembered folders and files go through the path variant, while remembered tabs, lookups
        // and backup or restore types nearby go through the plain one.
        _config.SaveChangedPathSetting(
            section_name,
            "LastImportExportDirectory",
            _defaultApplicationConfiguration.LastImportExportDirectory,
            app_config.LastImportExportDirectory);

        _config.SaveChangedSetting(
            section_name,
            "LastKfiTab",
            _defaultApplicationConfiguration.LastKfiTab,
            app_config.LastKfiTab);

        _config.SaveChangedPathSetting(
            section_name,
            "LastRegexEditSampleFilePath",
            _defaultApplicationConfiguration.LastRegexEditSampleFilePath,
            app_config.LastRegexEditSampleFilePath);

        _config.SaveChangedSetting(
            section_name,
            "LastRestoreType",
            _defaultApplicationConfiguration.LastRestoreType,
            app_config.LastRestoreType);

        _config.SaveChangedPathSetting(
            section_name,
            "LastSampleTagImage",
            _defaultApplicationConfiguration.LastSampleTagImage,
            app_config.LastSampleTagImage);

        _config.SaveChangedPathSetting(
            section_name,
            "LastSupportBundlePath",
            _defaultApplicationConfiguration.LastSupportBundlePath,
            app_config.LastSupportBundlePath);

        _config.SaveChangedSetting(
            section_name,
            "LDAPBaseDN",
            _defaultApplicationConfiguration.LDAPBaseDN,
            app_config.LDAPBaseDN);

        // These LDAP port keys are lower-case in the store.
        _config.SaveChangedSetting(
            section_name,
            "ldaphost2port",
            _defaultApplicationConfiguration.LDAPHost2Port,
            app_config.LDAPHost2Port);

        _config.SaveChangedSetting(
            section_name,
            "ldaphostport",
            _defaultApplicationConfiguration.LDAPHostPort,
            app_config.LDAPHostPort);

        _config.SaveChangedSetting(
            section_name,
            "LDAPLogin",
            _defaultApplicationConfiguration.LDAPLogin,
            app_config.LDAPLogin);

        // LocalEmailAddresses, LocalLogin and LocalLogins are plain keys, and only LocalPasswords
        // among the local-login keys is written encrypted.
        _config.SaveChangedSetting(
            section_name,
            "LocalEmailAddresses",
            _defaultApplicationConfiguration.LocalEmailAddresses,
            app_config.LocalEmailAddresses);

        _config.SaveChangedSetting(
            section_name,
            "LocalLogin",
            _defaultApplicationConfiguration.LocalLogin,
            app_config.LocalLogin);

        _config.SaveChangedSetting(
            section_name,
            "LocalLogins",
            _defaultApplicationConfiguration.LocalLogins,
            app_config.LocalLogins);

        _config.SaveChangedEncryptedSetting(
            section_name,
            "LocalPasswords",
            _defaultApplicationConfiguration.LocalPasswords,
            app_config.LocalPasswords);

        // LookupsBackingDatabase is stored as its integer value.
        _config.SaveChangedSetting(
            section_name,
            "LookupsBackingDatabase",
            (int)_defaultApplicationConfiguration.LookupsBackingDatabase,
            (int)app_config.LookupsBackingDatabase);

        _config.SaveChangedPathSetting(
            section_name,
            "LookupImportExportFolder",
            _defaultApplicationConfiguration.LookupImportExportFolder,
            app_config.LookupImportExportFolder);

        _config.SaveChangedSetting(
            section_name,
            "MarkupFontSize",
            _defaultApplicationConfiguration.MarkupFontSize,
            app_config.MarkupFontSize);

        // ModuleState is stored as its integer value.
        _config.SaveChangedSetting(
            section_name,
            "ModuleState",
            (int)_defaultApplicationConfiguration.ModuleState,
            (int)app_config.ModuleState);

        // The OCR keys put an underscore after "Ocr1" that the property names lack. For example,
        // Ocr1AutoZone is stored as "Ocr1_AutoZone".
        _config.SaveChangedSetting(
            section_name,
            "Ocr1_AutoZone",
            _defaultApplicationConfiguration.Ocr1AutoZone,
            app_config.Ocr1AutoZone);

        _config.SaveChangedSetting(
            section_name,
            "Ocr1_ConfidenceThreshold",
            _defaultApplicationConfiguration.Ocr1ConfidenceThreshold,
            app_config.Ocr1ConfidenceThreshold);

        _config.SaveChangedSetting(
            section_name,
            "Ocr1_Deskew",
            _defaultApplicationConfiguration.Ocr1Deskew,
            app_config.Ocr1Deskew);

        _config.SaveChangedSetting(
            section_name,
            "Ocr1_Verify",
            _defaultApplicationConfiguration.Ocr1Verify,
            app_config.Ocr1Verify);

        _config.SaveChangedPathSetting(
            section_name,
            "OtherAppPath",
            _defaultApplicationConfiguration.OtherAppPath,
            app_config.OtherAppPath);

        // The words are reversed between key and property: PagesToScanDefault is stored as
        // "DefaultPagesToScan".
        _config.SaveChangedSetting(
            section_name,
            "DefaultPagesToScan",
            _defaultApplicationConfiguration.PagesToScanDefault,
            app_config.PagesToScanDefault);

        _config.SaveChangedPathSetting(
            section_name,
            "ProblemImageFolder",
            _defaultApplicationConfiguration.ProblemImageFolder,
            app_config.ProblemImageFolder);

        // The key spells "UPLOAD" in capitals while the property uses "Upload", and readers must
        // match the key exactly.
        _config.SaveChangedSetting(
            section_name,
            "PromptToCreateKfiAndUPLOAD",
            _defaultApplicationConfiguration.PromptToCreateKfiAndUpload,
            app_config.PromptToCreateKfiAndUpload);

        // The casts to IList<string> select the list overload of SaveChangedSetting for these
        // properties.
        _config.SaveChangedSetting(
            section_name,
            "RecentFiles",
            (IList<string>)_defaultApplicationConfiguration.RecentFiles,
            (IList<string>)app_config.RecentFiles);

        // RecentFilesToShow is a separate value from the RecentFiles list and is compared with its
        // own default.
        _config.SaveChangedSetting(
            section_name,
            "RecentFilesToShow",
            _defaultApplicationConfiguration.RecentFilesToShow,
            app_config.RecentFilesToShow);

        _config.SaveChangedEncryptedSetting(
            section_name,
            "ReportingModule",
            _defaultApplicationConfiguration.ReportingPassword,
            app_config.ReportingPassword);

        // The three results-form width lists use the same list overload as RecentFiles, chosen by
        // the cast.
        _config.SaveChangedSetting(
            section_name,
            "ResultsFormDataGridColumnWidths",
            (IList<string>)_defaultApplicationConfiguration.ResultsFormDataGridColumnWidths,
            (IList<string>)app_config.ResultsFormDataGridColumnWidths);

        _config.SaveChangedSetting(
            section_name,
            "ResultsFormGroupGridColumnWidths",
            (IList<string>)_defaultApplicationConfiguration.ResultsFormGroupGridColumnWidths,
            (IList<string>)app_config.ResultsFormGroupGridColumnWidths);

        _config.SaveChangedSetting(
            section_name,
            "ResultsFormRegoGridColumnWidths",
            (IList<string>)_defaultApplicationConfiguration.ResultsFormRegoGridColumnWidths,
            (IList<string>)app_config.ResultsFormRegoGridColumnWidths);

        // The routing-abort settings are three independent keys: attach log, email address and the
        // email-on-abort flag.
        _config.SaveChangedSetting(
            section_name,
            "RoutingAbortAttachLog",
            _defaultApplicationConfiguration.RoutingAbortAttachLog,
            app_config.RoutingAbortAttachLog);

        _config.SaveChangedSetting(
            section_name,
            "RoutingAbortEmailAddress",
            _defaultApplicationConfiguration.RoutingAbortEmailAddress,
            app_config.RoutingAbortEmailAddress);

        _config.SaveChangedSetting(
            section_name,
            "RoutingEmailOnAbort",
            _defaultApplicationConfiguration.RoutingEmailOnAbort,
            app_config.RoutingEmailOnAbort);

        _config.SaveChangedEncryptedSetting(
            section_name,
            "RoutingModule",
            _defaultApplicationConfiguration.RoutingPassword,
            app_config.RoutingPassword);

        // ScanViewerLayout is dereferenced on both the current and the default configuration, so
        // it must be non-null on each. Its members are flattened into separate keys of the main
        // section.
        _config.SaveChangedSetting(
            section_name,
            "ScanViewerLayoutColumnCount",
            _defaultApplicationConfiguration.ScanViewerLayout.ColumnCount,
            app_config.ScanViewerLayout.ColumnCount);

        // Row count comes from the same ScanViewerLayout object as the column count.
        _config.SaveChangedSetting(
            section_name,
            "ScanViewerLayoutRowCount",
            _defaultApplicationConfiguration.ScanViewerLayout.RowCount,
            app_config.ScanViewerLayout.RowCount);

        // This key drops "Layout" from its name, unlike the two ScanViewerLayout keys before it.
        _config.SaveChangedSetting(
            section_name,
            "ScanViewerLastPageHoldDelay",
            _defaultApplicationConfiguration.ScanViewerLayout.LastPageHoldDelay,
            app_config.ScanViewerLayout.LastPageHoldDelay);

        _config.SaveChangedEncryptedSetting(
            section_name,
            "ScanModule",
            _defaultApplicationConfiguration.ScanPassword,
            app_config.ScanPassword);

        // The key writes "ID" in capitals where the property uses "Id".
        _config.SaveChangedSetting(
            section_name,
            "ServerBatchIDCounterName",
            _defaultApplicationConfiguration.ServerBatchIdCounterName,
            app_config.ServerBatchIdCounterName);

        // The document counter value and its name are stored under separate keys, and each is
        // compared with its own default.
        _config.SaveChangedSetting(
            section_name,
            "ServerDocIDCounter",
            _defaultApplicationConfiguration.ServerDocIdCounter,
            app_config.ServerDocIdCounter);

        _config.SaveChangedSetting(
            section_name,
            "ServerDocIDCounterName",
            _defaultApplicationConfiguration.ServerDocIdCounterName,
            app_config.ServerDocIdCounterName);

        // Unlike ApplicationVersion and SerialiserVersion, SettingsVersion goes through the
        // changed check, so it is absent from the store while it equals its default.
        _config.SaveChangedSetting(
            section_name,
            "SettingsVersion",
            _defaultApplicationConfiguration.SettingsVersion,
            app_config.SettingsVersion);

        _config.SaveChangedSetting(
            section_name,
            "ShowStartupHints",
            _defaultApplicationConfiguration.ShowStartupHints,
            app_config.ShowStartupHints);

        // The SMTP keys mix "SMTP" and "Smtp" spellings, for example "SMTPHost" beside "SmtpPort".
        // Each key string must be copied exactly.
        _config.SaveChangedSetting(
            section_name,
            "SmtpAuthMethod",
            (int)_defaultApplicationConfiguration.SmtpAuthMethod,
            (int)app_config.SmtpAuthMethod);

        _config.SaveChangedSetting(
            section_name,
            "SMTPHost",
            _defaultApplicationConfiguration.SmtpHost,
            app_config.SmtpHost);

        _config.SaveChangedSetting(
            section_name,
            "SMTPLogin",
            _defaultApplicationConfiguration.SmtpLogin,
            app_config.SmtpLogin);

        _config.SaveChangedSetting(
            section_name,
            "SmtpMaxRetryAttempts",
            _defaultApplicationConfiguration.SmtpMaxRetryAttempts,
            app_config.SmtpMaxRetryAttempts);

        // This password key keeps "Password" in its name, unlike the module passwords stored under
        // their module names.
        _config.SaveChangedEncryptedSetting(
            section_name,
            "SMTPPassword",
            _defaultApplicationConfiguration.SmtpPassword,
            app_config.SmtpPassword);

        _config.SaveChangedSetting(
            section_name,
            "SmtpPort",
            _defaultApplicationConfiguration.SmtpPort,
            app_config.SmtpPort);

        _config.SaveChangedSetting(
            section_name,
            "SMTPReplyAddress",
            _defaultApplicationConfiguration.SmtpReplyAddress,
            app_config.SmtpReplyAddress);

        _config.SaveChangedSetting(
            section_name,
            "SMTPReturnReceipt",
            _defaultApplicationConfiguration.SmtpReturnReceipt,
            app_config.SmtpReturnReceipt);

        // SmtpSecurityType is an enum and is stored as its integer value.
        _config.SaveChangedSetting(
            section_name,
            "SmtpSecurityType",
            (int)_defaultApplicationConfiguration.SmtpSecurityType,
            (int)app_config.SmtpSecurityType);

        _config.SaveChangedSetting(
            section_name,
            "SMTPSendersName",
            _defaultApplicationConfiguration.SmtpSendersName,
            app_config.SmtpSendersName);

        _config.SaveChangedSetting(
            section_name,
            "SmtpTimeoutSeconds",
            _defaultApplicationConfiguration.SmtpTimeoutSeconds,
            app_config.SmtpTimeoutSeconds);

        // The previous template location, name, zone type and zoom are five independent keys.
        _config.SaveChangedSetting(
            section_name,
            "TemplatePreviousLocationX",
            _defaultApplicationConfiguration.TemplatePreviousLocationX,
            app_config.TemplatePreviousLocationX);

        _config.SaveChangedSetting(
            section_name,
            "TemplatePreviousLocationY",
            _defaultApplicationConfiguration.TemplatePreviousLocationY,
            app_config.TemplatePreviousLocationY);

        _config.SaveChangedSetting(
            section_name,
            "TemplatePreviousName",
            _defaultApplicationConfiguration.TemplatePreviousName,
            app_config.TemplatePreviousName);

        _config.SaveChangedSetting(
            section_name,
            "TemplatePreviousZoneType",
            _defaultApplicationConfiguration.TemplatePreviousZoneType,
            app_config.TemplatePreviousZoneType);

        _config.SaveChangedSetting(
            section_name,
            "TemplatePreviousZoom",
            _defaultApplicationConfiguration.TemplatePreviousZoom,
            app_config.TemplatePreviousZoom);

        // ThumbnailPanelDock is stored as its integer value.
        _config.SaveChangedSetting(
            section_name,
            "ThumbnailPanelDock",
            (int)_defaultApplicationConfiguration.ThumbnailPanelDock,
            (int)app_config.ThumbnailPanelDock);

        _config.SaveChangedSetting(
            section_name,
            "ThumbnailSize",
            _defaultApplicationConfiguration.ThumbnailSize,
            app_config.ThumbnailSize);

        // When UploadColumnWidths is null, the default list itself is used. Its count then equals
        // the default count, so nothing is appended and no entry differs from its default.
        var upload_column_widths = app_config.UploadColumnWidths ?? _defaultApplicationConfiguration.UploadColumnWidths;

        // A shorter list is padded with the remaining default entries. This mutates the list held
        // by app_config. For example, with 5 defaults and 3 saved widths, default entries 3 and 4
        // are appended. Those padded entries equal their defaults and are not written.
        if (upload_column_widths.Count < _defaultApplicationConfiguration.UploadColumnWidths.Count)
        {
            // Skip(Count) begins at the first index the saved list lacks, so the saved entries
            // keep their values and only the tail comes from the defaults. A saved list that is
            // already long enough is left unchanged.
            upload_column_widths.AddRange(_defaultApplicationConfiguration.UploadColumnWidths.Skip(upload_column_widths.Count));
        }

        // Each width is written under an indexed key such as "UploadColumnWidth0" and
        // "UploadColumnWidth1", compared against the default at the same index. Only as many
        // widths as the default list holds are written, the same number that loading reads.
        Enumerable.Range(0, _defaultApplicationConfiguration.UploadColumnWidths.Count).ToList().ForEach(i =>
        {
            // After the padding, upload_column_widths has at least as many entries as the default
            // list, so upload_column_widths[i] stays in range for every index.
            _config.SaveChangedSetting(
            section_name,
            $"UploadColumnWidth{i}",
            _defaultApplicationConfiguration.UploadColumnWidths[i],
            upload_column_widths[i]);
        });

        // The upload module password is written between the two upload list blocks and goes
        // through the encrypted variant.
        _config.SaveChangedEncryptedSetting(
            section_name,
            "UploadModule",
            _defaultApplicationConfiguration.UploadPassword,
            app_config.UploadPassword);

        // This follows the same null fallback and padding rule as the upload column widths above.
        // Padding mutates app_config's list.
        var upload_splitter_distances = app_config.UploadSplitterDistances ?? _defaultApplicationConfiguration.UploadSplitterDistances;

        if (upload_splitter_distances.Count < _defaultApplicationConfiguration.UploadSplitterDistances.Count)
        {
            // As with the column widths, Skip starts at the saved list's count, so only missing
            // trailing entries are taken from the defaults.
            upload_splitter_distances.AddRange(_defaultApplicationConfiguration.UploadSplitterDistances.Skip(upload_splitter_distances.Count));
        }

        // Splitter distances use indexed keys of the form "UploadSplitterDistances{i}", compared
        // against the default at the same index.
        Enumerable.Range(0, _defaultApplicationConfiguration.UploadSplitterDistances.Count).ToList().ForEach(i =>
        {
            // This key is plural, "UploadSplitterDistances{i}", while the column-width key is
            // singular. The padding above keeps the index in range.
            _config.SaveChangedSetting(
            section_name,
            $"UploadSplitterDistances{i}",
            _defaultApplicationConfiguration.UploadSplitterDistances[i],
            upload_splitter_distances[i]);
        });

        // UseDefaultScanner and DefaultScanner, written earlier, are separate keys with separate
        // defaults.
        _config.SaveChangedSetting(
            section_name,
            "UseDefaultScanner",
            _defaultApplicationConfiguration.UseDefaultScanner,
            app_config.UseDefaultScanner);

        _config.SaveChangedSetting(
            section_name,
            "UseJobButtonInterface",
            _defaultApplicationConfiguration.UseJobButtonInterface,
            app_config.UseJobButtonInterface);

        _config.SaveChangedSetting(
            section_name,
            "UseLegacyHotKeys",
            _defaultApplicationConfiguration.UseLegacyHotKeys,
            app_config.UseLegacyHotKeys);

        // This key starts with a lower-case letter and must be matched exactly by any reader.
        _config.SaveChangedSetting(
            section_name,
            "userDefinedTIFSoftwareTag",
            _defaultApplicationConfiguration.UserDefinedTIFSoftwareTag,
            app_config.UserDefinedTIFSoftwareTag);

        _config.SaveChangedSetting(
            section_name,
            "UseScanProfiles",
            _defaultApplicationConfiguration.UseScanProfiles,
            app_config.UseScanProfiles);

        // The key writes "SMTP" in capitals where the property uses "Smtp".
        _config.SaveChangedSetting(
            section_name,
            "UseSMTPEmail",
            _defaultApplicationConfiguration.UseSmtpEmail,
            app_config.UseSmtpEmail);

        _config.SaveChangedSetting(
            section_name,
            "VisualAccessibilityMode",
            _defaultApplicationConfiguration.VisualAccessibilityMode,
            app_config.VisualAccessibilityMode);

        _config.SaveChangedSetting(
            section_name,
            "WindowsLoginName",
            _defaultApplicationConfiguration.WindowsLoginName,
            app_config.WindowsLoginName);

        // ZoomToFit and FitToWindow, written earlier, are distinct keys with separate defaults.
        _config.SaveChangedSetting(
            section_name,
            "ZoomToFit",
            _defaultApplicationConfiguration.ZoomToFit,
            app_config.ZoomToFit);

        // RouteTimeout is written last, into the main section, and its result is merged before
        // returning.
        result.CombineWith(Serialise(app_config.RouteTimeout, section_name));
        
        // The result holds only what the merged nested serialisers reported. The direct _config
        // writes in this method add nothing to it.
        return result;
    }
    #endregion
}
