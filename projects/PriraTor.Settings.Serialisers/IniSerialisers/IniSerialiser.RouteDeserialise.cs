/*
 * Fills a RouteConfiguration from one INI section and then migrates settings saved by older
 * builds. Deserialise sets the name and reads the meta settings first. It then reads each key
 * through _config, with the matching value on _defaultRoute as the fallback. Cross references go
 * through the named object reference serialisers, and nested collections go through other
 * Deserialise overloads, whose DeserialiseResults are merged into a single result. When route.Meta
 * reports that an upgrade is needed, UpgradeSettings changes values on the model and removes or
 * rewrites legacy keys in _config, and only afterwards is the meta upgraded. Every list the
 * upgrade reads, such as RoutingRules, ImportFolderConnectorProfiles and EnhancementProfiles, is
 * loaded before the upgrade runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Configuration.Logging;
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Method to deserialise our Ini settings file into the PriraTor rules model
    /// </summary>
    /// <param name="route"></param>
    /// <param name="route_name"></param>
    /// <returns></returns>
    internal DeserialiseResult Deserialise(RouteConfiguration route, string route_name)
    {
        // Collects the outcome of every nested deserialise call through CombineWith, so the caller
        // receives one merged result covering the meta settings, the collections and the upgrade.
        var result = new DeserialiseResult();
        // enforce section name
        var section_name = RouteSectionName(route_name);

        // Name and Meta are set before anything else because later nested calls receive
        // route.Meta, and the upgrade check at the end reads route.Meta.NeedsUpgrade and
        // BuildVersion. A new PrimaryMetaSettings replaces any meta the route already had.
        route.Name = route_name;
        route.Meta = new PrimaryMetaSettings();
        result.CombineWith(Deserialise(route.Meta, section_name));

        // Import Page Settings
        route.AuditPath = _config.GetPathSetting(section_name, "AuditPath", _defaultRoute.AuditPath, _logger);
        route.BackupAuditImages = _config.GetSetting(section_name, "BackupAuditImages", _defaultRoute.BackupAuditImages);
        route.BackupOcrOutputText = _config.GetSetting(section_name, "BackupOcrOutputText", _defaultRoute.BackupOcrOutputText);
        route.BarcodeEmailExceptionAddresses =
            _config.GetSetting(section_name, "BarcodeEmailExceptionAddresses", _defaultRoute.BarcodeEmailExceptionAddresses);
        route.BarcodeEmailExceptionMessages =
            _config.GetSetting(section_name, "BarcodeEmailExceptionMessages", _defaultRoute.BarcodeEmailExceptionMessages);
        route.BarcodeFixedPageCount = _config.GetSetting(section_name, "BarcodeFixedPageCount", _defaultRoute.BarcodeFixedPageCount);
        route.BarcodeIgnoreMissingCode39StartStop =
            _config.GetSetting(section_name, "BarcodeIgnoreMissingCode39StartStop", _defaultRoute.BarcodeIgnoreMissingCode39StartStop);
        // Enum settings are stored as integers. The default is passed as an int so the integer
        // overload of GetSetting is used, and the result is cast back to the enum without any
        // range check. UpgradeSettings may later overwrite this value for older builds.
        route.BarcodeLocation = (BarcodeSearchLocations)_config.GetSetting(section_name, "BarcodeLocation", (int)_defaultRoute.BarcodeLocation);
        route.BarcodeMaskEndingColumn =
            _config.GetSetting(section_name, "BarcodeMaskEndingColumn", _defaultRoute.BarcodeMaskEndingColumn);
        route.BarcodeMaskStartingColumn =
            _config.GetSetting(section_name, "BarcodeMaskStartingColumn", _defaultRoute.BarcodeMaskStartingColumn);
        route.BarcodeMaximumLength = _config.GetSetting(section_name, "BarcodeMaximumLength", _defaultRoute.BarcodeMaximumLength);
        route.BarcodeMinimumLength = _config.GetSetting(section_name, "BarcodeMinimumLength", _defaultRoute.BarcodeMinimumLength);
        route.BarcodeModuloValue = _config.GetSetting(section_name, "BarcodeModuloValue", _defaultRoute.BarcodeModuloValue);
        route.BarcodeModuloWeightingMask = _config.GetSetting(section_name, "BarcodeModuloWeightingMask", _defaultRoute.BarcodeModuloWeightingMask);
        route.BarcodeRouteExceptions = _config.GetSetting(section_name, "BarcodeRouteExceptions", _defaultRoute.BarcodeRouteExceptions);
        route.BarcodeRouteExceptionsDirectory = _config.GetPathSetting(section_name, "BarcodeRouteExceptionsDirectory", _defaultRoute.BarcodeRouteExceptionsDirectory,
            _logger);
        route.BarcodeScanDistance = _config.GetSetting(section_name, "BarcodeScanDistance", _defaultRoute.BarcodeScanDistance);
        route.BarcodeStartsWith = _config.GetSetting(section_name, "BarcodeStartsWith", _defaultRoute.BarcodeStartsWith);
        // BarcodeTypes is a flags enum, so the stored integer can combine several barcode types.
        // The legacy single BarcodeType key is converted into this value in UpgradeSettings.
        route.BarcodeTypes = (BarcodeTypeFlags)_config.GetSetting(section_name, "BarcodeTypes", (int)_defaultRoute.BarcodeTypes);
        route.BatchHeaderLastBatchDocID = _config.GetSetting(section_name, "BatchHeaderLastBatchDocID", _defaultRoute.BatchHeaderLastBatchDocID);
        route.BatchHeaderStartBatchDocIDAt = _config.GetSetting(section_name, "BatchHeaderStartBatchDocIDAt", _defaultRoute.BatchHeaderStartBatchDocIDAt);

        route.BatchIdentifierSource =
            (BatchIdentifierSources)_config.GetSetting(section_name, "BatchIdentifierSource", (int)_defaultRoute.BatchIdentifierSource);
        route.BatchPrefix = _config.GetSetting(section_name, "BatchPrefix", _defaultRoute.BatchPrefix);
        // The page size enum is cast from its stored integer in the same way as the other enum
        // settings.
        route.BcrMaxPageSize = (PriraTor.Drawing.PaperSizes)_config.GetSetting(
                section_name, 
                "BcrMaxPageSize", 
                (int)_defaultRoute.BcrMaxPageSize
            );
        route.CascadedRouteImportDocLimit = _config.GetSetting(
            section_name,
            "CascadedRouteImportDocLimit",
            _defaultRoute.CascadedRouteImportDocLimit
        );
        // A cascaded route reference is stored as a pair of keys, one for the name and one for the
        // uid, and is resolved into a reference object with the default route's reference as the
        // fallback.
        route.CascadedRoute = _namedObjectReferenceIniSerialiser.Deserialise<RouteConfiguration>(
            section_name,
            "CascadedRouteName",
            "CascadedRouteUid",
            _defaultRoute.CascadedRoute
        );

        // The following scalar settings each map one key to one property of the same name. A key
        // missing from the section leaves the default route's value in place.
        route.DisableAfterConsecutiveErrorCount = _config.GetSetting(section_name, "DisableAfterConsecutiveErrorCount", _defaultRoute.DisableAfterConsecutiveErrorCount);
        route.DisablingEmailAddresses = _config.GetSetting(section_name, "DisablingEmailAddresses", _defaultRoute.DisablingEmailAddresses);
        route.DisablingEmailMessage = _config.GetSetting(section_name, "DisablingEmailMessage", _defaultRoute.DisablingEmailMessage);
        route.DisablingEmailSubject = _config.GetSetting(section_name, "DisablingEmailSubject", _defaultRoute.DisablingEmailSubject);
        route.DisablingSendEmail = _config.GetSetting(section_name, "DisablingSendEmail", _defaultRoute.DisablingSendEmail);
        route.DiscardQuestionablePages = _config.GetSetting(section_name, "DiscardQuestionablePages", _defaultRoute.DiscardQuestionablePages);
        route.DiscardQuestionableWords = _config.GetSetting(section_name, "DiscardQuestionableWords", _defaultRoute.DiscardQuestionableWords);
        route.EnableAuditLog = _config.GetSetting(section_name, "EnableAuditLog", _defaultRoute.EnableAuditLog);
        route.Enabled = _config.GetSetting(section_name, "Enabled", _defaultRoute.Enabled);
        // Path settings go through GetPathSetting, which also receives the logger, rather than
        // through the plain GetSetting.
        route.ErrorPath = _config.GetPathSetting(section_name, "ErrorPath", _defaultRoute.ErrorPath, _logger);
        route.ExceptionFileNamingAction = (ExceptionFileNamingAction)_config.GetSetting(
            section_name,
            "ExceptionFileNamingAction",
            (int)_defaultRoute.ExceptionFileNamingAction
        );
        route.ExtractPdfText =
            (ExtractPdfTextModes)_config.GetSetting(section_name, "ExtractPdfText", (int)_defaultRoute.ExtractPdfText);
        route.FilesToDelete = _config.GetSetting(section_name, "FilesToDelete", _defaultRoute.FilesToDelete);
        route.FilesToImport = _config.GetSetting(section_name, "FilesToImport", _defaultRoute.FilesToImport);
        route.FixedPageCount = _config.GetSetting(section_name, "FixedPageCount", _defaultRoute.FixedPageCount);
        route.ForceTIFOnly = _config.GetSetting(section_name, "ForceTIFOnly", _defaultRoute.ForceTIFOnly);
        route.FormsRecognitionMatchedRule =
            _config.GetSetting(section_name, "FormsRecognitionMatchedRule", _defaultRoute.FormsRecognitionMatchedRule);
        route.GeneralExceptionsRule = _config.GetSetting(section_name, "GeneralExceptionsRule", _defaultRoute.GeneralExceptionsRule);
        route.HaltOnError = _config.GetSetting(section_name, "HaltOnError", _defaultRoute.HaltOnError);

        // The closing brace of the argument list ends here. The lines after it sit at a deeper
        // indent but remain in the same method body.
        route.ImportFileTextDelimiter = _config.GetSetting(section_name, "ImportFileTextDelimiter",
                _defaultRoute.ImportFileTextDelimiter);
            // A fresh list is assigned before filling, so any connector profiles already on the
            // route are discarded. The nested Deserialise reads them from the
            // ImportFolderConnectors keys of this section.
            route.ImportFolderConnectorProfiles = new List<ImportConnectorProfile>();
            result.CombineWith(Deserialise(
                route.ImportFolderConnectorProfiles, 
                section_name,
                "ImportFolderConnectors",
                route.Meta
            ));
            route.ImportFolderFileCacheLimit = _config.GetSetting(section_name, "ImportFolderFileCacheLimit", _defaultRoute.ImportFolderFileCacheLimit);
            // The file and folder sort modes share the FileSortModes enum but are read from
            // separate keys, each cast from its stored integer.
            route.ImportFolderFileSortMode = (PriraTor.Configuration.Models.FileSortModes)
                _config.GetSetting(
                    section_name, "ImportFolderFileSortMode",
                    (int)_defaultRoute.ImportFolderFileSortMode
                    );
            route.ImportFolderFolderSortMode = (PriraTor.Configuration.Models.FileSortModes)
                _config.GetSetting(
                    section_name, "ImportFolderFolderSortMode",
                    (int)_defaultRoute.ImportFolderFolderSortMode
                    );

            // The redaction word searches are rebuilt in a new list and filled by the overload for
            // that list type. This overload takes no key prefix.
            route.ImportRedactWordSearches = new List<RedactWordSearchConfiguration>();
            result.CombineWith(Deserialise(
                route.ImportRedactWordSearches,
                section_name,
                route.Meta
                ));
            route.ImportUnsupportedFileAction = (UnsupportedFileActions)_config.GetSetting(
                section_name,
                "ImportUnsupportedFileAction",
                (int)_defaultRoute.ImportUnsupportedFileAction
            );
            route.IncrementingBatchSuffix =
                _config.GetSetting(section_name, "IncrementingBatchSuffix", _defaultRoute.IncrementingBatchSuffix);

            // The render profiles must be loaded before InputSource, as the existing comment on
            // the next statement explains.
            route.InputRenderProfiles = new List<RenderProfileConfiguration>();
            result.CombineWith(Deserialise(
                route.InputRenderProfiles,
                section_name,
                route.Meta
            ));

            // loaded after InputRenderProfiles, as it can be a derived setting
            route.InputSource =
                (SourceType)_config.GetSetting(section_name, "InputSource", (int)_defaultRoute.InputSource);
            
            route.JpegChrominance = _config.GetSetting(section_name, "JpegChrominance", _defaultRoute.JpegChrominance);
            route.JpegLuminance = _config.GetSetting(section_name, "JpegLuminance", _defaultRoute.JpegLuminance);
            route.KfiExceptionOutput = (KfiExceptionFiles)_config.GetSetting(section_name, "KfiExceptionOutput", (int)_defaultRoute.KfiExceptionOutput);
            route.KfiExceptionsRule = _config.GetSetting(section_name, "KfiExceptionsRule", _defaultRoute.KfiExceptionsRule);
            
            // The KFI reference is read from the RoutingTemplateName and KfiUid key pair. The
            // upgrade step for builds below 3278 later checks route.Kfi.Name.
            route.Kfi = _namedObjectReferenceIniSerialiser.Deserialise<KfiConfiguration>(
                section_name,
                "RoutingTemplateName",
                "KfiUid",
                _defaultRoute.Kfi
            );
            
            route.LastRouteTab = _config.GetSetting(section_name, "LastRouteTab", _defaultRoute.LastRouteTab);
            // Several key names differ from their property names: LastRoutingRule fills
            // CurrentRuleName, OcrXpressLanguage fills OcrLanguage and Ocr_Performance fills
            // OcrPerformance. These keys must keep their exact spelling to match the stored files.
            route.CurrentRuleName = _config.GetSetting(section_name, "LastRoutingRule", _defaultRoute.CurrentRuleName);
            route.LastSubDirectory = _config.GetPathSetting(section_name, "LastSubDirectory", _defaultRoute.LastSubDirectory, _logger);
            route.MaintainCreatedDate = _config.GetSetting(section_name, "MaintainCreatedDate", _defaultRoute.MaintainCreatedDate);
            route.MaximumFolderImportDepth = _config.GetSetting(
                section_name,
                "MaximumFolderImportDepth",
                _defaultRoute.MaximumFolderImportDepth
            );
            // Notes uses the multi-line reader, unlike the single-line values around it.
            route.Notes = _config.GetMultiLineSetting(section_name, "Notes", _defaultRoute.Notes);
            route.OcrConfidenceThreshold = _config.GetSetting(section_name, "OcrConfidenceThreshold", _defaultRoute.OcrConfidenceThreshold);
            route.OcrLanguage = _config.GetSetting(section_name, "OcrXpressLanguage", _defaultRoute.OcrLanguage);
            route.OcrPerformance = (RecognitionPerformanceModes)_config.GetSetting(section_name, "Ocr_Performance", (int)_defaultRoute.OcrPerformance);
            route.OutputDensityH = _config.GetSetting(section_name, "OutputDensityH", _defaultRoute.OutputDensityH);
            route.OutputDensityV = _config.GetSetting(section_name, "OutputDensityV", _defaultRoute.OutputDensityV);
            route.OverrideKfiFieldProcessing = _config.GetSetting(section_name, "OverrideKfiFieldProcessing", _defaultRoute.OverrideKfiFieldProcessing);
            route.PdfJpegQuality = _config.GetSetting(section_name, "PdfJpegQuality", _defaultRoute.PdfJpegQuality);
            // A new PdfRouteActions object is built from four keys written with a dotted prefix.
            // Each key falls back to the matching property of the default route's PdfRouteActions.
            route.PdfRouteActions = new PdfRouteActions
            {
                RuleWhenRequiresOcr = _config.GetSetting(section_name, "PdfRouteActions.RuleWhenRequiresOcr", _defaultRoute.PdfRouteActions.RuleWhenRequiresOcr),
                RuleWhenAlreadyHasText = _config.GetSetting(section_name, "PdfRouteActions.RuleWhenAlreadyHasText", _defaultRoute.PdfRouteActions.RuleWhenAlreadyHasText),
                RuleWhenPasswordProtected = _config.GetSetting(section_name, "PdfRouteActions.RuleWhenPasswordProtected", _defaultRoute.PdfRouteActions.RuleWhenPasswordProtected),
                RuleWhenHasError = _config.GetSetting(section_name, "PdfRouteActions.RuleWhenHasError", _defaultRoute.PdfRouteActions.RuleWhenHasError)
            };
            route.PollingInterval = _config.GetSetting(section_name, "PollingInterval", _defaultRoute.PollingInterval);
            route.PrintEachDocument = _config.GetSetting(section_name, "PrintEachDocument", _defaultRoute.PrintEachDocument);
            // The value returned by GetSetting for this key is cast to double before it is
            // assigned.
            route.QuestionablePagePercentage = (double)_config.GetSetting(section_name, "QuestionablePagePercentage",
                _defaultRoute.QuestionablePagePercentage);
            route.RecognitionRotate = _config.GetSetting(section_name, "RecognitionRotate", _defaultRoute.RecognitionRotate);
            // Recognition routes are a list of references, read from a key of names and a key of
            // uids through the list serialiser.
            route.RecognitionRoutes = _namedObjectReferenceListIniSerialiser.Deserialise<RouteConfiguration>(
                section_name,
                "RecognitionRoutes",
                "RecognitionRouteUids",
                _defaultRoute.RecognitionRoutes
            );
            route.RemoveSubDirs = _config.GetSetting(section_name, "RemoveSubDirs", _defaultRoute.RemoveSubDirs);
            route.RouteScheduleMode = (RouteScheduleTimeModes)
                _config.GetSetting(section_name, "RouteScheduleMode", (int)_defaultRoute.RouteScheduleMode);
            // Casting the default to IList<string> selects the list overload of GetSetting for the
            // schedules.
            route.RouteSchedules = _config.GetSetting(section_name, "RouteSchedules", (IList<string>)_defaultRoute.RouteSchedules);
            // Routing rules are rebuilt in a new list before the upgrade runs. The upgrade steps
            // for builds below 3278, 3293 and 3306 read these rules.
            route.RoutingRules = new List<RouteRuleConfiguration>();
            result.CombineWith(Deserialise(route.RoutingRules, section_name, route.Meta));

            route.RoutingType = (RoutingModes)_config.GetSetting(section_name, "RoutingType", (int)_defaultRoute.RoutingType);
            route.SecondsToIgnoreFile = _config.GetSetting(section_name, "SecondsToIgnoreFile", _defaultRoute.SecondsToIgnoreFile);
            route.SentLimitWarning = _config.GetSetting(section_name, "SentLimitWarning", _defaultRoute.SentLimitWarning);
            route.SeparatorPageSearchArea = _config.GetSetting(section_name, "SeparatorPageSearchArea", _defaultRoute.SeparatorPageSearchArea);
            // The key is read as SeperatorPageWhitePercent, exactly as it is spelled here, and
            // fills SeparatorPageWhitePercent.
            route.SeparatorPageWhitePercent = _config.GetSetting(section_name, "SeperatorPageWhitePercent", _defaultRoute.SeparatorPageWhitePercent);
            route.SeparatorType = _config.GetSetting(section_name, "SeparatorType", _defaultRoute.SeparatorType);
            // These keys use the IDCounterName spelling. Values of "(none)" saved by builds below
            // 3307 are cleared during the upgrade.
            route.ServerBatchIdCounterName = _config.GetSetting(section_name, "ServerBatchIDCounterName", _defaultRoute.ServerBatchIdCounterName);
            route.ServerDocIdCounterName = _config.GetSetting(section_name, "ServerDocIDCounterName", _defaultRoute.ServerDocIdCounterName);
            route.SourcePath = _config.GetPathSetting(section_name, "SourcePath", _defaultRoute.SourcePath, _logger);
            route.TreatUnsupportedFilesAs = (PriraTorFileType)
                _config.GetSetting(section_name, "TreatUnsupportedFilesAs", (int)_defaultRoute.TreatUnsupportedFilesAs);
            
            // UploadExceptionsRule is the rule name that the upgrade for builds below 3293 looks
            // up among RoutingRules.
            route.UpdateAuditDatabase = _config.GetSetting(section_name, "UpdateAuditDatabase", _defaultRoute.UpdateAuditDatabase);
            route.UploadExceptionsRule = _config.GetSetting(section_name, "UploadExceptionsRule", _defaultRoute.UploadExceptionsRule);

            // Upload
            route.Upload = _namedObjectReferenceIniSerialiser.Deserialise<UploadConfiguration>(
                section_name,
                "UploadName",
                "UploadUid",
                _defaultRoute.Upload
            );
            // The remaining boolean options each map one key to the property of the same name.
            route.UseAutoRotateEnhanced = _config.GetSetting(section_name, "UseAutoRotateEnhanced", _defaultRoute.UseAutoRotateEnhanced);
            route.UseBarcodeAsFileName = _config.GetSetting(section_name, "UseBarcodeAsFileName", _defaultRoute.UseBarcodeAsFileName);
            route.UseBarcodeAutoRepairImage = _config.GetSetting(section_name, "UseBarcodeAutoRepairImage", _defaultRoute.UseBarcodeAutoRepairImage);
            route.UseBarcodeMask = _config.GetSetting(section_name, "UseBarcodeMask", _defaultRoute.UseBarcodeMask);
            route.UseImageCleanupForOcr = _config.GetSetting(section_name, "UseImageCleanupForOcr", _defaultRoute.UseImageCleanupForOcr);
            route.UseUncompressedColourPages =
                _config.GetSetting(section_name, "UseUncompressedColourPages", _defaultRoute.UseUncompressedColourPages);

            // Discard pages rules
            result.CombineWith(Deserialise(
                route.DiscardPagesOptions,
                section_name,
                route.Meta
            ));

            // Enhancement settings
            route.EnhancementProfiles = new List<EnhanceProfileConfiguration>();
            // Enhancement profiles are loaded into a new list, and the upgrade for builds below
            // 4046 may append one more profile built from the legacy route-level keys.
            result.CombineWith(Deserialise(
                route.EnhancementProfiles,
                section_name,
                route.Meta
            ));

            // Large Document settings
            result.CombineWith(Deserialise(
                route.LargeDocumentHandling,
                section_name,
                route.Meta
            ));

            // UpgradeSettings compares route.Meta.BuildVersion against its thresholds, so it runs
            // before route.Meta.Upgrade() is called. Its result is merged into the same result
            // that is returned.
            if (route.Meta.NeedsUpgrade)
            {
                result.CombineWith(UpgradeSettings(route, section_name));
                route.Meta.Upgrade();
            }
            
            // The merged result holds every nested result, including the upgrade result when an
            // upgrade ran.
            return result;
    }

    /// <summary>
    /// These rules are used to update older settings when deserialising and upgrade the settings version
    /// </summary>
    /// <returns></returns>
    private DeserialiseResult UpgradeSettings(RouteConfiguration route, string section_name)
    {
        // Each threshold check is independent and runs in source order whenever the stored build
        // is below that threshold. For example, a route saved by build 3000 passes through every
        // block, while one saved by build 4050 runs only the blocks for 4057 and 4101. Most blocks
        // both change the model and remove legacy keys from _config.
        var result = new DeserialiseResult();

        // Upgrade our settings if required
        if (route.Meta.BuildVersion < 3174)
        {
            // Route migration

            // Barcode settings
            // Barcode Type changed from single barcode to multiple selection
            if (_config.SettingExists(section_name, "BarcodeType"))
            {
                // The old single-type name is converted into the flags value, with "UNKNOWN" as
                // the fallback name. The old key is then removed so that it is not converted
                // again.
                route.BarcodeTypes = BarcodeTypeFromName(_config.GetSetting(section_name, "BarcodeType", "UNKNOWN"));
                _config.RemoveSetting(section_name, "BarcodeType");
            }

            // Subdirectory Import
            // Import sub-directories changed from bool to level count
            if (_config.SettingExists(section_name, "ProcessSubDirs"))
            {
                // The old boolean is converted into a depth: true gives 1, so one level of
                // subdirectories is imported, and false gives 0.
                if (_config.GetSetting(section_name, "ProcessSubDirs", false))
                {
                    route.MaximumFolderImportDepth = 1;
                }
                else
                {
                    route.MaximumFolderImportDepth = 0;
                }

                _config.RemoveSetting(section_name, "ProcessSubDirs");
            }

// Image rotation settings
            //  in 3.2.397 rotate images moved to the Recognition Stage only.
            //  Remove the old values from rules ini files.
            _config.RemoveSetting(section_name, "RotateRight90");
            // The rotation keys are removed without reading them, so their stored values are
            // dropped.
            _config.RemoveSetting(section_name, "Rotate180");
            _config.RemoveSetting(section_name, "RotateLeft90");
            _config.RemoveSetting(section_name, "RotateImage");
            _config.RemoveSetting(section_name, "RotateAutoBCR");

            // Routing type
            // Use Routing type if not already defined
            if (!_config.SettingExists(section_name, "RoutingType"))
            {
                // A RoutingType is derived only when the section has no RoutingType key, and in
                // that case it overwrites the value read earlier. Barcode routing takes
                // precedence: if both old flags are true the result is Barcode, and if neither is
                // set the result is None.
                if (_config.GetSetting(section_name, "UseBCRForRouting", false))
                {
                    route.RoutingType = RoutingModes.Barcode;
                }
                else if (_config.GetSetting(section_name, "UseTemplateForRouting", false))
                {
                    route.RoutingType = RoutingModes.ExtractionRule;
                }
                else
                {
                    route.RoutingType = RoutingModes.None;
                }
            }

            // These settings are replaced with the one above
            _config.RemoveSetting(section_name, "UseBCRForRouting");
            // The old routing flags are removed whether or not a RoutingType was derived from
            // them.
            _config.RemoveSetting(section_name, "UseOCRForRouting");
            _config.RemoveSetting(section_name, "UseTemplateForRouting");

            // OCR Settings
            _config.RemoveSetting(section_name, "UseOcrEngine1");
            // The old OCR engine keys are removed without being migrated.
            _config.RemoveSetting(section_name, "UseOP12");
            _config.RemoveSetting(section_name, "UseOP14");
            _config.RemoveSetting(section_name, "UseOP15");

            // migrated forms a chain: each later import migration runs only while every earlier
            // step has returned true. For example, if the FTP step returns false, the POP3, IMAP,
            // run command and email removal steps are all skipped. A step whose trigger keys are
            // absent leaves the flag unchanged.
            bool migrated = CopyLegacySettingsToRenderProfiles(route, section_name);

            // Import FTP settings
            if (migrated)
            {
                // The FTP migration is triggered by any one of three legacy keys.
                if (_config.SettingExists(section_name, "FtpImportEnabled0") ||
                    _config.SettingExists(section_name, "ImportFtpFiles") ||
                    _config.SettingExists(section_name, "FtpImportServer0"))
                {
                    migrated = UpgradeLegacyFtpImportSettings(route, section_name);
                }
            }

            // Import POP3 settings
            if (migrated)
            {
                // The POP3 migration runs when either of its legacy keys exists.
                if (_config.SettingExists(section_name, "DownloadEmails1") ||
                    _config.SettingExists(section_name, "POP3Server1"))
                {
                    migrated = UpgradeLegacyPop3ImportSettings(route, section_name);
                }
            }

            // Import IMAP settings
            if (migrated)
            {
                // The IMAP migration runs when either ImportFromImap or ImapServer exists.
                if (_config.SettingExists(section_name, "ImportFromImap") ||
                    _config.SettingExists(section_name, "ImapServer"))
                {
                    migrated = UpgradeLegacyImapImportSettings(route, section_name);
                }
            }

            // Import Run Command settings
            // These are paged migrations and all need to migrate to succeed
            if (migrated)
            {
                if (_config.SettingExists(section_name, "ImportFolderRunCommand"))
                {
                    // The run command migration runs only when the legacy ImportFolderRunCommand
                    // key exists.
                    migrated = UpgradeLegacyRunCommandImportSettings(route, section_name);
                }
            }

            // Remove LegacyRouteEmailImportSettings 
            if (migrated)
            {
                // The legacy email import keys are removed last, and only when every earlier
                // migration in the chain succeeded.
                migrated = RemoveLegacyRouteEmailImportSettings(section_name);
            }
        }

        if (route.Meta.BuildVersion < 3192)
        {
            // A true GenerateBatchIdentifiers selects the Increment source. A false or missing key
            // leaves the source that was already read, and the key is removed in either case.
            if (_config.GetSetting(section_name, "GenerateBatchIdentifiers", false))
            {
                route.BatchIdentifierSource = BatchIdentifierSources.Increment;
            }
            _config.RemoveSetting(section_name, "GenerateBatchIdentifiers");
        }

        if (route.Meta.BuildVersion < 3278)
        {
            // Build 3278
            // Clearing the ExtractPdfText setting works around a bug preventing OCR from running on PDF files.
            if (route.RoutingType == RoutingModes.None ||
                !string.IsNullOrEmpty(route.Kfi.Name) ||
                (route.ForceTIFOnly == false && route.RoutingRules.Any(rule =>
                    rule.OutputFileType == OutputFileTypes.PDF && rule.UseTextSearchablePdf == true)))
            {
                route.ExtractPdfText = 0;
            }
        }

        if (route.Meta.BuildVersion < 3293)
        {
            // Build 3293
            // Setting output index file for the UploadExceptions templates to True.
            if (!string.Equals(route.UploadExceptionsRule, "(none)", StringComparison.CurrentCultureIgnoreCase) && // NONE_RULE_NAME
                !string.Equals(route.UploadExceptionsRule, "UNMATCHED", StringComparison.CurrentCultureIgnoreCase)) // UnmatchedDocumentsRuleName
            {
                // The null-conditional operator makes a null RoutingRules list behave like one
                // with no matching rule. The first rule whose name matches, ignoring case, has
                // OutputImportedIndexFile turned on.
                var rule = route.RoutingRules?.FirstOrDefault(rule => string.Equals(rule.Name, route.UploadExceptionsRule,
                    StringComparison.CurrentCultureIgnoreCase));
                if (rule is not null)
                    rule.OutputImportedIndexFile = true;
            }
        }

        // Cascaded Route was not updated
        if (route.Meta.BuildVersion < 3304 && string.Equals(
                route.CascadedRoute.Name,
                "(none)",
                StringComparison.OrdinalIgnoreCase
            ))
        {
            // A cascaded reference whose name is "(none)", compared ordinally and ignoring case,
            // is replaced with the empty reference.
            route.CascadedRoute = NamedObjectReference<RouteConfiguration>.EmptyReference;
        }

        if (route.Meta.BuildVersion < 3306 && route.RoutingType == RoutingModes.Kfi)
        {
            // Only the first routing rule, if one exists, gets RecreateImportSubDirectories set,
            // and only when the route uses KFI routing.
            var rule = route.RoutingRules.FirstOrDefault();
            if (rule is not null)
                rule.RecreateImportSubDirectories = true;
        }

        // Server Counters might have been set to "(none)"
        if (route.Meta.BuildVersion < 3307)
        {
            // The ordinal comparison matches only the exact text "(none)". Matching counter names
            // are replaced with an empty string.
            if (string.Equals(route.ServerBatchIdCounterName, "(none)", StringComparison.Ordinal))
            {
                route.ServerBatchIdCounterName = string.Empty;
            }
            if (string.Equals(route.ServerDocIdCounterName, "(none)", StringComparison.Ordinal))
            {
                route.ServerDocIdCounterName = string.Empty;
            }
        }

        if (route.Meta.BuildVersion < 3335)
        {
            // The check applies to each IMAP connector, with the connector id compared ignoring
            // case. A FilterEmailsByAttachments value of "true" in any case becomes
            // SearchResultFilter "Has Attachments", and the old key is removed in every case.
            foreach (var connector in route.ImportFolderConnectorProfiles)
            {
                // ImAP Filter settings changed
                if (string.Equals(connector.ConnectorId, "Imap", StringComparison.OrdinalIgnoreCase))
                {
                    var filter_by_attach = GetConnectorKey(
                        connector.ConnectorSettings,
                        connector.ConnectorId,
                        "ImportDocuments",
                        "FilterEmailsByAttachments",
                        string.Empty
                    );

                    if (string.Equals(filter_by_attach, "true", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // SearchResultFilter = Has Attachments
                        _logger.LogDebug("Setting Imap search result filter = 'Has Attachments'");
                        SetConnectorKey(
                            connector.ConnectorSettings,
                            connector.ConnectorId,
                            "ImportDocuments",
                            "SearchResultFilter",
                            string.Empty,
                            "Has Attachments"
                        );
                    }

                    RemoveConnectorKey(
                        connector.ConnectorSettings,
                        connector.ConnectorId,
                        "ImportDocuments",
                        "FilterEmailsByAttachments"
                    );
                }
            }
        }

        // This block appears after higher thresholds but still runs for any build below 3300. The
        // old flag converts only a Files input source into KfiIndex, and the key is then removed.
        if (route.Meta.BuildVersion < 3300)
        {
            // RouteKfiIndexFile -> Scanner Type (move to INI serialiser)
            if (_config.GetSetting(section_name, "RouteKfiIndexFile", false) &&
                route.InputSource == SourceType.Files)
            {
                route.InputSource = SourceType.KfiIndex;
            }
            _config.RemoveSetting(section_name, "RouteKfiIndexFile");
        }

        if (route.Meta.BuildVersion < 4000)
        {
            // UseOPSilentMode
            _config.RemoveSetting(section_name, "UseOPSilentMode");
        }

        if (route.Meta.BuildVersion < 4001)
        {
            // For builds below 4001, the naming action that was read earlier is reset to the
            // enum's default value.
            route.ExceptionFileNamingAction = default;
        }

        if (route.Meta.BuildVersion < 4010)
        {
            // Update the SFTP connector action
            foreach (var connector in route.ImportFolderConnectorProfiles)
            {
                // Only SFTP connectors whose action id is RouteImportDocuments are changed. The
                // action is renamed first, so the following key operations use ImportDocuments as
                // the action id.
                if (string.Equals(connector.ConnectorId, "SFTP", StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(
                        connector.ConnectorActionId,
                        "RouteImportDocuments",
                        StringComparison.OrdinalIgnoreCase
                    ))
                {
                    connector.ConnectorActionId = "ImportDocuments";

                    var del_on_dl = GetConnectorKey(
                        connector.ConnectorSettings,
                        connector.ConnectorId,
                        connector.ConnectorActionId,
                        "DeleteOnDownload",
                        string.Empty
                    );

                    // A DeleteOnDownload value of "true" in any case is copied to DeleteOnImport,
                    // and DeleteOnDownload is removed whatever its value.
                    if (string.Equals(del_on_dl, "true", StringComparison.InvariantCultureIgnoreCase))
                    {
                        _logger.LogDebug("Setting SFTP Delete On Import = 'true'");
                        SetConnectorKey(
                            connector.ConnectorSettings,
                            connector.ConnectorId,
                            connector.ConnectorActionId,
                            "DeleteOnImport",
                            string.Empty,
                            "true"
                        );
                    }

                    RemoveConnectorKey(
                        connector.ConnectorSettings,
                        connector.ConnectorId,
                        connector.ConnectorActionId,
                        "DeleteOnDownload"
                    );
                }
            }
        }

        // The condition covers two ranges: builds below 3371, and builds from 4000 to 4014
        // inclusive. For example, 3370 and 4007 qualify, while 3371 to 3999 and 4015 upward do
        // not.
        if (route.Meta.BuildVersion < 3371 ||
            (route.Meta.BuildVersion >= 4000 && route.Meta.BuildVersion <= 4014))
        {
            foreach (var connector in route.ImportFolderConnectorProfiles)
            {
                // A null ConnectorId matches no case, so such a connector is left unchanged.
                switch (connector.ConnectorId?.ToLowerInvariant())
                {
                    case "box":
                    case "dropbox":
                    case "google.drive":
                    case "microsoft.office365.outlook":
                    case "microsoft.onedrive":
                    {
                        // For each listed connector, the current ClientSecret under the Connection
                        // action is read and written back as the value returned by
                        // _config.EncryptValue. An absent key is read as an empty string before it
                        // is encrypted.
                        var client_secret = GetConnectorKey(
                            connector.ConnectorSettings,
                            connector.ConnectorId,
                            "Connection",
                            "ClientSecret",
                            string.Empty
                        );

                        _logger.LogDebug("Changing " + connector.ConnectorId + " Client Secret from cleartext to encrypted");
                        SetConnectorKey(
                            connector.ConnectorSettings,
                            connector.ConnectorId,
                            "Connection",
                            "ClientSecret",
                            string.Empty,
                            _config.EncryptValue(client_secret)
                        );
                        break;
                    }
                }
            }
        }

        // The legacy route-level enhancement keys are turned into one profile, using the stored
        // build version. That profile is appended after the profiles loaded earlier, and the old
        // keys are then removed.
        if (route.Meta.BuildVersion < 4046)
        {
            // Get the route level enhancement settings
            var enhancement_profile = GetRouteEnhancementProfile(section_name,route.Meta.BuildVersion);
            route.EnhancementProfiles.Add(enhancement_profile);
            RemoveLegacyRouteEnhancementSettings(section_name);
        }

        if (route.Meta.BuildVersion < 4057)
        {
            // Remove setting since it is replaced by a property of FileNameGenerator object
            _config.RemoveSetting( section_name, "RoutingImportedTextFileName");
        }

        if (route.Meta.BuildVersion < 4101)
        {
            // Rename barcode location enum keys
            string legacy_key = _config.GetSetting(section_name, "BarcodeLocation", "A");
            // The old single-letter value is read as a string, defaulting to "A" when the key is
            // missing, so a missing key gives AllDocument. For example, "M" gives MiddleHalf. Any
            // unrecognised text gives None, and the result replaces the integer value read
            // earlier.
            route.BarcodeLocation = legacy_key switch
            {
                "A" => BarcodeSearchLocations.AllDocument,
                "T" => BarcodeSearchLocations.TopHalf,
                "M" => BarcodeSearchLocations.MiddleHalf,
                "B" => BarcodeSearchLocations.BottomHalf,
                "C" => BarcodeSearchLocations.PagesBitmap,
                _ => BarcodeSearchLocations.None
            };
        }
        
        // The result is returned as it was first created. None of the upgrade steps here combine
        // anything into it.
        return result;
    }
}
