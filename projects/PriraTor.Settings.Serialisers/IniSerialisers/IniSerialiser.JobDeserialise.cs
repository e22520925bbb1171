/*
 * Fills a JobConfiguration from one INI section of the shared _config store and returns the
 * combined results that the nested readers and any upgrade step report. The section name is
 * derived from the job name, and the metadata is read first. Next, each scalar setting is pulled
 * with the matching value of _defaultJob as its fallback argument. After that, nested objects and
 * collections are read by their own Deserialise overloads, each handing back a DeserialiseResult
 * that is merged into one. Once every value is in place, a job whose metadata reports NeedsUpgrade
 * is passed through UpgradeSettings, and then the metadata itself is upgraded.
 */
using PriraTor.Collections;
using PriraTor.Configuration.Models;
using PriraTor.Drawing;
using PriraTor.Settings.Serialisers.Abstractions;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Reads the job stored under name into the given instance and returns the merged
        /// DeserialiseResult of every nested step. Scalar properties are overwritten, several
        /// collections are replaced, and some nested objects are filled in place. The instance
        /// belongs to the caller and no new job is created. job must not be null, because assigning
        /// its Name on the first step would throw a NullReferenceException before any reading
        /// happens.
        /// </summary>
        internal DeserialiseResult Deserialise(JobConfiguration job, string name)
        {
            // Each nested reader below adds to this fresh result through CombineWith, in call
            // order: metadata first, then the output connection reference, connector settings,
            // discard options, the profile collections, plugin settings, redaction searches, scan
            // profiles and finally the upgrade step. The plain GetSetting reads add nothing to it.
            var trimResult = new DeserialiseResult();

            // Set before any reads because job.Name, not sectionName, is what the enhancement
            // profile and scan profile readers receive further down. Moving this assignment below
            // them would make those reads use whatever name the instance held before.
            job.Name = name;
            // Every scalar key below is looked up in this one derived section. The metadata
            // reader, the output connection reference, the discard options, the import connector
            // profiles, the render profiles, connector and plugin settings and the redaction
            // searches all receive it too.
            var sectionName = JobSectionName(name);

            #region Misc settings

            // A new metadata object replaces any existing one, so nothing from an earlier load of
            // the same instance survives. It must be filled before the rest, because the nested
            // readers further down are passed job.Meta and the upgrade check at the end reads its
            // NeedsUpgrade flag.
            job.Meta = new();
            // Metadata is read from the same section as the job's scalars, and its result is the
            // first one merged into trimResult.
            trimResult.CombineWith(Deserialise(job.Meta, sectionName));
            #endregion

            #region Read in the settings

            // Each scalar line follows one pattern: the section, the key string as written in the
            // INI file, and the same property of _defaultJob as the fallback argument. The
            // property on job receives whatever GetSetting returns, so the type of the default
            // decides which overload is used. The key string, not the property name, is what ties
            // a line to the file. A property can be renamed only if its key string stays
            // unchanged, otherwise files written earlier stop matching.
            job.AddAuditStamp = _config.GetSetting(sectionName, "AddAuditStamp", _defaultJob.AddAuditStamp);
            job.AllowChangeOfKfi = _config.GetSetting(sectionName, "AllowChangeOfKfi", _defaultJob.AllowChangeOfKfi);
            job.AppendToEdrmsBarcodeHeader = _config.GetSetting(sectionName, "AppendToEdrmsBarcodeHeader", _defaultJob.AppendToEdrmsBarcodeHeader);
            job.AuditComment = _config.GetSetting(sectionName, "AuditComment", _defaultJob.AuditComment);
            // Object references are stored under two keys, one for the name and one for the uid,
            // and the reference serialiser reads both together, with the default job's reference
            // as fallback. Both key strings must match the pair used when the job is written.
            job.AuditReport = _namedObjectReferenceIniSerialiser.Deserialise(sectionName, "AuditReportName", "AuditReportUid", _defaultJob.AuditReport);
            job.AuditStampAdvUserDefinedText = _config.GetSetting(sectionName, "AuditStampAdvUserDefinedText", _defaultJob.AuditStampAdvUserDefinedText);
            job.AuditStampAdvUserDefinedWatermark = _config.GetSetting(sectionName, "AuditStampAdvUserDefinedWatermark", _defaultJob.AuditStampAdvUserDefinedWatermark);
            job.AuditStampBarcodeName = _config.GetSetting(sectionName, "AuditStampBarcodeName", _defaultJob.AuditStampBarcodeName);
            job.AuditStampJustify = _config.GetSetting(sectionName, "AuditStampJustify", _defaultJob.AuditStampJustify);
            job.AuditStampPages = _config.GetSetting(sectionName, "AuditStampPages", _defaultJob.AuditStampPages);
            job.AuditStampPosition1 = _config.GetSetting(sectionName, "AuditStampPosition1", _defaultJob.AuditStampPosition1);
            job.AuditStampPosition2 = _config.GetSetting(sectionName, "AuditStampPosition2", _defaultJob.AuditStampPosition2);
            job.AuditStampReduction = _config.GetSetting(sectionName, "AuditStampReduction", _defaultJob.AuditStampReduction);
            job.AuditStampTextType = _config.GetSetting(sectionName, "AuditStampTextType", _defaultJob.AuditStampTextType);
            job.AuditStampType = _config.GetSetting(sectionName, "AuditStampType", _defaultJob.AuditStampType);
            job.AuditStampVerticalPageOffset = _config.GetSetting(sectionName, "AuditStampVerticalPageOffset", _defaultJob.AuditStampVerticalPageOffset);
            job.AuditStampWaterMark = _config.GetSetting(sectionName, "AuditStampWaterMark", _defaultJob.AuditStampWaterMark);
            job.AutoSendEmail = _config.GetSetting(sectionName, "AutoSendEmail", _defaultJob.AutoSendEmail);
            // Enum settings are stored as integers. The default is cast to int for the read, and
            // the integer that comes back is cast to the enum. A C# cast from int to an enum does
            // not check that the value is a defined member, so a stored 7 for an enum whose
            // members run 0 to 2 becomes an enum value of 7 as it stands.
            job.AutoStartProfiling = (AutoStartProfilingTypes)_config.GetSetting(sectionName, "AutoStartProfiling", (int)_defaultJob.AutoStartProfiling);
            job.AutoZone = _config.GetSetting(sectionName, "AutoZone", _defaultJob.AutoZone);
            // The list form of the reference reader takes a names key and a uids key and returns
            // the whole list in one call, with the default job's list as fallback.
            job.AvailableKfis = _namedObjectReferenceListIniSerialiser.Deserialise(sectionName, "AvailableKfiNames", "AvailableKfiUids", _defaultJob.AvailableKfis);
            // The Barcode2, Barcode and BatchHeaderBarcode groups read parallel keys that differ
            // only by prefix. Each group is read on its own, so nothing in one group is copied
            // into another here, and a field added to one group needs its own line.
            job.Barcode2FixedPageCount = _config.GetSetting(sectionName, "Barcode2FixedPageCount", _defaultJob.Barcode2FixedPageCount);
            job.Barcode2IgnoreMissingCode39StartStop = _config.GetSetting(sectionName, "Barcode2IgnoreMissingCode39StartStop", _defaultJob.Barcode2IgnoreMissingCode39StartStop);
            job.Barcode2Location = (BarcodeSearchLocations)_config.GetSetting(sectionName, "Barcode2Location", (int)_defaultJob.Barcode2Location);
            job.Barcode2MaskEndingColumn = _config.GetSetting(sectionName, "Barcode2MaskEndingColumn", _defaultJob.Barcode2MaskEndingColumn);
            job.Barcode2MaskEndingColumn2 = _config.GetSetting(sectionName, "Barcode2MaskEndingColumn2", _defaultJob.Barcode2MaskEndingColumn2);
            job.Barcode2MaskStartingColumn = _config.GetSetting(sectionName, "Barcode2MaskStartingColumn", _defaultJob.Barcode2MaskStartingColumn);
            job.Barcode2MaskStartingColumn2 = _config.GetSetting(sectionName, "Barcode2MaskStartingColumn2", _defaultJob.Barcode2MaskStartingColumn2);
            job.Barcode2MaximumLength = _config.GetSetting(sectionName, "Barcode2MaximumLength", _defaultJob.Barcode2MaximumLength);
            job.Barcode2MinimumLength = _config.GetSetting(sectionName, "Barcode2MinimumLength", _defaultJob.Barcode2MinimumLength);
            job.Barcode2ModuloValue = _config.GetSetting(sectionName, "Barcode2ModuloValue", _defaultJob.Barcode2ModuloValue);
            job.Barcode2ModuloWeightingMask = _config.GetSetting(sectionName, "Barcode2ModuloWeightingMask", _defaultJob.Barcode2ModuloWeightingMask);
            job.Barcode2ScanDistance = _config.GetSetting(sectionName, "Barcode2ScanDistance", _defaultJob.Barcode2ScanDistance);
            job.Barcode2StartsWith = _config.GetSetting(sectionName, "Barcode2StartsWith", _defaultJob.Barcode2StartsWith);
            // A flags enum passes through the same integer round trip, so a stored 5 comes back as
            // the combination of the members worth 1 and 4.
            job.Barcode2Types = (BarcodeTypeFlags)_config.GetSetting(sectionName, "Barcode2Types", (int)_defaultJob.Barcode2Types);
            job.BarcodeDisplayExceptionMessages = _config.GetSetting(sectionName, "BarcodeDisplayExceptionMessages", _defaultJob.BarcodeDisplayExceptionMessages);
            job.BarcodeEmailExceptionAddresses = _config.GetSetting(sectionName, "BarcodeEmailExceptionAddresses", _defaultJob.BarcodeEmailExceptionAddresses);
            job.BarcodeEmailExceptionMessages = _config.GetSetting(sectionName, "BarcodeEmailExceptionMessages", _defaultJob.BarcodeEmailExceptionMessages);
            job.BarcodeFixedPageCount = _config.GetSetting(sectionName, "BarcodeFixedPageCount", _defaultJob.BarcodeFixedPageCount);
            job.BarcodeIgnoreMissingCode39StartStop = _config.GetSetting(sectionName, "BarcodeIgnoreMissingCode39StartStop", _defaultJob.BarcodeIgnoreMissingCode39StartStop);
            job.BarcodeLocation = (BarcodeSearchLocations)_config.GetSetting(sectionName, "BarcodeLocation", (int)_defaultJob.BarcodeLocation);
            job.BarcodeMaskEndingColumn = _config.GetSetting(sectionName, "BarcodeMaskEndingColumn", _defaultJob.BarcodeMaskEndingColumn);
            job.BarcodeMaskEndingColumn2 = _config.GetSetting(sectionName, "BarcodeMaskEndingColumn2", _defaultJob.BarcodeMaskEndingColumn2);
            job.BarcodeMaskStartingColumn = _config.GetSetting(sectionName, "BarcodeMaskStartingColumn", _defaultJob.BarcodeMaskStartingColumn);
            job.BarcodeMaskStartingColumn2 = _config.GetSetting(sectionName, "BarcodeMaskStartingColumn2", _defaultJob.BarcodeMaskStartingColumn2);
            job.BarcodeMaximumLength = _config.GetSetting(sectionName, "BarcodeMaximumLength", _defaultJob.BarcodeMaximumLength);
            job.BarcodeMinimumLength = _config.GetSetting(sectionName, "BarcodeMinimumLength", _defaultJob.BarcodeMinimumLength);
            job.BarcodeModuloValue = _config.GetSetting(sectionName, "BarcodeModuloValue", _defaultJob.BarcodeModuloValue);
            job.BarcodeModuloWeightingMask = _config.GetSetting(sectionName, "BarcodeModuloWeightingMask", _defaultJob.BarcodeModuloWeightingMask);
            // Exception routing flags are a combined integer in the same way as the barcode type
            // flags above.
            job.BarcodeRouteExceptionFlags = (BarcodeExceptionFlags)_config.GetSetting(sectionName, "BarcodeRouteExceptionFlags", (int)_defaultJob.BarcodeRouteExceptionFlags);
            job.BarcodeRouteExceptions = _config.GetSetting(sectionName, "BarcodeRouteExceptions", _defaultJob.BarcodeRouteExceptions);
            job.BarcodeRouteExceptionsDirectory = _config.GetSetting(sectionName, "BarcodeRouteExceptionsDirectory", _defaultJob.BarcodeRouteExceptionsDirectory);
            job.BarcodeScanDistance = _config.GetSetting(sectionName, "BarcodeScanDistance", _defaultJob.BarcodeScanDistance);
            job.BarcodeStartsWith = _config.GetSetting(sectionName, "BarcodeStartsWith", _defaultJob.BarcodeStartsWith);
            job.BarcodeTypes = (BarcodeTypeFlags)_config.GetSetting(sectionName, "BarcodeTypes", (int)_defaultJob.BarcodeTypes);
            job.BatchHeaderBarcodeFixedPageCount = _config.GetSetting(sectionName, "BatchHeaderBarcodeFixedPageCount", _defaultJob.BatchHeaderBarcodeFixedPageCount);
            job.BatchHeaderBarcodeIgnoreMissingCode39StartStop = _config.GetSetting(sectionName, "BatchHeaderBarcodeIgnoreMissingCode39StartStop", _defaultJob.BatchHeaderBarcodeIgnoreMissingCode39StartStop);
            job.BatchHeaderBarcodeLocation = (BarcodeSearchLocations)_config.GetSetting(sectionName, "BatchHeaderBarcodeLocation", (int)_defaultJob.BatchHeaderBarcodeLocation);
            job.BatchHeaderBarcodeMaskEndingColumn = _config.GetSetting(sectionName, "BatchHeaderBarcodeMaskEndingColumn", _defaultJob.BatchHeaderBarcodeMaskEndingColumn);
            job.BatchHeaderBarcodeMaskEndingColumn2 = _config.GetSetting(sectionName, "BatchHeaderBarcodeMaskEndingColumn2", _defaultJob.BatchHeaderBarcodeMaskEndingColumn2);
            job.BatchHeaderBarcodeMaskStartingColumn = _config.GetSetting(sectionName, "BatchHeaderBarcodeMaskStartingColumn", _defaultJob.BatchHeaderBarcodeMaskStartingColumn);
            job.BatchHeaderBarcodeMaskStartingColumn2 = _config.GetSetting(sectionName, "BatchHeaderBarcodeMaskStartingColumn2", _defaultJob.BatchHeaderBarcodeMaskStartingColumn2);
            job.BatchHeaderBarcodeMaximumLength = _config.GetSetting(sectionName, "BatchHeaderBarcodeMaximumLength", _defaultJob.BatchHeaderBarcodeMaximumLength);
            job.BatchHeaderBarcodeMinimumLength = _config.GetSetting(sectionName, "BatchHeaderBarcodeMinimumLength", _defaultJob.BatchHeaderBarcodeMinimumLength);
            job.BatchHeaderBarcodeModuloValue = _config.GetSetting(sectionName, "BatchHeaderBarcodeModuloValue", _defaultJob.BatchHeaderBarcodeModuloValue);
            job.BatchHeaderBarcodeModuloWeightingMask = _config.GetSetting(sectionName, "BatchHeaderBarcodeModuloWeightingMask", _defaultJob.BatchHeaderBarcodeModuloWeightingMask);
            job.BatchHeaderBarcodeScanDistance = _config.GetSetting(sectionName, "BatchHeaderBarcodeScanDistance", _defaultJob.BatchHeaderBarcodeScanDistance);
            job.BatchHeaderBarcodeStartsWith = _config.GetSetting(sectionName, "BatchHeaderBarcodeStartsWith", _defaultJob.BatchHeaderBarcodeStartsWith);
            job.BatchHeaderBarcodeTypes = (BarcodeTypeFlags)_config.GetSetting(sectionName, "BatchHeaderBarcodeTypes", (int)_defaultJob.BatchHeaderBarcodeTypes);
            job.BatchHeaderLastBarcodeValue = _config.GetSetting(sectionName, "BatchHeaderLastBarcodeValue", _defaultJob.BatchHeaderLastBarcodeValue);
            // This key and the next one spell ID in capitals, while the properties end in Id. The
            // key must keep this exact spelling, because the string is what is looked up in the
            // file.
            job.BatchHeaderLastBatchDocId = _config.GetSetting(sectionName, "BatchHeaderLastBatchDocID", _defaultJob.BatchHeaderLastBatchDocId);
            job.BatchHeaderStartBatchDocIdAt = _config.GetSetting(sectionName, "BatchHeaderStartBatchDocIDAt", _defaultJob.BatchHeaderStartBatchDocIdAt);
            job.BatchHeaderUseBarcodeAsFileName = _config.GetSetting(sectionName, "BatchHeaderUseBarcodeAsFileName", _defaultJob.BatchHeaderUseBarcodeAsFileName);
            job.BatchHeaderUseBarcodeAsFileName2 = _config.GetSetting(sectionName, "BatchHeaderUseBarcodeAsFileName2", _defaultJob.BatchHeaderUseBarcodeAsFileName2);
            job.BatchHeaderUseBarcodeAsSubDirectoryName = _config.GetSetting(sectionName, "BatchHeaderUseBarcodeAsSubDirectoryName", _defaultJob.BatchHeaderUseBarcodeAsSubDirectoryName);
            job.BatchHeaderUseBarcodeAsSubDirectoryName2 = _config.GetSetting(sectionName, "BatchHeaderUseBarcodeAsSubDirectoryName2", _defaultJob.BatchHeaderUseBarcodeAsSubDirectoryName2);
            job.BatchHeaderUseBarcodeMask = _config.GetSetting(sectionName, "BatchHeaderUseBarcodeMask", _defaultJob.BatchHeaderUseBarcodeMask);
            job.BatchHeaderUseBarcodeMask2 = _config.GetSetting(sectionName, "BatchHeaderUseBarcodeMask2", _defaultJob.BatchHeaderUseBarcodeMask2);
            // The batch identifier source is another integer-stored enum and goes through the same
            // unchecked cast back.
            job.BatchIdentifierSource = (BatchIdentifierSources)_config.GetSetting(sectionName, "BatchIdentifierSource", (int)_defaultJob.BatchIdentifierSource);
            job.BatchPrefix = _config.GetSetting(sectionName, "BatchPrefix", _defaultJob.BatchPrefix);
            job.BatchRestartBatchDocID = _config.GetSetting(sectionName, "BatchRestartBatchDocID", _defaultJob.BatchRestartBatchDocID);
            job.BcrMaxPageSize = (PaperSizes)_config.GetSetting(sectionName, "BcrMaxPageSize", (int)_defaultJob.BcrMaxPageSize);
            job.BrandAnnotationsAllowColour = _config.GetSetting(sectionName, "BrandAnnotationsAllowColour", _defaultJob.BrandAnnotationsAllowColour);
            job.BrandAnnotationsIntoImages = _config.GetSetting(sectionName, "BrandAnnotationsIntoImages", _defaultJob.BrandAnnotationsIntoImages);
            job.BrandAnnotationsAsOpaque = _config.GetSetting(sectionName, "BrandAnnotationsAsOpaque", _defaultJob.BrandAnnotationsAsOpaque);
            job.CascadedJobImportDocLimit = _config.GetSetting(sectionName, "CascadedJobImportDocLimit", _defaultJob.CascadedJobImportDocLimit);
            // The cascaded job reference states JobConfiguration as the type argument to the
            // reference reader. The other reference reads in this method pass none.
            job.CascadedJob = _namedObjectReferenceIniSerialiser.Deserialise<JobConfiguration>(sectionName, "CascadedJobName", "CascadedJobUid", _defaultJob.CascadedJob);
            job.ChooseSubfolderDialogTab = (ChooseSubfolderDialogTabs)_config.GetSetting(sectionName, "ChooseSubfolderDialogTab", (int)_defaultJob.ChooseSubfolderDialogTab);
            job.CombineDocuments = _config.GetSetting(sectionName, "CombineDocuments", _defaultJob.CombineDocuments);
            job.ConnectorOutputActionId = _config.GetSetting(sectionName, "ConnectorOutputActionId", _defaultJob.ConnectorOutputActionId);
            job.CorrectPdfOcrText = _config.GetSetting(sectionName, "CorrectPdfOcrText", _defaultJob.CorrectPdfOcrText);
            job.CreateOcrTextfile = _config.GetSetting(sectionName, "CreateOcrTextfile", _defaultJob.CreateOcrTextfile);
            job.CurrentFixedPageCount = _config.GetSetting(sectionName, "CurrentFixedPageCount", _defaultJob.CurrentFixedPageCount);
            // The default KFI is a name and uid reference like the audit report above, read
            // separately from the Kfi reference and from the AvailableKfis list.
            job.DefaultKfi = _namedObjectReferenceIniSerialiser.Deserialise(sectionName, "DefaultKfiName", "DefaultKfiUid", _defaultJob.DefaultKfi);
            job.DefInputDirectory = _config.GetSetting(sectionName, "DefInputDirectory", _defaultJob.DefInputDirectory);
            job.DefOutputDirectory = _config.GetSetting(sectionName, "DefOutputDirectory", _defaultJob.DefOutputDirectory);
            job.DeleteAfterSave = _config.GetSetting(sectionName, "DeleteAfterSave", _defaultJob.DeleteAfterSave);
            job.DeleteFileAfterImporting = _config.GetSetting(sectionName, "DeleteFileAfterImporting", _defaultJob.DeleteFileAfterImporting);
            job.DeleteImportFileAfterProfiling = _config.GetSetting(sectionName, "DeleteImportFileAfterProfiling", _defaultJob.DeleteImportFileAfterProfiling);
            job.DisableBrandingAnnotations = _config.GetSetting(sectionName, "DisableBrandingAnnotations", _defaultJob.DisableBrandingAnnotations);
            job.DisableFeatures = (DisableFeatures_Enum)_config.GetSetting(sectionName, "DisableFeatures", (int)_defaultJob.DisableFeatures);
            job.DiscardBatchHeaderPage = _config.GetSetting(sectionName, "DiscardBatchHeaderPage", _defaultJob.DiscardBatchHeaderPage);
            job.DiscardQuestionablePages = _config.GetSetting(sectionName, "DiscardQuestionablePages", _defaultJob.DiscardQuestionablePages);
            job.DiscardQuestionableWords = _config.GetSetting(sectionName, "DiscardQuestionableWords", _defaultJob.DiscardQuestionableWords);
            job.DisplayBatchIdentifiersAtScanBatchStart = _config.GetSetting(sectionName, "DisplayBatchIdentifiersAtScanBatchStart", _defaultJob.DisplayBatchIdentifiersAtScanBatchStart);
            job.DisplayEdrmsRecordNumberMessage = _config.GetSetting(sectionName, "DisplayEdrmsRecordNumberMessage", _defaultJob.DisplayEdrmsRecordNumberMessage);
            job.DisplayOutputDocumentCountAtJobCompletion = _config.GetSetting(sectionName, "DisplayOutputDocumentCountAtJobCompletion", _defaultJob.DisplayOutputDocumentCountAtJobCompletion);
            job.DisplaySaveDuplicatePrompt = _config.GetSetting(sectionName, "DisplaySaveDuplicatePrompt", _defaultJob.DisplaySaveDuplicatePrompt);
            job.DocumentRestartBatchDocID = _config.GetSetting(sectionName, "DocumentRestartBatchDocID", _defaultJob.DocumentRestartBatchDocID);
            job.EdrmsBarcodeAppendedHeader = _config.GetSetting(sectionName, "EdrmsBarcodeAppendedHeader", _defaultJob.EdrmsBarcodeAppendedHeader);
            // The print template is read from keys named EdrmsBarcodeName and EdrmsBarcodeUid,
            // which do not follow the property name. Search for these key strings, not for the
            // property, when tracing where the template is stored.
            job.EdrmsBarcodePrintTemplate = _namedObjectReferenceIniSerialiser.Deserialise(sectionName, "EdrmsBarcodeName", "EdrmsBarcodeUid", _defaultJob.EdrmsBarcodePrintTemplate);
            job.EdrmsReturnedDocIdPrefix = _config.GetSetting(sectionName, "EdrmsReturnedDocIdPrefix", _defaultJob.EdrmsReturnedDocIdPrefix);
            // The email body goes through the multi-line reader rather than GetSetting. Notes is
            // the only other value read this way.
            job.EmailBody = _config.GetMultiLineSetting(sectionName, "EmailBody", _defaultJob.EmailBody);
            job.EmailCC = _config.GetSetting(sectionName, "EmailCC", _defaultJob.EmailCC);
            job.EmailClientType = (EmailClientTypes)_config.GetSetting(sectionName, "EmailClientType", (int)_defaultJob.EmailClientType);
            job.EmailReturnReceipt = _config.GetSetting(sectionName, "EmailReturnReceipt", _defaultJob.EmailReturnReceipt);
            job.EmailSubject = _config.GetSetting(sectionName, "EmailSubject", _defaultJob.EmailSubject);
            job.EmailTo = _config.GetSetting(sectionName, "EmailTo", _defaultJob.EmailTo);
            job.EnableImportFileProcessing = _config.GetSetting(sectionName, "EnableImportFileProcessing", _defaultJob.EnableImportFileProcessing);
            job.EnableInputQueuePolling = _config.GetSetting(sectionName, "EnableInputQueuePolling", _defaultJob.EnableInputQueuePolling);
            job.EnableMarkupToolsDuringProfiling = _config.GetSetting(sectionName, "EnableMarkupToolsDuringProfiling", _defaultJob.EnableMarkupToolsDuringProfiling);
            job.EnableScannerProcessing = _config.GetSetting(sectionName, "EnableScannerProcessing", _defaultJob.EnableScannerProcessing);
            // How a naming conflict is handled on output is stored as an integer and cast back to
            // NamingConflictActions without a range check.
            job.ExistingFileAction = (NamingConflictActions)_config.GetSetting(sectionName, "ExistingFileAction", (int)_defaultJob.ExistingFileAction);
            job.ExtractPdfText = (ExtractPdfTextModes)_config.GetSetting(sectionName, "ExtractPdfText", (int)_defaultJob.ExtractPdfText);
            job.FastOpenPdf = _config.GetSetting(sectionName, "FastOpenPdf", _defaultJob.FastOpenPdf);
            job.FilePropertiesDialog = _config.GetSetting(sectionName, "FilePropertiesDialog", _defaultJob.FilePropertiesDialog);
            job.FilesToDelete = _config.GetSetting(sectionName, "FilesToDelete", _defaultJob.FilesToDelete);
            job.FilesToImport = _config.GetSetting(sectionName, "FilesToImport", _defaultJob.FilesToImport);
            job.FixedPageCount = _config.GetSetting(sectionName, "FixedPageCount", _defaultJob.FixedPageCount);
            job.ForceAuditPaperSize = _config.GetSetting(sectionName, "ForceAuditPaperSize", _defaultJob.ForceAuditPaperSize);
            job.ForceQA = _config.GetSetting(sectionName, "ForceQA", _defaultJob.ForceQA);
            job.ForceTitleCaseFilename = _config.GetSetting(sectionName, "ForceTitleCaseFilename", _defaultJob.ForceTitleCaseFilename);
            job.GenerateRedactionLogFiles = _config.GetSetting(sectionName, "GenerateRedactionLogFiles", _defaultJob.GenerateRedactionLogFiles);
            job.HideDetails = _config.GetSetting(sectionName, "HideDetails", _defaultJob.HideDetails);
            job.IgnoreUploadConnector = _config.GetSetting(sectionName, "IgnoreUploadConnector", _defaultJob.IgnoreUploadConnector);
            // The key is spelt ImageBaseFileName with a capital N, while the property is
            // ImageBaseFilename. The key spelling decides the match.
            job.ImageBaseFilename = _config.GetSetting(sectionName, "ImageBaseFileName", _defaultJob.ImageBaseFilename);
            job.ImageBaseNumber = _config.GetSetting(sectionName, "ImageBaseNumber", _defaultJob.ImageBaseNumber);
            job.ImageBaseNumberFillZeros = _config.GetSetting(sectionName, "ImageBaseNumberFillZeros", _defaultJob.ImageBaseNumberFillZeros);
            job.ImportFileEnhancementProfile = _config.GetSetting(sectionName, "ImportFileEnhancementProfile", _defaultJob.ImportFileEnhancementProfile);
            job.ImportFileTextDelimiter = _config.GetSetting(sectionName, "ImportFileTextDelimiter", _defaultJob.ImportFileTextDelimiter);
            job.ImportFolderEnhancementProfile = _config.GetSetting(sectionName, "ImportFolderEnhancementProfile", _defaultJob.ImportFolderEnhancementProfile);
            job.ImportFolderFileCacheLimit = _config.GetSetting(sectionName, "ImportFolderFileCacheLimit", _defaultJob.ImportFolderFileCacheLimit);
            job.ImportFolderFileSortMode = (FileSortModes)_config.GetSetting(sectionName, "ImportFolderFileSortMode", (int)_defaultJob.ImportFolderFileSortMode);
            job.ImportFolderFolderSortMode = (FileSortModes)_config.GetSetting(sectionName, "ImportFolderFolderSortMode", (int)_defaultJob.ImportFolderFolderSortMode);
            job.ImportFromEdrms = _config.GetSetting(sectionName, "ImportFromEdrms", _defaultJob.ImportFromEdrms);
            job.ImportImageFromSource = _config.GetSetting(sectionName, "ImportImageFromSource", _defaultJob.ImportImageFromSource);
            job.ImportZoneExceptions = _config.GetSetting(sectionName, "ImportZoneExceptions", _defaultJob.ImportZoneExceptions);
            job.IncrementingBatchSuffix = _config.GetSetting(sectionName, "IncrementingBatchSuffix", _defaultJob.IncrementingBatchSuffix);
            job.InputSource = (SourceType)_config.GetSetting(sectionName, "InputSource", (int)_defaultJob.InputSource);
            job.IntegrationType = _config.GetSetting(sectionName, "IntegrationType", _defaultJob.IntegrationType);
            job.JpegChrominance = _config.GetSetting(sectionName, "JpegChrominance", _defaultJob.JpegChrominance);
            job.JpegLuminance = _config.GetSetting(sectionName, "JpegLuminance", _defaultJob.JpegLuminance);
            job.KeepPolling = _config.GetSetting(sectionName, "KeepPolling", _defaultJob.KeepPolling);
            // The job's own KFI reference uses the KfiName and KfiUid key pair. It is distinct
            // from DefaultKfi and from the AvailableKfis list read earlier.
            job.Kfi = _namedObjectReferenceIniSerialiser.Deserialise(sectionName, "KfiName", "KfiUid", _defaultJob.Kfi);
            job.LastCombineFileAction = (CombineFileActions)_config.GetSetting(sectionName, "LastCombineFileAction", (int)_defaultJob.LastCombineFileAction);
            // Folder paths go through GetPathSetting, which also receives _logger.
            // LastImportSubFolder, OutputCommitFolder and OutputOriginalFolder are the three read
            // this way, while DefInputDirectory, DefOutputDirectory and
            // BarcodeRouteExceptionsDirectory use plain GetSetting.
            job.LastImportSubFolder = _config.GetPathSetting(sectionName, "LastImportSubFolder", _defaultJob.LastImportSubFolder, _logger);
            // The key LastScanProfileName fills the property CurrentScanProfileName, so key and
            // property names differ here.
            job.CurrentScanProfileName = _config.GetSetting(sectionName, "LastScanProfileName", _defaultJob.CurrentScanProfileName);
            job.MaintainCreatedDate = _config.GetSetting(sectionName, "MaintainCreatedDate", _defaultJob.MaintainCreatedDate);
            job.MarkupFontSettings = _config.GetSetting(sectionName, "MarkupFontSettings", _defaultJob.MarkupFontSettings);
            job.MaximumFolderImportDepth = _config.GetSetting(sectionName, "MaximumFolderImportDepth", _defaultJob.MaximumFolderImportDepth);
            job.MultiPage = _config.GetSetting(sectionName, "MultiPage", _defaultJob.MultiPage);
            job.Notes = _config.GetMultiLineSetting(sectionName, "Notes", _defaultJob.Notes);
            job.OcrConfidenceThreshold = _config.GetSetting(sectionName, "OcrConfidenceThreshold", _defaultJob.OcrConfidenceThreshold);
            job.OcrEndPage = _config.GetSetting(sectionName, "OcrEndPage", _defaultJob.OcrEndPage);
            // The OCR language is read from the key OcrXpressLanguage, not from a key named after
            // the property.
            job.OcrLanguage = _config.GetSetting(sectionName, "OcrXpressLanguage", _defaultJob.OcrLanguage);
            job.OcrPageSizeLessThan = _config.GetSetting(sectionName, "OcrPageSizeLessThan", _defaultJob.OcrPageSizeLessThan);
            // This key is written with an underscore, Ocr_Performance, and is cast from its stored
            // integer to RecognitionPerformanceModes.
            job.OcrPerformance = (RecognitionPerformanceModes)_config.GetSetting(sectionName, "Ocr_Performance", (int)_defaultJob.OcrPerformance);
            job.OcrStartPage = _config.GetSetting(sectionName, "OcrStartPage", _defaultJob.OcrStartPage);
            job.OpaqueAuditStamp = _config.GetSetting(sectionName, "OpaqueAuditStamp", _defaultJob.OpaqueAuditStamp);
            job.OutputBlankPageHorizontalPercent = _config.GetSetting(sectionName, "OutputBlankPageHorizontalPercent", _defaultJob.OutputBlankPageHorizontalPercent);
            job.OutputBlankPageVerticalPercent = _config.GetSetting(sectionName, "OutputBlankPageVerticalPercent", _defaultJob.OutputBlankPageVerticalPercent);
            job.OutputBlankPageWhitePercent = _config.GetSetting(sectionName, "OutputBlankPageWhitePercent", _defaultJob.OutputBlankPageWhitePercent);
            job.OutputCommitCommandLine = _config.GetSetting(sectionName, "OutputCommitCommandLine", _defaultJob.OutputCommitCommandLine);
            job.OutputCommitDocument = _config.GetSetting(sectionName, "OutputCommitDocument", _defaultJob.OutputCommitDocument);
            job.OutputCommitDontCreateImages = _config.GetSetting(sectionName, "OutputCommitDontCreateImages", _defaultJob.OutputCommitDontCreateImages);
            job.OutputCommitFolder = _config.GetPathSetting(sectionName, "OutputCommitFolder", _defaultJob.OutputCommitFolder, _logger);
            job.OutputCommitPromptForFilename = _config.GetSetting(sectionName, "OutputCommitPromptForFilename", _defaultJob.OutputCommitPromptForFilename);
            job.OutputCopyOfDocument = _config.GetSetting(sectionName, "OutputCopyOfDocument", _defaultJob.OutputCopyOfDocument);
            job.OutputDeleteBlankColouredPages = _config.GetSetting(sectionName, "OutputDeleteBlankColouredPages", _defaultJob.OutputDeleteBlankColouredPages);
            job.OutputDeleteBlankPages = _config.GetSetting(sectionName, "OutputDeleteBlankPages", _defaultJob.OutputDeleteBlankPages);
            job.OutputDensityH = _config.GetSetting(sectionName, "OutputDensityH", _defaultJob.OutputDensityH);
            job.OutputDensityV = _config.GetSetting(sectionName, "OutputDensityV", _defaultJob.OutputDensityV);
            job.OutputImportedIndexFile = _config.GetSetting(sectionName, "OutputImportedIndexFile", _defaultJob.OutputImportedIndexFile);
            job.OutputIncludeSubfolders = _config.GetSetting(sectionName, "OutputIncludeSubfolders", _defaultJob.OutputIncludeSubfolders);
            job.OutputMarkupColour = _config.GetSetting(sectionName, "OutputMarkupColour", _defaultJob.OutputMarkupColour);
            job.OutputOriginalDocument = _config.GetSetting(sectionName, "OutputOriginalDocument", _defaultJob.OutputOriginalDocument);
            job.OutputOriginalDocumentOnly = _config.GetSetting(sectionName, "OutputOriginalDocumentOnly", _defaultJob.OutputOriginalDocumentOnly);
            job.OutputOriginalFolder = _config.GetPathSetting(sectionName, "OutputOriginalFolder", _defaultJob.OutputOriginalFolder, _logger);
            job.OverrideKfiFieldProcessing = _config.GetSetting(sectionName, "OverrideKfiFieldProcessing", _defaultJob.OverrideKfiFieldProcessing);
            job.PageNumberFormat = _config.GetSetting(sectionName, "PageNumberFormat", _defaultJob.PageNumberFormat);
            job.PagesToScan = _config.GetSetting(sectionName, "PagesToScan", _defaultJob.PagesToScan);
            job.PagesToScanInsert = _config.GetSetting(sectionName, "PagesToScanInsert", _defaultJob.PagesToScanInsert);
            job.PagesToScanReplace = _config.GetSetting(sectionName, "PagesToScanReplace", _defaultJob.PagesToScanReplace);
            job.PassThruPdfDocumentMetadata = _config.GetSetting(sectionName, "PassThruPdfDocumentMetadata", _defaultJob.PassThruPdfDocumentMetadata);
            job.PassThruPdfPages = _config.GetSetting(sectionName, "PassThruPdfPages", _defaultJob.PassThruPdfPages);
            job.PdfFormat = (PdfFormats)_config.GetSetting(sectionName, "PdfFormat", (int)_defaultJob.PdfFormat);
            job.PdfJpegQuality = _config.GetSetting(sectionName, "PdfJpegQuality", _defaultJob.PdfJpegQuality);
            // Both PDF passwords are read through GetEncryptedSetting instead of GetSetting. These
            // two lines are the only ones in the method that use it.
            job.PdfOwnerPassword = _config.GetEncryptedSetting(sectionName, "PdfOwnerPassword", _defaultJob.PdfOwnerPassword);
            job.PdfUserPassword = _config.GetEncryptedSetting(sectionName, "PdfUserPassword", _defaultJob.PdfUserPassword);
            job.PollingInterval = _config.GetSetting(sectionName, "PollingInterval", _defaultJob.PollingInterval);
            job.PreviousADFPagesToScan = _config.GetSetting(sectionName, "PreviousADFPagesToScan", _defaultJob.PreviousADFPagesToScan);
            job.PrintERDMSRecordNumbersAsBarcodes = _config.GetSetting(sectionName, "PrintERDMSRecordNumbersAsBarcodes", _defaultJob.PrintERDMSRecordNumbersAsBarcodes);
            job.ProcessingSpeedStartValue = _config.GetSetting(sectionName, "ProcessingSpeedStartValue", _defaultJob.ProcessingSpeedStartValue);
            job.ProfileFileType = _config.GetSetting(sectionName, "ProfileFileType", _defaultJob.ProfileFileType);
            job.PromptedForInitialSubFolder = _config.GetSetting(sectionName, "PromptedForInitialSubFolder", _defaultJob.PromptedForInitialSubFolder);
            job.PromptForFixedPageCount = _config.GetSetting(sectionName, "PromptForFixedPageCount", _defaultJob.PromptForFixedPageCount);
            job.PromptForJobOutputSettings = _config.GetSetting(sectionName, "PromptForJobOutputSettings", _defaultJob.PromptForJobOutputSettings);
            job.PromptForNextFile = _config.GetSetting(sectionName, "PromptForNextFile", _defaultJob.PromptForNextFile);
            job.PromptForNextSubFolder = _config.GetSetting(sectionName, "PromptForNextSubFolder", _defaultJob.PromptForNextSubFolder);
            job.QuestionablePagePercentage = _config.GetSetting(sectionName, "QuestionablePagePercentage", _defaultJob.QuestionablePagePercentage);
            job.RemoveEmptySubDirectories = _config.GetSetting(sectionName, "RemoveEmptySubDirectories", _defaultJob.RemoveEmptySubDirectories);
            job.ResetDefaultKfiWhen = (ResetDefaultKfiEvents)_config.GetSetting(sectionName, "ResetDefaultKfiWhen", (int)_defaultJob.ResetDefaultKfiWhen);
            job.RetainImportFilename = _config.GetSetting(sectionName, "RetainImportFilename", _defaultJob.RetainImportFilename);
            job.RetainImportSubdirectory = _config.GetSetting(sectionName, "RetainImportSubdirectory", _defaultJob.RetainImportSubdirectory);
            job.RetainOriginalFilename = _config.GetSetting(sectionName, "RetainOriginalFilename", _defaultJob.RetainOriginalFilename);
            job.ReturnToJobForm = _config.GetSetting(sectionName, "ReturnToJobForm", _defaultJob.ReturnToJobForm);
            job.RunAuditReport = _config.GetSetting(sectionName, "RunAuditReport", _defaultJob.RunAuditReport);
            job.SaveImageTwice = _config.GetSetting(sectionName, "SaveImageTwice", _defaultJob.SaveImageTwice);
            job.SaveScanEnhanceSettingsInPdfKeywords = _config.GetSetting(sectionName, "SaveScanEnhanceSettingsInPdfKeywords", _defaultJob.SaveScanEnhanceSettingsInPdfKeywords);
            job.SecondsToIgnoreFile = _config.GetSetting(sectionName, "SecondsToIgnoreFile", _defaultJob.SecondsToIgnoreFile);
            job.SelectKfiFromJobBarcode = _config.GetSetting(sectionName, "SelectKfiFromJobBarcode", _defaultJob.SelectKfiFromJobBarcode);
            job.SeparatorPageSearchArea = _config.GetSetting(sectionName, "SeparatorPageSearchArea", _defaultJob.SeparatorPageSearchArea);
            // The separator page white percentage is read from the short key PctWhite, not from a
            // key named after the property.
            job.SeparatorPageWhitePercent = _config.GetSetting(sectionName, "PctWhite", _defaultJob.SeparatorPageWhitePercent);
            // This key and the next one spell ID in capitals, while the properties end in Id. Keep
            // the key strings as they are.
            job.ServerBatchIdCounterName = _config.GetSetting(sectionName, "ServerBatchIDCounterName", _defaultJob.ServerBatchIdCounterName);
            job.ServerDocIdCounterName = _config.GetSetting(sectionName, "ServerDocIDCounterName", _defaultJob.ServerDocIdCounterName);
            job.ShowJobTypeInKfiRouteList = _config.GetSetting(sectionName, "ShowJobTypeInKfiRouteList", _defaultJob.ShowJobTypeInKfiRouteList);
            job.ShowProcessingSpeedControls = _config.GetSetting(sectionName, "ShowProcessingSpeedControls", _defaultJob.ShowProcessingSpeedControls);
            job.ShowRemainingFiles = _config.GetSetting(sectionName, "ShowRemainingFiles", _defaultJob.ShowRemainingFiles);
            job.SuppressProfileMessages = _config.GetSetting(sectionName, "SuppressProfileMessages", _defaultJob.SuppressProfileMessages);
            // Unsupported files are treated as the PriraTorFileType found in the stored integer,
            // again cast without a range check.
            job.TreatUnsupportedFilesAs = (PriraTorFileType)_config.GetSetting(sectionName, "TreatUnsupportedFilesAs", (int)_defaultJob.TreatUnsupportedFilesAs);
            job.UpdateAuditDatabase = _config.GetSetting(sectionName, "UpdateAuditDatabase", _defaultJob.UpdateAuditDatabase);
            // The upload reference is read from the UploadName and UploadUid pair, with the
            // default job's reference as fallback.
            job.Upload = _namedObjectReferenceIniSerialiser.Deserialise(sectionName, "UploadName", "UploadUid", _defaultJob.Upload);
            job.UseAuditStampTextAsBarcodeValue = _config.GetSetting(sectionName, "UseAuditStampTextAsBarcodeValue", _defaultJob.UseAuditStampTextAsBarcodeValue);
            job.UseAutoNaming = _config.GetSetting(sectionName, "UseAutoNaming", _defaultJob.UseAutoNaming);
            job.UseAutoProfiling = _config.GetSetting(sectionName, "UseAutoProfiling", _defaultJob.UseAutoProfiling);
            job.UseBarcode2AsFileName = _config.GetSetting(sectionName, "UseBarcode2AsFileName", _defaultJob.UseBarcode2AsFileName);
            job.UseBarcode2AsFileName2 = _config.GetSetting(sectionName, "UseBarcode2AsFileName2", _defaultJob.UseBarcode2AsFileName2);
            job.UseBarcode2AsSubDirectoryName = _config.GetSetting(sectionName, "UseBarcode2AsSubDirectoryName", _defaultJob.UseBarcode2AsSubDirectoryName);
            job.UseBarcode2AsSubDirectoryName2 = _config.GetSetting(sectionName, "UseBarcode2AsSubDirectoryName2", _defaultJob.UseBarcode2AsSubDirectoryName2);
            job.UseBarcode2AutoRepairImage = _config.GetSetting(sectionName, "UseBarcode2AutoRepairImage", _defaultJob.UseBarcode2AutoRepairImage);
            job.UseBarcode2Mask = _config.GetSetting(sectionName, "UseBarcode2Mask", _defaultJob.UseBarcode2Mask);
            job.UseBarcode2Mask2 = _config.GetSetting(sectionName, "UseBarcode2Mask2", _defaultJob.UseBarcode2Mask2);
            job.UseBarcodeAsFileName = _config.GetSetting(sectionName, "UseBarcodeAsFileName", _defaultJob.UseBarcodeAsFileName);
            job.UseBarcodeAsFileName2 = _config.GetSetting(sectionName, "UseBarcodeAsFileName2", _defaultJob.UseBarcodeAsFileName2);
            job.UseBarcodeAsSubDirectoryName = _config.GetSetting(sectionName, "UseBarcodeAsSubDirectoryName", _defaultJob.UseBarcodeAsSubDirectoryName);
            job.UseBarcodeAsSubDirectoryName2 = _config.GetSetting(sectionName, "UseBarcodeAsSubDirectoryName2", _defaultJob.UseBarcodeAsSubDirectoryName2);
            job.UseBarcodeAutoRepairImage = _config.GetSetting(sectionName, "UseBarcodeAutoRepairImage", _defaultJob.UseBarcodeAutoRepairImage);
            job.UseBarcodeMask = _config.GetSetting(sectionName, "UseBarcodeMask", _defaultJob.UseBarcodeMask);
            job.UseBarcodeMask2 = _config.GetSetting(sectionName, "UseBarcodeMask2", _defaultJob.UseBarcodeMask2);
            job.UseBatchHeaderBarcodeAutoRepairImage = _config.GetSetting(sectionName, "UseBatchHeaderBarcodeAutoRepairImage", _defaultJob.UseBatchHeaderBarcodeAutoRepairImage);
            job.UseBatchScanning = _config.GetSetting(sectionName, "UseBatchScanning", _defaultJob.UseBatchScanning);
            job.UseDateAsBaseFileName = _config.GetSetting(sectionName, "UseDateAsBaseFileName", _defaultJob.UseDateAsBaseFileName);
            job.UseFixedPageCount = _config.GetSetting(sectionName, "UseFixedPageCount", _defaultJob.UseFixedPageCount);
            job.UseImageCleanupForOcr = _config.GetSetting(sectionName, "UseImageCleanupForOcr", _defaultJob.UseImageCleanupForOcr);
            job.UseLosslessCompression = _config.GetSetting(sectionName, "UseLosslessCompression", _defaultJob.UseLosslessCompression);
            // Key and property share the underscore spelling UseMD5_AsFilename, so both must
            // change together if either is renamed.
            job.UseMD5_AsFilename = _config.GetSetting(sectionName, "UseMD5_AsFilename", _defaultJob.UseMD5_AsFilename);
            job.UsePdfProtection = _config.GetSetting(sectionName, "UsePdfProtection", _defaultJob.UsePdfProtection);
            job.UseTextSearchablePdf = _config.GetSetting(sectionName, "UseTextSearchablePdf", _defaultJob.UseTextSearchablePdf);
            job.UseUncompressedColourTIFS = _config.GetSetting(sectionName, "UseUncompressedColourTIFS", _defaultJob.UseUncompressedColourTIFS);
            job.VersionCommitedIndexes = _config.GetSetting(sectionName, "VersionCommitedIndexes", _defaultJob.VersionCommitedIndexes);
            job.ViewerEnhancementProfile = _config.GetSetting(sectionName, "ViewerEnhancementProfile", _defaultJob.ViewerEnhancementProfile);
            job.WarnIfBarcodeIsMissingFromBatchStart = _config.GetSetting(sectionName, "WarnIfBarcodeIsMissingFromBatchStart", _defaultJob.WarnIfBarcodeIsMissingFromBatchStart);

            // A new reference replaces any existing one before it is filled, so values from an
            // earlier load of this instance do not carry over.
            job.OutputConnectionProfileReference = new ConnectionProfileReference();
            // The static ConnectionProfileReferenceSerialiser is handed the store explicitly,
            // along with a name formatter made from "Output" by SettingNameFormatters.CreatePrefix
            // and the job's section. Its result is merged right after the metadata result.
            trimResult.CombineWith(
                ConnectionProfileReferenceSerialiser.Deserialise(
                    job.OutputConnectionProfileReference,
                    SettingNameFormatters.CreatePrefix("Output"),
                    sectionName,
                    _config
                )
            );

            // Connector settings are filled into the object job already holds; unlike the
            // collections further down, it is not replaced first. job.Meta is passed so this
            // reader works with the metadata loaded above.
            trimResult.CombineWith(DeserialiseConnectorSettings(job.ConnectorSettings, string.Empty, sectionName, job.Meta));

            // The discard pages options are also filled in place from the job's section, with the
            // loaded metadata alongside.
            trimResult.CombineWith(Deserialise(job.DiscardPagesOptions, sectionName, job.Meta));

            // The assignment inside the argument list sets the property to a new empty collection
            // and passes that same instance, so the reader fills the collection now stored on job.
            // Enhancement profiles are located by job.Name rather than sectionName, which is why
            // the name is set at the start.
            trimResult.CombineWith(
                Deserialise(
                    job.EnhancementProfiles = [],
                    job.Name,
                    job.Meta
                )
            );

            // Import file connector profiles start from an empty collection and are read from the
            // job's section under the group name ImportFileConnectors. The same overload reads the
            // folder connectors next, and only this group name tells the two apart.
            trimResult.CombineWith(
                Deserialise(
                    job.ImportFileConnectorProfiles = [],
                    sectionName,
                    "ImportFileConnectors",
                    job.Meta
                )
            );

            // Import folder connector profiles mirror the call above with the group name
            // ImportFolderConnectors, again starting from an empty collection that replaces the
            // old one.
            trimResult.CombineWith(
                Deserialise(
                    job.ImportFolderConnectorProfiles = [],
                    sectionName,
                    "ImportFolderConnectors",
                    job.Meta
                )
            );

            // Input render profiles start from an empty collection and are read from the job's
            // section without a group name, using the overload that takes only the section and the
            // metadata.
            trimResult.CombineWith(
                Deserialise(
                    job.InputRenderProfiles = [],
                    sectionName,
                    job.Meta
                )
            );

            // Plugin settings are filled into the existing object with the same argument shape as
            // the connector settings call above.
            trimResult.CombineWith(Deserialise(job.PluginSettings, string.Empty, sectionName, job.Meta));

            // Redaction word searches are replaced by an empty collection, which is then filled
            // from the job's section.
            trimResult.CombineWith(
                Deserialise(
                    job.RedactWordSearches = [],
                    sectionName,
                    job.Meta
                )
            );

            // Scan profiles, like enhancement profiles, are located by job.Name rather than by the
            // section name. Both reads depend on the name having been set at the start of the
            // method.
            trimResult.CombineWith(
                Deserialise(
                    job.ScanProfiles = [],
                    job.Name,
                    job.Meta
                )
            );

            #endregion

            #region Upgrading old versions

            // The upgrade runs only after every scalar and collection above has been loaded, so
            // UpgradeSettings works on the job as read from the file, and its result is the last
            // one merged.
            if (job.Meta.NeedsUpgrade)
            {
                // UpgradeSettings receives the whole job and its section, and what it reports
                // joins the same result as the nested readers.
                trimResult.CombineWith(UpgradeSettings(job, sectionName));
                // The metadata's own Upgrade is called only after UpgradeSettings returns, so that
                // step still sees the metadata exactly as loaded from the file.
                job.Meta.Upgrade();
            }

            #endregion

            // The returned result holds what the metadata reader, the output reference reader,
            // every nested settings or collection reader and, when it ran, the upgrade reported.
            // The plain scalar reads add nothing to it.
            return trimResult;
        }
    }
}
