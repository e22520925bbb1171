/*
 * Writes one route configuration into an ini section, key by key. Each scalar property goes to the
 * shared _config together with the matching value from _defaultRoute. Paths and multi-line text
 * use their own save variants. References to other named objects go through the two reference
 * serialisers, which take a name key and a uid key. Nested parts such as metadata, profiles and
 * rules go through other Serialise overloads of this partial class, and only those calls feed the
 * returned SerialiseResult.
 */
using PriraTor.Configuration.Models;
using PriraTor.Drawing;
using PriraTor.Settings.Serialisers.IniSerialisers.Extensions;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        #region Serialise

        /// <summary>
        /// Serialise supplied route using ini serialiser.
        /// </summary>
        internal SerialiseResult Serialise(RouteConfiguration route)
        {
            // Collects what the nested Serialise overloads below report. The return values of the
            // scalar saves and reference serialisers, if any, are not kept, so they add nothing to
            // it.
            var serialiseResult = new SerialiseResult();

            // Worked out once from the route's Name and passed to every call below, so all keys
            // for this route share one section. The route must not be null: reading route.Name
            // would throw a NullReferenceException before anything is written.
            var sectionName = RouteSectionName(route.Name);

            // Metadata is serialised into the same section through another overload. Its result is
            // merged here so anything it reports reaches the caller.
            serialiseResult.CombineWith(Serialise(route.Meta, sectionName));

            // Paths go through SaveChangedPathSetting rather than SaveChangedSetting. The same
            // split is used for BarcodeRouteExceptionsDirectory, ErrorPath, LastSubDirectory and
            // SourcePath, so a new path property should follow it.
            _config.SaveChangedPathSetting(sectionName, nameof(route.AuditPath), _defaultRoute.AuditPath, route.AuditPath);

            // Each key here comes from nameof on the route property, so the key is the property
            // name itself; for example, nameof(route.BackupAuditImages) gives "BackupAuditImages".
            // Renaming such a property renames its ini key. The default route's value is always
            // passed before the route's own value.
            _config.SaveChangedSetting(sectionName, nameof(route.BackupAuditImages), _defaultRoute.BackupAuditImages, route.BackupAuditImages);
            _config.SaveChangedSetting(sectionName, nameof(route.BackupOcrOutputText), _defaultRoute.BackupOcrOutputText, route.BackupOcrOutputText);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeEmailExceptionAddresses), _defaultRoute.BarcodeEmailExceptionAddresses, route.BarcodeEmailExceptionAddresses);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeEmailExceptionMessages), _defaultRoute.BarcodeEmailExceptionMessages, route.BarcodeEmailExceptionMessages);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeFixedPageCount), _defaultRoute.BarcodeFixedPageCount, route.BarcodeFixedPageCount);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeIgnoreMissingCode39StartStop), _defaultRoute.BarcodeIgnoreMissingCode39StartStop, route.BarcodeIgnoreMissingCode39StartStop);
            // These values are cast to int on both the default and the route side, so the written
            // value is numeric. If the type is an enum, changing a member's number changes what is
            // written, while renaming the member does not.
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeLocation), (int)_defaultRoute.BarcodeLocation, (int)route.BarcodeLocation);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeMaskEndingColumn), _defaultRoute.BarcodeMaskEndingColumn, route.BarcodeMaskEndingColumn);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeMaskStartingColumn), _defaultRoute.BarcodeMaskStartingColumn, route.BarcodeMaskStartingColumn);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeMaximumLength), _defaultRoute.BarcodeMaximumLength, route.BarcodeMaximumLength);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeMinimumLength), _defaultRoute.BarcodeMinimumLength, route.BarcodeMinimumLength);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeModuloValue), _defaultRoute.BarcodeModuloValue, route.BarcodeModuloValue);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeModuloWeightingMask), _defaultRoute.BarcodeModuloWeightingMask, route.BarcodeModuloWeightingMask);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeRouteExceptions), _defaultRoute.BarcodeRouteExceptions, route.BarcodeRouteExceptions);
            // Another path, so it uses the path variant like AuditPath above.
            _config.SaveChangedPathSetting(sectionName, nameof(route.BarcodeRouteExceptionsDirectory), _defaultRoute.BarcodeRouteExceptionsDirectory, route.BarcodeRouteExceptionsDirectory);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeScanDistance), _defaultRoute.BarcodeScanDistance, route.BarcodeScanDistance);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeStartsWith), _defaultRoute.BarcodeStartsWith, route.BarcodeStartsWith);
            _config.SaveChangedSetting(sectionName, nameof(route.BarcodeTypes), (int)_defaultRoute.BarcodeTypes, (int)route.BarcodeTypes);
            _config.SaveChangedSetting(sectionName, nameof(route.BatchHeaderLastBatchDocID), _defaultRoute.BatchHeaderLastBatchDocID, route.BatchHeaderLastBatchDocID);
            _config.SaveChangedSetting(sectionName, nameof(route.BatchHeaderStartBatchDocIDAt), _defaultRoute.BatchHeaderStartBatchDocIDAt, route.BatchHeaderStartBatchDocIDAt);
            _config.SaveChangedSetting(sectionName, nameof(route.BatchIdentifierSource), (int)_defaultRoute.BatchIdentifierSource, (int)route.BatchIdentifierSource);
            _config.SaveChangedSetting(sectionName, nameof(route.BatchPrefix), _defaultRoute.BatchPrefix, route.BatchPrefix);
            _config.SaveChangedSetting(sectionName, nameof(route.BcrMaxPageSize), (int)_defaultRoute.BcrMaxPageSize, (int)route.BcrMaxPageSize);
            _config.SaveChangedSetting(sectionName, nameof(route.CascadedRouteImportDocLimit), _defaultRoute.CascadedRouteImportDocLimit, route.CascadedRouteImportDocLimit);
            // The cascaded route is a reference to another named object, written under two keys,
            // CascadedRouteName and CascadedRouteUid. These literal strings do not follow the
            // property name, and the default's reference is passed before the route's own.
            _namedObjectReferenceIniSerialiser.Serialise(sectionName, "CascadedRouteName", "CascadedRouteUid", _defaultRoute.CascadedRoute, route.CascadedRoute);
            _config.SaveChangedSetting(sectionName, nameof(route.DisableAfterConsecutiveErrorCount), _defaultRoute.DisableAfterConsecutiveErrorCount, route.DisableAfterConsecutiveErrorCount);
            _config.SaveChangedSetting(sectionName, nameof(route.DisablingEmailAddresses), _defaultRoute.DisablingEmailAddresses, route.DisablingEmailAddresses);
            _config.SaveChangedSetting(sectionName, nameof(route.DisablingEmailMessage), _defaultRoute.DisablingEmailMessage, route.DisablingEmailMessage);
            _config.SaveChangedSetting(sectionName, nameof(route.DisablingEmailSubject), _defaultRoute.DisablingEmailSubject, route.DisablingEmailSubject);
            _config.SaveChangedSetting(sectionName, nameof(route.DisablingSendEmail), _defaultRoute.DisablingSendEmail, route.DisablingSendEmail);
            _config.SaveChangedSetting(sectionName, nameof(route.DiscardQuestionablePages), _defaultRoute.DiscardQuestionablePages, route.DiscardQuestionablePages);
            _config.SaveChangedSetting(sectionName, nameof(route.DiscardQuestionableWords), _defaultRoute.DiscardQuestionableWords, route.DiscardQuestionableWords);
            _config.SaveChangedSetting(sectionName, nameof(route.EnableAuditLog), _defaultRoute.EnableAuditLog, route.EnableAuditLog);
            _config.SaveChangedSetting(sectionName, nameof(route.Enabled), _defaultRoute.Enabled, route.Enabled);
            _config.SaveChangedPathSetting(sectionName, nameof(route.ErrorPath), _defaultRoute.ErrorPath, route.ErrorPath);
            _config.SaveChangedSetting(sectionName, nameof(route.ExceptionFileNamingAction), (int)_defaultRoute.ExceptionFileNamingAction, (int)route.ExceptionFileNamingAction);
            _config.SaveChangedSetting(sectionName, nameof(route.ExtractPdfText), (int)_defaultRoute.ExtractPdfText, (int)route.ExtractPdfText);
            _config.SaveChangedSetting(sectionName, nameof(route.FilesToDelete), _defaultRoute.FilesToDelete, route.FilesToDelete);
            _config.SaveChangedSetting(sectionName, nameof(route.FilesToImport), _defaultRoute.FilesToImport, route.FilesToImport);
            _config.SaveChangedSetting(sectionName, nameof(route.FixedPageCount), _defaultRoute.FixedPageCount, route.FixedPageCount);
            _config.SaveChangedSetting(sectionName, nameof(route.ForceTIFOnly), _defaultRoute.ForceTIFOnly, route.ForceTIFOnly);
            _config.SaveChangedSetting(sectionName, nameof(route.FormsRecognitionMatchedRule), _defaultRoute.FormsRecognitionMatchedRule, route.FormsRecognitionMatchedRule);
            _config.SaveChangedSetting(sectionName, nameof(route.GeneralExceptionsRule), _defaultRoute.GeneralExceptionsRule, route.GeneralExceptionsRule);
            _config.SaveChangedSetting(sectionName, nameof(route.HaltOnError), _defaultRoute.HaltOnError, route.HaltOnError);
            _config.SaveChangedSetting(sectionName, nameof(route.ImportFileTextDelimiter), _defaultRoute.ImportFileTextDelimiter, route.ImportFileTextDelimiter);
            // Connector profiles take an extra key name, "ImportFolderConnectors", which differs
            // from the property name ImportFolderConnectorProfiles. Their result is merged like
            // the other nested parts.
            serialiseResult.CombineWith(Serialise(route.ImportFolderConnectorProfiles, sectionName, "ImportFolderConnectors"));
            _config.SaveChangedSetting(sectionName, nameof(route.ImportFolderFileCacheLimit), _defaultRoute.ImportFolderFileCacheLimit, route.ImportFolderFileCacheLimit);
            _config.SaveChangedSetting(sectionName, nameof(route.ImportFolderFileSortMode), (int)_defaultRoute.ImportFolderFileSortMode, (int)route.ImportFolderFileSortMode);
            _config.SaveChangedSetting(sectionName, nameof(route.ImportFolderFolderSortMode), (int)_defaultRoute.ImportFolderFolderSortMode, (int)route.ImportFolderFolderSortMode);
            // Redact word searches are nested, so their result is combined into serialiseResult
            // rather than dropped.
            serialiseResult.CombineWith(Serialise(route.ImportRedactWordSearches, sectionName));
            _config.SaveChangedSetting(sectionName, nameof(route.ImportUnsupportedFileAction), (int)_defaultRoute.ImportUnsupportedFileAction, (int)route.ImportUnsupportedFileAction);
            _config.SaveChangedSetting(sectionName, nameof(route.IncrementingBatchSuffix), _defaultRoute.IncrementingBatchSuffix, route.IncrementingBatchSuffix);
            // Input render profiles are nested as well and go through their own overload into the
            // same section.
            serialiseResult.CombineWith(Serialise(route.InputRenderProfiles, sectionName));
            _config.SaveChangedSetting(sectionName, nameof(route.InputSource), (int)_defaultRoute.InputSource, (int)route.InputSource);
            _config.SaveChangedSetting(sectionName, nameof(route.JpegChrominance), _defaultRoute.JpegChrominance, route.JpegChrominance);
            _config.SaveChangedSetting(sectionName, nameof(route.JpegLuminance), _defaultRoute.JpegLuminance, route.JpegLuminance);
            _config.SaveChangedSetting(sectionName, nameof(route.KfiExceptionOutput), (int)_defaultRoute.KfiExceptionOutput, (int)route.KfiExceptionOutput);
            _config.SaveChangedSetting(sectionName, nameof(route.KfiExceptionsRule), _defaultRoute.KfiExceptionsRule, route.KfiExceptionsRule);
            // The Kfi reference is stored under RoutingTemplateName and KfiUid, so its ini keys do
            // not match the property name. Changing either string changes where this reference is
            // written.
            _namedObjectReferenceIniSerialiser.Serialise(sectionName, "RoutingTemplateName", "KfiUid", _defaultRoute.Kfi, route.Kfi);
            _config.SaveChangedSetting(sectionName, nameof(route.LastRouteTab), _defaultRoute.LastRouteTab, route.LastRouteTab);
            // CurrentRuleName is written under the literal key "LastRoutingRule", not under its
            // property name, so renaming the property leaves the key as it is.
            _config.SaveChangedSetting(sectionName, "LastRoutingRule", _defaultRoute.CurrentRuleName, route.CurrentRuleName);
            _config.SaveChangedPathSetting(sectionName, nameof(route.LastSubDirectory), _defaultRoute.LastSubDirectory, route.LastSubDirectory);
            _config.SaveChangedSetting(sectionName, nameof(route.MaintainCreatedDate), _defaultRoute.MaintainCreatedDate, route.MaintainCreatedDate);
            _config.SaveChangedSetting(sectionName, nameof(route.MaximumFolderImportDepth), _defaultRoute.MaximumFolderImportDepth, route.MaximumFolderImportDepth);
            // Notes is the only property here that uses the multi-line save variant.
            _config.SaveChangedMultiLineSetting(sectionName, nameof(route.Notes), _defaultRoute.Notes, route.Notes);
            _config.SaveChangedSetting(sectionName, nameof(route.OcrConfidenceThreshold), _defaultRoute.OcrConfidenceThreshold, route.OcrConfidenceThreshold);
            // OcrLanguage is written as "OcrXpressLanguage". These literal keys stay as written
            // whatever the properties are called.
            _config.SaveChangedSetting(sectionName, "OcrXpressLanguage", _defaultRoute.OcrLanguage, route.OcrLanguage);
            // OcrPerformance is cast to int and written under the literal key "Ocr_Performance",
            // whose underscore the property name does not have.
            _config.SaveChangedSetting(sectionName, "Ocr_Performance", (int)_defaultRoute.OcrPerformance, (int)route.OcrPerformance);
            _config.SaveChangedSetting(sectionName, nameof(route.OutputDensityH), _defaultRoute.OutputDensityH, route.OutputDensityH);
            _config.SaveChangedSetting(sectionName, nameof(route.OutputDensityV), _defaultRoute.OutputDensityV, route.OutputDensityV);
            _config.SaveChangedSetting(sectionName, nameof(route.OverrideKfiFieldProcessing), _defaultRoute.OverrideKfiFieldProcessing, route.OverrideKfiFieldProcessing);
            _config.SaveChangedSetting(sectionName, nameof(route.PdfJpegQuality), _defaultRoute.PdfJpegQuality, route.PdfJpegQuality);

            // PdfRouteActions is a nested object flattened into dotted keys, for example
            // "PdfRouteActions.RuleWhenRequiresOcr" built from the two nameof parts. Both
            // _defaultRoute.PdfRouteActions and route.PdfRouteActions are dereferenced, so neither
            // may be null. The four rules follow the same pattern, and a new rule needs its own
            // line.
            _config.SaveChangedSetting(sectionName, $"{nameof(route.PdfRouteActions)}.{nameof(PdfHandlingRules.RuleWhenRequiresOcr)}", _defaultRoute.PdfRouteActions.RuleWhenRequiresOcr, route.PdfRouteActions.RuleWhenRequiresOcr);
            _config.SaveChangedSetting(sectionName, $"{nameof(route.PdfRouteActions)}.{nameof(PdfHandlingRules.RuleWhenAlreadyHasText)}", _defaultRoute.PdfRouteActions.RuleWhenAlreadyHasText, route.PdfRouteActions.RuleWhenAlreadyHasText);
            _config.SaveChangedSetting(sectionName, $"{nameof(route.PdfRouteActions)}.{nameof(PdfHandlingRules.RuleWhenPasswordProtected)}", _defaultRoute.PdfRouteActions.RuleWhenPasswordProtected, route.PdfRouteActions.RuleWhenPasswordProtected);
            _config.SaveChangedSetting(sectionName, $"{nameof(route.PdfRouteActions)}.{nameof(PdfHandlingRules.RuleWhenHasError)}", _defaultRoute.PdfRouteActions.RuleWhenHasError, route.PdfRouteActions.RuleWhenHasError);

            _config.SaveChangedSetting(sectionName, nameof(route.PollingInterval), _defaultRoute.PollingInterval, route.PollingInterval);
            _config.SaveChangedSetting(sectionName, nameof(route.PrintEachDocument), _defaultRoute.PrintEachDocument, route.PrintEachDocument);
            _config.SaveChangedSetting(sectionName, nameof(route.QuestionablePagePercentage), _defaultRoute.QuestionablePagePercentage, route.QuestionablePagePercentage);
            _config.SaveChangedSetting(sectionName, nameof(route.RecognitionRotate), _defaultRoute.RecognitionRotate, route.RecognitionRotate);
            // Recognition routes are a list of references, written through the list serialiser
            // under RecognitionRoutes and RecognitionRouteUids.
            _namedObjectReferenceListIniSerialiser.Serialise(sectionName, "RecognitionRoutes", "RecognitionRouteUids", _defaultRoute.RecognitionRoutes, route.RecognitionRoutes);
            _config.SaveChangedSetting(sectionName, nameof(route.RemoveSubDirs), _defaultRoute.RemoveSubDirs, route.RemoveSubDirs);
            _config.SaveChangedSetting(sectionName, nameof(route.RouteScheduleMode), (int)_defaultRoute.RouteScheduleMode, (int)route.RouteScheduleMode);
            _config.SaveChangedSetting(sectionName, nameof(route.RouteSchedules), _defaultRoute.RouteSchedules, route.RouteSchedules);
            // Routing rules are serialised through their own overload into this section, and their
            // result is merged.
            serialiseResult.CombineWith(Serialise(route.RoutingRules, sectionName));
            _config.SaveChangedSetting(sectionName, nameof(route.RoutingType), (int)_defaultRoute.RoutingType, (int)route.RoutingType);
            _config.SaveChangedSetting(sectionName, nameof(route.SecondsToIgnoreFile), _defaultRoute.SecondsToIgnoreFile, route.SecondsToIgnoreFile);
            _config.SaveChangedSetting(sectionName, nameof(route.SentLimitWarning), _defaultRoute.SentLimitWarning, route.SentLimitWarning);
            _config.SaveChangedSetting(sectionName, nameof(route.SeparatorPageSearchArea), _defaultRoute.SeparatorPageSearchArea, route.SeparatorPageSearchArea);
            // SeparatorPageWhitePercent is written under the literal key
            // "SeperatorPageWhitePercent", spelled as it stands. Changing that string would change
            // the key that is written.
            _config.SaveChangedSetting(sectionName, "SeperatorPageWhitePercent", _defaultRoute.SeparatorPageWhitePercent, route.SeparatorPageWhitePercent);
            _config.SaveChangedSetting(sectionName, nameof(route.SeparatorType), _defaultRoute.SeparatorType, route.SeparatorType);
            // Both counter-name keys spell "ID" in capitals while the properties use "Id", so
            // these two keys are literals rather than nameof.
            _config.SaveChangedSetting(sectionName, "ServerBatchIDCounterName", _defaultRoute.ServerBatchIdCounterName, route.ServerBatchIdCounterName);
            _config.SaveChangedSetting(sectionName, "ServerDocIDCounterName", _defaultRoute.ServerDocIdCounterName, route.ServerDocIdCounterName);
            // Source path uses the path variant, like the other directories above.
            _config.SaveChangedPathSetting(sectionName, nameof(route.SourcePath), _defaultRoute.SourcePath, route.SourcePath);
            _config.SaveChangedSetting(sectionName, nameof(route.TreatUnsupportedFilesAs), (int)_defaultRoute.TreatUnsupportedFilesAs, (int)route.TreatUnsupportedFilesAs);
            _config.SaveChangedSetting(sectionName, nameof(route.UpdateAuditDatabase), _defaultRoute.UpdateAuditDatabase, route.UpdateAuditDatabase);
            _config.SaveChangedSetting(sectionName, nameof(route.UploadExceptionsRule), _defaultRoute.UploadExceptionsRule, route.UploadExceptionsRule);
            // The upload reference is stored under UploadName and UploadUid, with the default's
            // reference passed first.
            _namedObjectReferenceIniSerialiser.Serialise(sectionName, "UploadName", "UploadUid", _defaultRoute.Upload, route.Upload);
            _config.SaveChangedSetting(sectionName, nameof(route.UseAutoRotateEnhanced), _defaultRoute.UseAutoRotateEnhanced, route.UseAutoRotateEnhanced);
            _config.SaveChangedSetting(sectionName, nameof(route.UseBarcodeAsFileName), _defaultRoute.UseBarcodeAsFileName, route.UseBarcodeAsFileName);
            _config.SaveChangedSetting(sectionName, nameof(route.UseBarcodeAutoRepairImage), _defaultRoute.UseBarcodeAutoRepairImage, route.UseBarcodeAutoRepairImage);
            _config.SaveChangedSetting(sectionName, nameof(route.UseBarcodeMask), _defaultRoute.UseBarcodeMask, route.UseBarcodeMask);
            _config.SaveChangedSetting(sectionName, nameof(route.UseImageCleanupForOcr), _defaultRoute.UseImageCleanupForOcr, route.UseImageCleanupForOcr);
            _config.SaveChangedSetting(sectionName, nameof(route.UseUncompressedColourPages), _defaultRoute.UseUncompressedColourPages, route.UseUncompressedColourPages);
            // These three nested parts come after all the scalar keys. Each result is combined
            // like the others.
            serialiseResult.CombineWith(Serialise(route.DiscardPagesOptions, sectionName));
            serialiseResult.CombineWith(Serialise(route.EnhancementProfiles, sectionName));
            serialiseResult.CombineWith(Serialise(route.LargeDocumentHandling, sectionName));

            // Returns the merged results of the eight nested Serialise calls (meta, connector
            // profiles, redact searches, render profiles, routing rules, discard options,
            // enhancement profiles and large document handling).
            return serialiseResult;
        }
        #endregion
    }
}
