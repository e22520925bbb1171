/*
 * Writes one job configuration into the settings store under a section derived from the job's
 * name. Every scalar setting is passed to the shared `_config` writer as a fixed key together with
 * the matching value from `_defaultJob`, the baseline job kept by the rest of this partial class.
 * Settings that refer to other named objects go through the named-reference serialisers, which
 * take two keys each. Nested groups such as connectors, plugins, enhancement profiles and scan
 * profiles are delegated to other `Serialise` overloads. Only those delegated calls report back,
 * and their reports are merged into the one `SerialiseResult` that the method returns.
 */
using System;
using System.IO;
using System.Text.Json;
using PriraTor.Primitives.ExtensionMethods;
using PriraTor.Collections.ExtensionMethods;
using PriraTor.Environment.FileSystem;
using PriraTor.Environment.Windows;
using PriraTor.Environment.Workstation;
using PriraTor.Settings.Configurations;
using PriraTor.Configuration.Models;
using static PriraTor.Configuration.Models.BatchIdentifierSource;
using static PriraTor.Configuration.Models.OverrideKfiFieldProcessing;
using static PriraTor.Configuration.Models.ResetDefaultKfiWhen;
using static PriraTor.Drawing.DrawingExtensions;
using static PriraTor.Environment.FileSystem.Directory;
using static Microsoft.Extensions.Logging.LogLevel;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
	public partial class IniSerialiser
	{
		#region member functions

		/// <summary>
		/// Produces the combined outcome of writing `job`. It first writes the metadata, then about
		/// two hundred and sixty single settings in one flat run, then each nested collection. Only
		/// calls wrapped in `CombineWith` add to the returned result. The flat `SaveChanged…` and
		/// named-reference calls give nothing back to it, so the result cannot reflect them. The
		/// method has no branches or early exits: every line runs on every call, whatever the job
		/// holds.
		/// </summary>
		internal SerialiseResult Serialise(JobConfiguration job)
		{
			// A new result is made for each call. Nothing carries over between jobs, so each
			// returned result covers exactly one job.
			SerialiseResult result = new SerialiseResult();

			// The flat keys below, and most of the nested serialisers, get this section name, so
			// the job's scalar settings share one section. The enhancement-profile and
			// scan-profile calls near the end take `job.Name` instead and form their own names
			// from it.
			string sectionName = JobSectionName(job.Name);

			// Metadata goes into the same section as the flat keys that follow. A key name used
			// both by the metadata writer and by a flat call below would address the same entry in
			// that section.
			result.CombineWith(Serialise(job.Meta, sectionName));
			// Each flat call has the same shape. It passes the section, the stored key string, the
			// value taken from `_defaultJob` and the value taken from `job`. The key string is
			// what names the entry in the section, not the property name. Renaming a property
			// leaves stored data where it is, but editing a key string moves the value to a new
			// entry that existing readers of this section will not look up.
			_config.SaveChangedSetting                              (sectionName, "AddAuditStamp", _defaultJob.AddAuditStamp, job.AddAuditStamp);
			_config.SaveChangedSetting                              (sectionName, "AllowChangeOfKfi", _defaultJob.AllowChangeOfKfi, job.AllowChangeOfKfi);
			_config.SaveChangedSetting                              (sectionName, "AppendToEdrmsBarcodeHeader", _defaultJob.AppendToEdrmsBarcodeHeader, job.AppendToEdrmsBarcodeHeader);
			_config.SaveChangedSetting                              (sectionName, "AuditComment", _defaultJob.AuditComment, job.AuditComment);
			// A reference to a named object is written under two keys, one for its name and one
			// for its uid. For example, `AuditReport` uses `AuditReportName` and `AuditReportUid`.
			// The whole reference is handed over from both the default job and this job, so the
			// two keys are always handled together for one property.
			_namedObjectReferenceIniSerialiser.Serialise            (sectionName, "AuditReportName", "AuditReportUid", _defaultJob.AuditReport,      job.AuditReport);
			_config.SaveChangedSetting                              (sectionName, "AuditStampAdvUserDefinedText", _defaultJob.AuditStampAdvUserDefinedText, job.AuditStampAdvUserDefinedText);
			_config.SaveChangedSetting                              (sectionName, "AuditStampAdvUserDefinedWatermark", _defaultJob.AuditStampAdvUserDefinedWatermark, job.AuditStampAdvUserDefinedWatermark);
			_config.SaveChangedSetting                              (sectionName, "AuditStampBarcodeName", _defaultJob.AuditStampBarcodeName, job.AuditStampBarcodeName);
			_config.SaveChangedSetting                              (sectionName, "AuditStampJustify", _defaultJob.AuditStampJustify, job.AuditStampJustify);
			// `AuditStampPages`, `AuditStampPosition1` and `AuditStampPosition2` are separate
			// entries. No relation between them is checked here, so any consistency between them
			// has to come from the model itself.
			_config.SaveChangedSetting                              (sectionName, "AuditStampPages", _defaultJob.AuditStampPages, job.AuditStampPages);
			_config.SaveChangedSetting                              (sectionName, "AuditStampPosition1", _defaultJob.AuditStampPosition1, job.AuditStampPosition1);
			_config.SaveChangedSetting                              (sectionName, "AuditStampPosition2", _defaultJob.AuditStampPosition2, job.AuditStampPosition2);
			_config.SaveChangedSetting                              (sectionName, "AuditStampReduction", _defaultJob.AuditStampReduction, job.AuditStampReduction);
			_config.SaveChangedSetting                              (sectionName, "AuditStampTextType", _defaultJob.AuditStampTextType, job.AuditStampTextType);
			_config.SaveChangedSetting                              (sectionName, "AuditStampType", _defaultJob.AuditStampType, job.AuditStampType);
			_config.SaveChangedSetting                              (sectionName, "AuditStampVerticalPageOffset", _defaultJob.AuditStampVerticalPageOffset, job.AuditStampVerticalPageOffset);
			_config.SaveChangedSetting                              (sectionName, "AuditStampWaterMark", _defaultJob.AuditStampWaterMark, job.AuditStampWaterMark);
			_config.SaveChangedSetting                              (sectionName, "AutoSendEmail", _defaultJob.AutoSendEmail, job.AutoSendEmail);
			// The enum is cast to `int`, so its numeric value is passed, not its member name. If a
			// member has the value 2, the int 2 is what the writer receives. Inserting an enum
			// member ahead of it without explicit values would make it 3, and any value already
			// stored as 2 would then mean a different member.
			_config.SaveChangedSetting                              (sectionName, "AutoStartProfiling", (int)_defaultJob.AutoStartProfiling, (int)job.AutoStartProfiling);
			_config.SaveChangedSetting                              (sectionName, "AutoZone", _defaultJob.AutoZone, job.AutoZone);
			// The list form of the reference serialiser takes the whole `AvailableKfis` collection
			// from both jobs. It writes under a pair of keys, one for names and one for uids, in
			// the same way as a single reference.
			_namedObjectReferenceListIniSerialiser.Serialise        (sectionName, "AvailableKfiNames", "AvailableKfiUids", _defaultJob.AvailableKfis, job.AvailableKfis);
			// The `Barcode2…` run matches the `Barcode…` and `BatchHeaderBarcode…` runs below
			// setting for setting: fixed page count, Code 39 start/stop, location, masks, lengths,
			// modulo, scan distance, starts-with and types. A setting added to one barcode group
			// needs its own line in each group that should store it.
			_config.SaveChangedSetting                              (sectionName, "Barcode2FixedPageCount", _defaultJob.Barcode2FixedPageCount, job.Barcode2FixedPageCount);
			_config.SaveChangedSetting                              (sectionName, "Barcode2IgnoreMissingCode39StartStop", _defaultJob.Barcode2IgnoreMissingCode39StartStop, job.Barcode2IgnoreMissingCode39StartStop);
			_config.SaveChangedSetting                              (sectionName, "Barcode2Location", (int)_defaultJob.Barcode2Location, (int)job.Barcode2Location);
			// Mask columns are stored as two start/end pairs, the plain pair and the pair suffixed
			// `2`. Each column is written on its own, and nothing here checks that a start column
			// is at or before its end column.
			_config.SaveChangedSetting                              (sectionName, "Barcode2MaskEndingColumn", _defaultJob.Barcode2MaskEndingColumn, job.Barcode2MaskEndingColumn);
			_config.SaveChangedSetting                              (sectionName, "Barcode2MaskEndingColumn2", _defaultJob.Barcode2MaskEndingColumn2, job.Barcode2MaskEndingColumn2);
			_config.SaveChangedSetting                              (sectionName, "Barcode2MaskStartingColumn", _defaultJob.Barcode2MaskStartingColumn, job.Barcode2MaskStartingColumn);
			_config.SaveChangedSetting                              (sectionName, "Barcode2MaskStartingColumn2", _defaultJob.Barcode2MaskStartingColumn2, job.Barcode2MaskStartingColumn2);
			// Minimum and maximum lengths are also written separately. A minimum greater than the
			// maximum is passed on unchanged.
			_config.SaveChangedSetting                              (sectionName, "Barcode2MaximumLength", _defaultJob.Barcode2MaximumLength, job.Barcode2MaximumLength);
			_config.SaveChangedSetting                              (sectionName, "Barcode2MinimumLength", _defaultJob.Barcode2MinimumLength, job.Barcode2MinimumLength);
			// The modulo value and its weighting mask are independent entries. The mask goes in as
			// whatever value the property holds, with no parsing or validation at this point.
			_config.SaveChangedSetting                              (sectionName, "Barcode2ModuloValue", _defaultJob.Barcode2ModuloValue, job.Barcode2ModuloValue);
			_config.SaveChangedSetting                              (sectionName, "Barcode2ModuloWeightingMask", _defaultJob.Barcode2ModuloWeightingMask, job.Barcode2ModuloWeightingMask);
			_config.SaveChangedSetting                              (sectionName, "Barcode2ScanDistance", _defaultJob.Barcode2ScanDistance, job.Barcode2ScanDistance);
			_config.SaveChangedSetting                              (sectionName, "Barcode2StartsWith", _defaultJob.Barcode2StartsWith, job.Barcode2StartsWith);
			// The barcode type set is cast to `int` like the other enums. Its members' numeric
			// values therefore fix the stored form.
			_config.SaveChangedSetting                              (sectionName, "Barcode2Types", (int)_defaultJob.Barcode2Types, (int)job.Barcode2Types);
			_config.SaveChangedSetting                              (sectionName, "BarcodeDisplayExceptionMessages", _defaultJob.BarcodeDisplayExceptionMessages, job.BarcodeDisplayExceptionMessages);
			// The exception address list is passed as a single value. Any separators inside it are
			// part of the stored value, not something handled here.
			_config.SaveChangedSetting                              (sectionName, "BarcodeEmailExceptionAddresses", _defaultJob.BarcodeEmailExceptionAddresses, job.BarcodeEmailExceptionAddresses);
			_config.SaveChangedSetting                              (sectionName, "BarcodeEmailExceptionMessages", _defaultJob.BarcodeEmailExceptionMessages, job.BarcodeEmailExceptionMessages);
			_config.SaveChangedSetting                              (sectionName, "BarcodeFixedPageCount", _defaultJob.BarcodeFixedPageCount, job.BarcodeFixedPageCount);
			_config.SaveChangedSetting                              (sectionName, "BarcodeIgnoreMissingCode39StartStop", _defaultJob.BarcodeIgnoreMissingCode39StartStop, job.BarcodeIgnoreMissingCode39StartStop);
			_config.SaveChangedSetting                              (sectionName, "BarcodeLocation", (int)_defaultJob.BarcodeLocation, (int)job.BarcodeLocation);
			_config.SaveChangedSetting                              (sectionName, "BarcodeMaskEndingColumn", _defaultJob.BarcodeMaskEndingColumn, job.BarcodeMaskEndingColumn);
			_config.SaveChangedSetting                              (sectionName, "BarcodeMaskEndingColumn2", _defaultJob.BarcodeMaskEndingColumn2, job.BarcodeMaskEndingColumn2);
			_config.SaveChangedSetting                              (sectionName, "BarcodeMaskStartingColumn", _defaultJob.BarcodeMaskStartingColumn, job.BarcodeMaskStartingColumn);
			_config.SaveChangedSetting                              (sectionName, "BarcodeMaskStartingColumn2", _defaultJob.BarcodeMaskStartingColumn2, job.BarcodeMaskStartingColumn2);
			_config.SaveChangedSetting                              (sectionName, "BarcodeMaximumLength", _defaultJob.BarcodeMaximumLength, job.BarcodeMaximumLength);
			_config.SaveChangedSetting                              (sectionName, "BarcodeMinimumLength", _defaultJob.BarcodeMinimumLength, job.BarcodeMinimumLength);
			_config.SaveChangedSetting                              (sectionName, "BarcodeModuloValue", _defaultJob.BarcodeModuloValue, job.BarcodeModuloValue);
			_config.SaveChangedSetting                              (sectionName, "BarcodeModuloWeightingMask", _defaultJob.BarcodeModuloWeightingMask, job.BarcodeModuloWeightingMask);
			// The route-exception flags are an enum stored by number. The boolean
			// `BarcodeRouteExceptions` and the directory setting that follow are stored as
			// separate entries.
			_config.SaveChangedSetting                              (sectionName, "BarcodeRouteExceptionFlags", (int)_defaultJob.BarcodeRouteExceptionFlags, (int)job.BarcodeRouteExceptionFlags);
			_config.SaveChangedSetting                              (sectionName, "BarcodeRouteExceptions", _defaultJob.BarcodeRouteExceptions, job.BarcodeRouteExceptions);
			// This directory setting goes through the plain call, not the path variant used for
			// some folders further down. Which variant a setting uses decides how `_config`
			// receives it, so changing the variant changes that handling.
			_config.SaveChangedSetting                              (sectionName, "BarcodeRouteExceptionsDirectory", _defaultJob.BarcodeRouteExceptionsDirectory, job.BarcodeRouteExceptionsDirectory);
			_config.SaveChangedSetting                              (sectionName, "BarcodeScanDistance", _defaultJob.BarcodeScanDistance, job.BarcodeScanDistance);
			_config.SaveChangedSetting                              (sectionName, "BarcodeStartsWith", _defaultJob.BarcodeStartsWith, job.BarcodeStartsWith);
			_config.SaveChangedSetting                              (sectionName, "BarcodeTypes", (int)_defaultJob.BarcodeTypes, (int)job.BarcodeTypes);
			// The batch-header barcode group has the same layout as the two page-barcode groups
			// above. It also adds its own last-value and document-ID settings after the shared
			// fields.
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeFixedPageCount", _defaultJob.BatchHeaderBarcodeFixedPageCount, job.BatchHeaderBarcodeFixedPageCount);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeIgnoreMissingCode39StartStop", _defaultJob.BatchHeaderBarcodeIgnoreMissingCode39StartStop, job.BatchHeaderBarcodeIgnoreMissingCode39StartStop);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeLocation", (int)_defaultJob.BatchHeaderBarcodeLocation, (int)job.BatchHeaderBarcodeLocation);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeMaskEndingColumn", _defaultJob.BatchHeaderBarcodeMaskEndingColumn, job.BatchHeaderBarcodeMaskEndingColumn);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeMaskEndingColumn2", _defaultJob.BatchHeaderBarcodeMaskEndingColumn2, job.BatchHeaderBarcodeMaskEndingColumn2);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeMaskStartingColumn", _defaultJob.BatchHeaderBarcodeMaskStartingColumn, job.BatchHeaderBarcodeMaskStartingColumn);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeMaskStartingColumn2", _defaultJob.BatchHeaderBarcodeMaskStartingColumn2, job.BatchHeaderBarcodeMaskStartingColumn2);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeMaximumLength", _defaultJob.BatchHeaderBarcodeMaximumLength, job.BatchHeaderBarcodeMaximumLength);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeMinimumLength", _defaultJob.BatchHeaderBarcodeMinimumLength, job.BatchHeaderBarcodeMinimumLength);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeModuloValue", _defaultJob.BatchHeaderBarcodeModuloValue, job.BatchHeaderBarcodeModuloValue);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeModuloWeightingMask", _defaultJob.BatchHeaderBarcodeModuloWeightingMask, job.BatchHeaderBarcodeModuloWeightingMask);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeScanDistance", _defaultJob.BatchHeaderBarcodeScanDistance, job.BatchHeaderBarcodeScanDistance);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeStartsWith", _defaultJob.BatchHeaderBarcodeStartsWith, job.BatchHeaderBarcodeStartsWith);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderBarcodeTypes", (int)_defaultJob.BatchHeaderBarcodeTypes, (int)job.BatchHeaderBarcodeTypes);
			// `BatchHeaderLastBarcodeValue` is stored like any other setting. Its value is
			// whatever the job holds at the moment of writing.
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderLastBarcodeValue", _defaultJob.BatchHeaderLastBarcodeValue, job.BatchHeaderLastBarcodeValue);
			// The key is spelled `DocID` while the property is `DocId`. The key string is fixed as
			// written, and only the key string names the stored entry.
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderLastBatchDocID", _defaultJob.BatchHeaderLastBatchDocId, job.BatchHeaderLastBatchDocId);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderStartBatchDocIDAt", _defaultJob.BatchHeaderStartBatchDocIdAt, job.BatchHeaderStartBatchDocIdAt);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderUseBarcodeAsFileName", _defaultJob.BatchHeaderUseBarcodeAsFileName, job.BatchHeaderUseBarcodeAsFileName);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderUseBarcodeAsFileName2", _defaultJob.BatchHeaderUseBarcodeAsFileName2, job.BatchHeaderUseBarcodeAsFileName2);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderUseBarcodeAsSubDirectoryName", _defaultJob.BatchHeaderUseBarcodeAsSubDirectoryName, job.BatchHeaderUseBarcodeAsSubDirectoryName);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderUseBarcodeAsSubDirectoryName2", _defaultJob.BatchHeaderUseBarcodeAsSubDirectoryName2, job.BatchHeaderUseBarcodeAsSubDirectoryName2);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderUseBarcodeMask", _defaultJob.BatchHeaderUseBarcodeMask, job.BatchHeaderUseBarcodeMask);
			_config.SaveChangedSetting                              (sectionName, "BatchHeaderUseBarcodeMask2", _defaultJob.BatchHeaderUseBarcodeMask2, job.BatchHeaderUseBarcodeMask2);
			// The batch identifier source is stored by its integer value. Its members are also
			// imported by `using static` at the top of the file, but here the whole value is only
			// cast.
			_config.SaveChangedSetting                              (sectionName, "BatchIdentifierSource", (int)_defaultJob.BatchIdentifierSource, (int)job.BatchIdentifierSource);
			_config.SaveChangedSetting                              (sectionName, "BatchPrefix", _defaultJob.BatchPrefix, job.BatchPrefix);
			// The restart flags for batch and document IDs are written from
			// `BatchRestartBatchDocID` here and `DocumentRestartBatchDocID` further down. Each is
			// compared against its own default.
			_config.SaveChangedSetting                              (sectionName, "BatchRestartBatchDocID", _defaultJob.BatchRestartBatchDocID, job.BatchRestartBatchDocID);
			// `BcrMaxPageSize` is cast to `int`, so the enum's numbering decides the stored value.
			_config.SaveChangedSetting                              (sectionName, "BcrMaxPageSize", (int)_defaultJob.BcrMaxPageSize, (int)job.BcrMaxPageSize);
			_config.SaveChangedSetting                              (sectionName, "BrandAnnotationsAllowColour", _defaultJob.BrandAnnotationsAllowColour, job.BrandAnnotationsAllowColour);
			_config.SaveChangedSetting                              (sectionName, "BrandAnnotationsIntoImages", _defaultJob.BrandAnnotationsIntoImages, job.BrandAnnotationsIntoImages);
			_config.SaveChangedSetting                              (sectionName, "BrandAnnotationsAsOpaque", _defaultJob.BrandAnnotationsAsOpaque, job.BrandAnnotationsAsOpaque);
			_config.SaveChangedSetting                              (sectionName, "CascadedJobImportDocLimit", _defaultJob.CascadedJobImportDocLimit, job.CascadedJobImportDocLimit);
			// The cascaded job is stored by name and uid, while its document limit on the line
			// above is a plain value. The two are written independently.
			_namedObjectReferenceIniSerialiser.Serialise            (sectionName, "CascadedJobName", "CascadedJobUid", _defaultJob.CascadedJob, job.CascadedJob);
			_config.SaveChangedSetting                              (sectionName, "ChooseSubfolderDialogTab", (int)_defaultJob.ChooseSubfolderDialogTab, (int)job.ChooseSubfolderDialogTab);
			_config.SaveChangedSetting                              (sectionName, "CombineDocuments", _defaultJob.CombineDocuments, job.CombineDocuments);
			_config.SaveChangedSetting                              (sectionName, "ConnectorOutputActionId", _defaultJob.ConnectorOutputActionId, job.ConnectorOutputActionId);
			_config.SaveChangedSetting                              (sectionName, "CorrectPdfOcrText", _defaultJob.CorrectPdfOcrText, job.CorrectPdfOcrText);
			_config.SaveChangedSetting                              (sectionName, "CreateOcrTextfile", _defaultJob.CreateOcrTextfile, job.CreateOcrTextfile);
			_config.SaveChangedSetting                              (sectionName, "CurrentFixedPageCount", _defaultJob.CurrentFixedPageCount, job.CurrentFixedPageCount);
			// `DefaultKfi` and `Kfi` further down are two separate references with distinct key
			// pairs: `DefaultKfiName`/`DefaultKfiUid` and `KfiName`/`KfiUid`.
			_namedObjectReferenceIniSerialiser.Serialise            (sectionName, "DefaultKfiName", "DefaultKfiUid", _defaultJob.DefaultKfi, job.DefaultKfi);
			// The default input and output directories go through the plain call, unlike the
			// folders that use the path variant below.
			_config.SaveChangedSetting                              (sectionName, "DefInputDirectory", _defaultJob.DefInputDirectory, job.DefInputDirectory);
			_config.SaveChangedSetting                              (sectionName, "DefOutputDirectory", _defaultJob.DefOutputDirectory, job.DefOutputDirectory);
			_config.SaveChangedSetting                              (sectionName, "DeleteAfterSave", _defaultJob.DeleteAfterSave, job.DeleteAfterSave);
			_config.SaveChangedSetting                              (sectionName, "DeleteFileAfterImporting", _defaultJob.DeleteFileAfterImporting, job.DeleteFileAfterImporting);
			_config.SaveChangedSetting                              (sectionName, "DeleteImportFileAfterProfiling", _defaultJob.DeleteImportFileAfterProfiling, job.DeleteImportFileAfterProfiling);
			_config.SaveChangedSetting                              (sectionName, "DisableBrandingAnnotations", _defaultJob.DisableBrandingAnnotations, job.DisableBrandingAnnotations);
			// `DisableFeatures` is stored as the integer value of its enum. Whatever combination
			// of members the value holds arrives as that one integer.
			_config.SaveChangedSetting                              (sectionName, "DisableFeatures", (int)_defaultJob.DisableFeatures, (int)job.DisableFeatures);
			_config.SaveChangedSetting                              (sectionName, "DiscardBatchHeaderPage", _defaultJob.DiscardBatchHeaderPage, job.DiscardBatchHeaderPage);
			_config.SaveChangedSetting                              (sectionName, "DiscardQuestionablePages", _defaultJob.DiscardQuestionablePages, job.DiscardQuestionablePages);
			_config.SaveChangedSetting                              (sectionName, "DiscardQuestionableWords", _defaultJob.DiscardQuestionableWords, job.DiscardQuestionableWords);
			_config.SaveChangedSetting                              (sectionName, "DisplayBatchIdentifiersAtScanBatchStart", _defaultJob.DisplayBatchIdentifiersAtScanBatchStart, job.DisplayBatchIdentifiersAtScanBatchStart);
			_config.SaveChangedSetting                              (sectionName, "DisplayEdrmsRecordNumberMessage", _defaultJob.DisplayEdrmsRecordNumberMessage, job.DisplayEdrmsRecordNumberMessage);
			_config.SaveChangedSetting                              (sectionName, "DisplayOutputDocumentCountAtJobCompletion", _defaultJob.DisplayOutputDocumentCountAtJobCompletion, job.DisplayOutputDocumentCountAtJobCompletion);
			_config.SaveChangedSetting                              (sectionName, "DisplaySaveDuplicatePrompt", _defaultJob.DisplaySaveDuplicatePrompt, job.DisplaySaveDuplicatePrompt);
			_config.SaveChangedSetting                              (sectionName, "DocumentRestartBatchDocID", _defaultJob.DocumentRestartBatchDocID, job.DocumentRestartBatchDocID);
			_config.SaveChangedSetting                              (sectionName, "EdrmsBarcodeAppendedHeader", _defaultJob.EdrmsBarcodeAppendedHeader, job.EdrmsBarcodeAppendedHeader);
			_namedObjectReferenceIniSerialiser.Serialise            (sectionName, "EdrmsBarcodeName", "EdrmsBarcodeUid", _defaultJob.EdrmsBarcodePrintTemplate, job.EdrmsBarcodePrintTemplate);
			_config.SaveChangedSetting                              (sectionName, "EdrmsReturnedDocIdPrefix", _defaultJob.EdrmsReturnedDocIdPrefix, job.EdrmsReturnedDocIdPrefix);
			// The email body is handed to the multi-line variant instead of the plain call. The
			// same applies to `Notes` further down. These are the only two settings in this method
			// routed that way.
			_config.SaveChangedMultiLineSetting                     (sectionName, "EmailBody", _defaultJob.EmailBody, job.EmailBody);
			_config.SaveChangedSetting                              (sectionName, "EmailCC", _defaultJob.EmailCC, job.EmailCC);
			// The email client type is stored by enum number. The other email fields around it are
			// plain values.
			_config.SaveChangedSetting                              (sectionName, "EmailClientType", (int)_defaultJob.EmailClientType, (int)job.EmailClientType);
			_config.SaveChangedSetting                              (sectionName, "EmailReturnReceipt", _defaultJob.EmailReturnReceipt, job.EmailReturnReceipt);
			_config.SaveChangedSetting                              (sectionName, "EmailSubject", _defaultJob.EmailSubject, job.EmailSubject);
			_config.SaveChangedSetting                              (sectionName, "EmailTo", _defaultJob.EmailTo, job.EmailTo);
			_config.SaveChangedSetting                              (sectionName, "EnableImportFileProcessing", _defaultJob.EnableImportFileProcessing, job.EnableImportFileProcessing);
			_config.SaveChangedSetting                              (sectionName, "EnableInputQueuePolling", _defaultJob.EnableInputQueuePolling, job.EnableInputQueuePolling);
			_config.SaveChangedSetting                              (sectionName, "EnableMarkupToolsDuringProfiling", _defaultJob.EnableMarkupToolsDuringProfiling, job.EnableMarkupToolsDuringProfiling);
			_config.SaveChangedSetting                              (sectionName, "EnableScannerProcessing", _defaultJob.EnableScannerProcessing, job.EnableScannerProcessing);
			// `ExistingFileAction` and `ExtractPdfText` are enums, so both are cast to `int`, and
			// both rely on their enum numbering staying stable.
			_config.SaveChangedSetting                              (sectionName, "ExistingFileAction", (int)_defaultJob.ExistingFileAction, (int)job.ExistingFileAction);
			_config.SaveChangedSetting                              (sectionName, "ExtractPdfText", (int)_defaultJob.ExtractPdfText, (int)job.ExtractPdfText);
			_config.SaveChangedSetting                              (sectionName, "FastOpenPdf", _defaultJob.FastOpenPdf, job.FastOpenPdf);
			_config.SaveChangedSetting                              (sectionName, "FilePropertiesDialog", _defaultJob.FilePropertiesDialog, job.FilePropertiesDialog);
			_config.SaveChangedSetting                              (sectionName, "FilesToDelete", _defaultJob.FilesToDelete, job.FilesToDelete);
			_config.SaveChangedSetting                              (sectionName, "FilesToImport", _defaultJob.FilesToImport, job.FilesToImport);
			_config.SaveChangedSetting                              (sectionName, "FixedPageCount", _defaultJob.FixedPageCount, job.FixedPageCount);
			_config.SaveChangedSetting                              (sectionName, "ForceAuditPaperSize", _defaultJob.ForceAuditPaperSize, job.ForceAuditPaperSize);
			_config.SaveChangedSetting                              (sectionName, "ForceQA", _defaultJob.ForceQA, job.ForceQA);
			_config.SaveChangedSetting                              (sectionName, "ForceTitleCaseFilename", _defaultJob.ForceTitleCaseFilename, job.ForceTitleCaseFilename);
			_config.SaveChangedSetting                              (sectionName, "GenerateRedactionLogFiles", _defaultJob.GenerateRedactionLogFiles, job.GenerateRedactionLogFiles);
			_config.SaveChangedSetting                              (sectionName, "HideDetails", _defaultJob.HideDetails, job.HideDetails);
			_config.SaveChangedSetting                              (sectionName, "IgnoreUploadConnector", _defaultJob.IgnoreUploadConnector, job.IgnoreUploadConnector);
			// The key reads `ImageBaseFileName` while the property is `ImageBaseFilename`. The
			// differing capitalisation is part of the key and must be kept as is.
			_config.SaveChangedSetting                              (sectionName, "ImageBaseFileName", _defaultJob.ImageBaseFilename, job.ImageBaseFilename);
			_config.SaveChangedSetting                              (sectionName, "ImageBaseNumber", _defaultJob.ImageBaseNumber, job.ImageBaseNumber);
			_config.SaveChangedSetting                              (sectionName, "ImageBaseNumberFillZeros", _defaultJob.ImageBaseNumberFillZeros, job.ImageBaseNumberFillZeros);
			_config.SaveChangedSetting                              (sectionName, "ImportFileEnhancementProfile", _defaultJob.ImportFileEnhancementProfile, job.ImportFileEnhancementProfile);
			_config.SaveChangedSetting                              (sectionName, "ImportFileTextDelimiter", _defaultJob.ImportFileTextDelimiter, job.ImportFileTextDelimiter);
			_config.SaveChangedSetting                              (sectionName, "ImportFolderEnhancementProfile", _defaultJob.ImportFolderEnhancementProfile, job.ImportFolderEnhancementProfile);
			_config.SaveChangedSetting                              (sectionName, "ImportFolderFileCacheLimit", _defaultJob.ImportFolderFileCacheLimit, job.ImportFolderFileCacheLimit);
			// File and folder sort modes for folder import are two separate enum values, each
			// stored by number.
			_config.SaveChangedSetting                              (sectionName, "ImportFolderFileSortMode", (int)_defaultJob.ImportFolderFileSortMode, (int)job.ImportFolderFileSortMode);
			_config.SaveChangedSetting                              (sectionName, "ImportFolderFolderSortMode", (int)_defaultJob.ImportFolderFolderSortMode, (int)job.ImportFolderFolderSortMode);
			_config.SaveChangedSetting                              (sectionName, "ImportFromEdrms", _defaultJob.ImportFromEdrms, job.ImportFromEdrms);
			_config.SaveChangedSetting                              (sectionName, "ImportImageFromSource", _defaultJob.ImportImageFromSource, job.ImportImageFromSource);
			_config.SaveChangedSetting                              (sectionName, "ImportZoneExceptions", _defaultJob.ImportZoneExceptions, job.ImportZoneExceptions);
			_config.SaveChangedSetting                              (sectionName, "IncrementingBatchSuffix", _defaultJob.IncrementingBatchSuffix, job.IncrementingBatchSuffix);
			// The input source is cast to `int`, while `IntegrationType` next to it is passed
			// uncast. Overload resolution on `SaveChangedSetting` picks the form for that
			// property's type.
			_config.SaveChangedSetting                              (sectionName, "InputSource", (int)_defaultJob.InputSource, (int)job.InputSource);
			_config.SaveChangedSetting                              (sectionName, "IntegrationType", _defaultJob.IntegrationType, job.IntegrationType);
			_config.SaveChangedSetting                              (sectionName, "JpegChrominance", _defaultJob.JpegChrominance, job.JpegChrominance);
			_config.SaveChangedSetting                              (sectionName, "JpegLuminance", _defaultJob.JpegLuminance, job.JpegLuminance);
			_config.SaveChangedSetting                              (sectionName, "KeepPolling", _defaultJob.KeepPolling, job.KeepPolling);
			_namedObjectReferenceIniSerialiser.Serialise            (sectionName, "KfiName", "KfiUid", _defaultJob.Kfi, job.Kfi);
			// The key `LastCombineInsertSeparators` holds `LastCombineFileAction`. The stored name
			// and the property differ, so searching the file by property name will not find this
			// key.
			_config.SaveChangedSetting                              (sectionName, "LastCombineInsertSeparators", (int)_defaultJob.LastCombineFileAction, (int)job.LastCombineFileAction);
			// `LastImportSubFolder` uses the path variant, as do `OutputCommitFolder` and
			// `OutputOriginalFolder` below. These are the only three settings here that use it.
			_config.SaveChangedPathSetting                          (sectionName, "LastImportSubFolder", _defaultJob.LastImportSubFolder, job.LastImportSubFolder);
			// The stored key is `LastScanProfileName`, but the value comes from
			// `CurrentScanProfileName`.
			_config.SaveChangedSetting                              (sectionName, "LastScanProfileName", _defaultJob.CurrentScanProfileName, job.CurrentScanProfileName);
			_config.SaveChangedSetting                              (sectionName, "MaintainCreatedDate", _defaultJob.MaintainCreatedDate, job.MaintainCreatedDate);
			// Markup font settings are passed as one value. How they become stored text depends on
			// which `SaveChangedSetting` overload matches the property's type.
			_config.SaveChangedSetting                              (sectionName, "MarkupFontSettings", _defaultJob.MarkupFontSettings, job.MarkupFontSettings);
			_config.SaveChangedSetting                              (sectionName, "MaximumFolderImportDepth", _defaultJob.MaximumFolderImportDepth, job.MaximumFolderImportDepth);
			_config.SaveChangedSetting                              (sectionName, "MultiPage", _defaultJob.MultiPage, job.MultiPage);
			_config.SaveChangedMultiLineSetting                     (sectionName, "Notes", _defaultJob.Notes, job.Notes);
			_config.SaveChangedSetting                              (sectionName, "OcrConfidenceThreshold", _defaultJob.OcrConfidenceThreshold, job.OcrConfidenceThreshold);
			_config.SaveChangedSetting                              (sectionName, "OcrEndPage", _defaultJob.OcrEndPage, job.OcrEndPage);
			// The key `OcrXpressLanguage` stores the property `OcrLanguage`. As elsewhere, the key
			// keeps its own wording regardless of the property name.
			_config.SaveChangedSetting                              (sectionName, "OcrXpressLanguage", _defaultJob.OcrLanguage, job.OcrLanguage);
			_config.SaveChangedSetting                              (sectionName, "OcrPageSizeLessThan", _defaultJob.OcrPageSizeLessThan, job.OcrPageSizeLessThan);
			// This key uses an underscore, `Ocr_Performance`, and stores the integer value of the
			// `OcrPerformance` enum.
			_config.SaveChangedSetting                              (sectionName, "Ocr_Performance", (int)_defaultJob.OcrPerformance, (int)job.OcrPerformance);
			// The OCR start and end pages are written separately and are not checked against each
			// other or against page counts.
			_config.SaveChangedSetting                              (sectionName, "OcrStartPage", _defaultJob.OcrStartPage, job.OcrStartPage);
			_config.SaveChangedSetting                              (sectionName, "OpaqueAuditStamp", _defaultJob.OpaqueAuditStamp, job.OpaqueAuditStamp);
			// The horizontal, vertical and white percentages for blank-page detection are three
			// independent entries. No range such as 0 to 100 is enforced here.
			_config.SaveChangedSetting                              (sectionName, "OutputBlankPageHorizontalPercent", _defaultJob.OutputBlankPageHorizontalPercent, job.OutputBlankPageHorizontalPercent);
			_config.SaveChangedSetting                              (sectionName, "OutputBlankPageVerticalPercent", _defaultJob.OutputBlankPageVerticalPercent, job.OutputBlankPageVerticalPercent);
			_config.SaveChangedSetting                              (sectionName, "OutputBlankPageWhitePercent", _defaultJob.OutputBlankPageWhitePercent, job.OutputBlankPageWhitePercent);
			_config.SaveChangedSetting                              (sectionName, "OutputCommitCommandLine", _defaultJob.OutputCommitCommandLine, job.OutputCommitCommandLine);
			_config.SaveChangedSetting                              (sectionName, "OutputCommitDocument", _defaultJob.OutputCommitDocument, job.OutputCommitDocument);
			_config.SaveChangedSetting                              (sectionName, "OutputCommitDontCreateImages", _defaultJob.OutputCommitDontCreateImages, job.OutputCommitDontCreateImages);
			// The commit folder takes the path variant, while the commit command line and the
			// flags around it take the plain call.
			_config.SaveChangedPathSetting                          (sectionName, "OutputCommitFolder", _defaultJob.OutputCommitFolder, job.OutputCommitFolder);
			_config.SaveChangedSetting                              (sectionName, "OutputCommitPromptForFilename", _defaultJob.OutputCommitPromptForFilename, job.OutputCommitPromptForFilename);
			_config.SaveChangedSetting                              (sectionName, "OutputCopyOfDocument", _defaultJob.OutputCopyOfDocument, job.OutputCopyOfDocument);
			_config.SaveChangedSetting                              (sectionName, "OutputDeleteBlankColouredPages", _defaultJob.OutputDeleteBlankColouredPages, job.OutputDeleteBlankColouredPages);
			_config.SaveChangedSetting                              (sectionName, "OutputDeleteBlankPages", _defaultJob.OutputDeleteBlankPages, job.OutputDeleteBlankPages);
			_config.SaveChangedSetting                              (sectionName, "OutputDensityH", _defaultJob.OutputDensityH, job.OutputDensityH);
			_config.SaveChangedSetting                              (sectionName, "OutputDensityV", _defaultJob.OutputDensityV, job.OutputDensityV);
			_config.SaveChangedSetting                              (sectionName, "OutputImportedIndexFile", _defaultJob.OutputImportedIndexFile, job.OutputImportedIndexFile);
			_config.SaveChangedSetting                              (sectionName, "OutputIncludeSubfolders", _defaultJob.OutputIncludeSubfolders, job.OutputIncludeSubfolders);
			_config.SaveChangedSetting                              (sectionName, "OutputMarkupColour", _defaultJob.OutputMarkupColour, job.OutputMarkupColour);
			_config.SaveChangedSetting                              (sectionName, "OutputOriginalDocument", _defaultJob.OutputOriginalDocument, job.OutputOriginalDocument);
			_config.SaveChangedSetting                              (sectionName, "OutputOriginalDocumentOnly", _defaultJob.OutputOriginalDocumentOnly, job.OutputOriginalDocumentOnly);
			_config.SaveChangedPathSetting                          (sectionName, "OutputOriginalFolder", _defaultJob.OutputOriginalFolder, job.OutputOriginalFolder);
			// `OverrideKfiFieldProcessing` is passed without an `int` cast, unlike most enum
			// settings here. The compiler therefore selects whichever `SaveChangedSetting`
			// overload accepts that type, and its stored form follows that overload.
			_config.SaveChangedSetting                              (sectionName, "OverrideKfiFieldProcessing", _defaultJob.OverrideKfiFieldProcessing, job.OverrideKfiFieldProcessing);
			_config.SaveChangedSetting                              (sectionName, "PageNumberFormat", _defaultJob.PageNumberFormat, job.PageNumberFormat);
			_config.SaveChangedSetting                              (sectionName, "PagesToScan", _defaultJob.PagesToScan, job.PagesToScan);
			_config.SaveChangedSetting                              (sectionName, "PagesToScanInsert", _defaultJob.PagesToScanInsert, job.PagesToScanInsert);
			_config.SaveChangedSetting                              (sectionName, "PagesToScanReplace", _defaultJob.PagesToScanReplace, job.PagesToScanReplace);
			_config.SaveChangedSetting                              (sectionName, "PassThruPdfDocumentMetadata", _defaultJob.PassThruPdfDocumentMetadata, job.PassThruPdfDocumentMetadata);
			_config.SaveChangedSetting                              (sectionName, "PassThruPdfPages", _defaultJob.PassThruPdfPages, job.PassThruPdfPages);
			// The PDF format is stored by enum number. The JPEG quality beside it is a plain
			// value.
			_config.SaveChangedSetting                              (sectionName, "PdfFormat", (int)_defaultJob.PdfFormat, (int)job.PdfFormat);
			_config.SaveChangedSetting                              (sectionName, "PdfJpegQuality", _defaultJob.PdfJpegQuality, job.PdfJpegQuality);
			// Both PDF passwords go through the encrypted variant. They are given the default
			// job's password and this job's password in the same order as every other call.
			_config.SaveChangedEncryptedSetting                     (sectionName, "PdfOwnerPassword", _defaultJob.PdfOwnerPassword, job.PdfOwnerPassword);
			_config.SaveChangedEncryptedSetting                     (sectionName, "PdfUserPassword", _defaultJob.PdfUserPassword, job.PdfUserPassword);
			// The polling interval and `SecondsToIgnoreFile` further down are numeric values
			// stored as given. Nothing here checks for zero or negative numbers.
			_config.SaveChangedSetting                              (sectionName, "PollingInterval", _defaultJob.PollingInterval, job.PollingInterval);
			_config.SaveChangedSetting                              (sectionName, "PreviousADFPagesToScan", _defaultJob.PreviousADFPagesToScan, job.PreviousADFPagesToScan);
			_config.SaveChangedSetting                              (sectionName, "PrintERDMSRecordNumbersAsBarcodes", _defaultJob.PrintERDMSRecordNumbersAsBarcodes, job.PrintERDMSRecordNumbersAsBarcodes);
			_config.SaveChangedSetting                              (sectionName, "ProcessingSpeedStartValue", _defaultJob.ProcessingSpeedStartValue, job.ProcessingSpeedStartValue);
			_config.SaveChangedSetting                              (sectionName, "ProfileFileType", _defaultJob.ProfileFileType, job.ProfileFileType);
			_config.SaveChangedSetting                              (sectionName, "PromptedForInitialSubFolder", _defaultJob.PromptedForInitialSubFolder, job.PromptedForInitialSubFolder);
			_config.SaveChangedSetting                              (sectionName, "PromptForFixedPageCount", _defaultJob.PromptForFixedPageCount, job.PromptForFixedPageCount);
			_config.SaveChangedSetting                              (sectionName, "PromptForJobOutputSettings", _defaultJob.PromptForJobOutputSettings, job.PromptForJobOutputSettings);
			_config.SaveChangedSetting                              (sectionName, "PromptForNextFile", _defaultJob.PromptForNextFile, job.PromptForNextFile);
			_config.SaveChangedSetting                              (sectionName, "PromptForNextSubFolder", _defaultJob.PromptForNextSubFolder, job.PromptForNextSubFolder);
			_config.SaveChangedSetting                              (sectionName, "QuestionablePagePercentage", _defaultJob.QuestionablePagePercentage, job.QuestionablePagePercentage);
			_config.SaveChangedSetting                              (sectionName, "RemoveEmptySubDirectories", _defaultJob.RemoveEmptySubDirectories, job.RemoveEmptySubDirectories);
			// `ResetDefaultKfiWhen` is cast to `int` even though its members are imported by
			// `using static`. The stored form is the number.
			_config.SaveChangedSetting                              (sectionName, "ResetDefaultKfiWhen", (int)_defaultJob.ResetDefaultKfiWhen, (int)job.ResetDefaultKfiWhen);
			_config.SaveChangedSetting                              (sectionName, "RetainImportFilename", _defaultJob.RetainImportFilename, job.RetainImportFilename);
			_config.SaveChangedSetting                              (sectionName, "RetainImportSubdirectory", _defaultJob.RetainImportSubdirectory, job.RetainImportSubdirectory);
			_config.SaveChangedSetting                              (sectionName, "RetainOriginalFilename", _defaultJob.RetainOriginalFilename, job.RetainOriginalFilename);
			_config.SaveChangedSetting                              (sectionName, "ReturnToJobForm", _defaultJob.ReturnToJobForm, job.ReturnToJobForm);
			_config.SaveChangedSetting                              (sectionName, "RunAuditReport", _defaultJob.RunAuditReport, job.RunAuditReport);
			_config.SaveChangedSetting                              (sectionName, "SaveImageTwice", _defaultJob.SaveImageTwice, job.SaveImageTwice);
			_config.SaveChangedSetting                              (sectionName, "SaveScanEnhanceSettingsInPdfKeywords", _defaultJob.SaveScanEnhanceSettingsInPdfKeywords, job.SaveScanEnhanceSettingsInPdfKeywords);
			_config.SaveChangedSetting                              (sectionName, "SecondsToIgnoreFile", _defaultJob.SecondsToIgnoreFile, job.SecondsToIgnoreFile);
			_config.SaveChangedSetting                              (sectionName, "SelectKfiFromJobBarcode", _defaultJob.SelectKfiFromJobBarcode, job.SelectKfiFromJobBarcode);
			_config.SaveChangedSetting                              (sectionName, "SeparatorPageSearchArea", _defaultJob.SeparatorPageSearchArea, job.SeparatorPageSearchArea);
			// The key `PctWhite` stores `SeparatorPageWhitePercent`. The line sits with the other
			// separator-page settings, so the lines are grouped by property name rather than by
			// key.
			_config.SaveChangedSetting                              (sectionName, "PctWhite", _defaultJob.SeparatorPageWhitePercent, job.SeparatorPageWhitePercent);
			// The server counter names for batch and document IDs use `ID` in the key and `Id` in
			// the property. The keys must keep their own spelling.
			_config.SaveChangedSetting                              (sectionName, "ServerBatchIDCounterName", _defaultJob.ServerBatchIdCounterName, job.ServerBatchIdCounterName);
			_config.SaveChangedSetting                              (sectionName, "ServerDocIDCounterName", _defaultJob.ServerDocIdCounterName, job.ServerDocIdCounterName);
			_config.SaveChangedSetting                              (sectionName, "ShowJobTypeInKfiRouteList", _defaultJob.ShowJobTypeInKfiRouteList, job.ShowJobTypeInKfiRouteList);
			_config.SaveChangedSetting                              (sectionName, "ShowProcessingSpeedControls", _defaultJob.ShowProcessingSpeedControls, job.ShowProcessingSpeedControls);
			_config.SaveChangedSetting                              (sectionName, "ShowRemainingFiles", _defaultJob.ShowRemainingFiles, job.ShowRemainingFiles);
			_config.SaveChangedSetting                              (sectionName, "SuppressProfileMessages", _defaultJob.SuppressProfileMessages, job.SuppressProfileMessages);
			// `TreatUnsupportedFilesAs` is stored by enum number, so reordering that enum changes
			// how old stored values read back.
			_config.SaveChangedSetting                              (sectionName, "TreatUnsupportedFilesAs", (int)_defaultJob.TreatUnsupportedFilesAs, (int)job.TreatUnsupportedFilesAs);
			_config.SaveChangedSetting                              (sectionName, "UpdateAuditDatabase", _defaultJob.UpdateAuditDatabase, job.UpdateAuditDatabase);
			// `Upload` is the last named reference in the flat run. It is stored under
			// `UploadName` and `UploadUid`.
			_namedObjectReferenceIniSerialiser.Serialise            (sectionName, "UploadName", "UploadUid", _defaultJob.Upload, job.Upload);
			_config.SaveChangedSetting                              (sectionName, "UseAuditStampTextAsBarcodeValue", _defaultJob.UseAuditStampTextAsBarcodeValue, job.UseAuditStampTextAsBarcodeValue);
			_config.SaveChangedSetting                              (sectionName, "UseAutoNaming", _defaultJob.UseAutoNaming, job.UseAutoNaming);
			_config.SaveChangedSetting                              (sectionName, "UseAutoProfiling", _defaultJob.UseAutoProfiling, job.UseAutoProfiling);
			// Barcode-derived file and subdirectory naming has four flags for each barcode group:
			// filename, filename 2, subdirectory and subdirectory 2. Each flag is stored
			// separately with no rule linking them.
			_config.SaveChangedSetting                              (sectionName, "UseBarcode2AsFileName", _defaultJob.UseBarcode2AsFileName, job.UseBarcode2AsFileName);
			_config.SaveChangedSetting                              (sectionName, "UseBarcode2AsFileName2", _defaultJob.UseBarcode2AsFileName2, job.UseBarcode2AsFileName2);
			_config.SaveChangedSetting                              (sectionName, "UseBarcode2AsSubDirectoryName", _defaultJob.UseBarcode2AsSubDirectoryName, job.UseBarcode2AsSubDirectoryName);
			_config.SaveChangedSetting                              (sectionName, "UseBarcode2AsSubDirectoryName2", _defaultJob.UseBarcode2AsSubDirectoryName2, job.UseBarcode2AsSubDirectoryName2);
			_config.SaveChangedSetting                              (sectionName, "UseBarcode2AutoRepairImage", _defaultJob.UseBarcode2AutoRepairImage, job.UseBarcode2AutoRepairImage);
			_config.SaveChangedSetting                              (sectionName, "UseBarcode2Mask", _defaultJob.UseBarcode2Mask, job.UseBarcode2Mask);
			_config.SaveChangedSetting                              (sectionName, "UseBarcode2Mask2", _defaultJob.UseBarcode2Mask2, job.UseBarcode2Mask2);
			_config.SaveChangedSetting                              (sectionName, "UseBarcodeAsFileName", _defaultJob.UseBarcodeAsFileName, job.UseBarcodeAsFileName);
			_config.SaveChangedSetting                              (sectionName, "UseBarcodeAsFileName2", _defaultJob.UseBarcodeAsFileName2, job.UseBarcodeAsFileName2);
			_config.SaveChangedSetting                              (sectionName, "UseBarcodeAsSubDirectoryName", _defaultJob.UseBarcodeAsSubDirectoryName, job.UseBarcodeAsSubDirectoryName);
			_config.SaveChangedSetting                              (sectionName, "UseBarcodeAsSubDirectoryName2", _defaultJob.UseBarcodeAsSubDirectoryName2, job.UseBarcodeAsSubDirectoryName2);
			_config.SaveChangedSetting                              (sectionName, "UseBarcodeAutoRepairImage", _defaultJob.UseBarcodeAutoRepairImage, job.UseBarcodeAutoRepairImage);
			_config.SaveChangedSetting                              (sectionName, "UseBarcodeMask", _defaultJob.UseBarcodeMask, job.UseBarcodeMask);
			_config.SaveChangedSetting                              (sectionName, "UseBarcodeMask2", _defaultJob.UseBarcodeMask2, job.UseBarcodeMask2);
			_config.SaveChangedSetting                              (sectionName, "UseBatchHeaderBarcodeAutoRepairImage", _defaultJob.UseBatchHeaderBarcodeAutoRepairImage, job.UseBatchHeaderBarcodeAutoRepairImage);
			_config.SaveChangedSetting                              (sectionName, "UseBatchScanning", _defaultJob.UseBatchScanning, job.UseBatchScanning);
			_config.SaveChangedSetting                              (sectionName, "UseDateAsBaseFileName", _defaultJob.UseDateAsBaseFileName, job.UseDateAsBaseFileName);
			_config.SaveChangedSetting                              (sectionName, "UseFixedPageCount", _defaultJob.UseFixedPageCount, job.UseFixedPageCount);
			_config.SaveChangedSetting                              (sectionName, "UseImageCleanupForOcr", _defaultJob.UseImageCleanupForOcr, job.UseImageCleanupForOcr);
			_config.SaveChangedSetting                              (sectionName, "UseLosslessCompression", _defaultJob.UseLosslessCompression, job.UseLosslessCompression);
			// The key keeps the underscore in `UseMD5_AsFilename`, matching the property name
			// exactly.
			_config.SaveChangedSetting                              (sectionName, "UseMD5_AsFilename", _defaultJob.UseMD5_AsFilename, job.UseMD5_AsFilename);
			_config.SaveChangedSetting                              (sectionName, "UsePdfProtection", _defaultJob.UsePdfProtection, job.UsePdfProtection);
			_config.SaveChangedSetting                              (sectionName, "UseTextSearchablePdf", _defaultJob.UseTextSearchablePdf, job.UseTextSearchablePdf);
			_config.SaveChangedSetting                              (sectionName, "UseUncompressedColourTIFS", _defaultJob.UseUncompressedColourTIFS, job.UseUncompressedColourTIFS);
			// The key is spelled `VersionCommitedIndexes` to match the property, and that spelling
			// must be kept for the entry to be found again.
			_config.SaveChangedSetting                              (sectionName, "VersionCommitedIndexes", _defaultJob.VersionCommitedIndexes, job.VersionCommitedIndexes);
			_config.SaveChangedSetting                              (sectionName, "ViewerEnhancementProfile", _defaultJob.ViewerEnhancementProfile, job.ViewerEnhancementProfile);
			// This is the last flat setting. From here on, every step hands a nested part of the
			// job to another serialiser and merges its result.
			_config.SaveChangedSetting                              (sectionName, "WarnIfBarcodeIsMissingFromBatchStart", _defaultJob.WarnIfBarcodeIsMissingFromBatchStart, job.WarnIfBarcodeIsMissingFromBatchStart);

			// The output connection profile reference is written by a separate serialiser that
			// gets `_config` passed in and a prefix built from `Output`. Its keys are therefore
			// formed with that prefix inside the same section, and its result is merged like the
			// others.
			result.CombineWith(ConnectionProfileReferenceSerialiser.Serialise(job.OutputConnectionProfileReference, SettingNameFormatters.CreatePrefix("Output"), sectionName, _config));
			// Connector settings get `String.Empty` in the argument where the plugin settings call
			// below also passes `String.Empty`. The section is the job's section.
			result.CombineWith(SerialiseConnectorSettings(job.ConnectorSettings, String.Empty, sectionName));
			// Discard-page options share the job's section with the flat keys, so their key names
			// sit alongside those above.
			result.CombineWith(Serialise           (job.DiscardPagesOptions, sectionName));
			// Enhancement profiles receive `job.Name`, not the section name. The same is true of
			// scan profiles at the end, so these two overloads build their own section names from
			// the bare job name.
			result.CombineWith(Serialise           (job.EnhancementProfiles, job.Name));
			// Import-file and import-folder connector profiles use the same overload. The third
			// argument, `ImportFileConnectors` or `ImportFolderConnectors`, keeps the two lists
			// apart within the job's section.
			result.CombineWith(Serialise           (job.ImportFileConnectorProfiles, sectionName, "ImportFileConnectors"));
			result.CombineWith(Serialise           (job.ImportFolderConnectorProfiles, sectionName, "ImportFolderConnectors"));
			// Input render profiles are written with the job's section name and merged into the
			// result in call order.
			result.CombineWith(Serialise           (job.InputRenderProfiles, sectionName));
			// Plugin settings take `String.Empty` plus the section name. The argument order is the
			// same as in the connector settings call above.
			result.CombineWith(Serialise           (job.PluginSettings, String.Empty, sectionName));
			// Redaction word searches are written into the job's section. Their result is merged
			// before the scan profiles.
			result.CombineWith(Serialise           (job.RedactWordSearches, sectionName));
			// Scan profiles come last and, like enhancement profiles, are keyed by `job.Name`. Any
			// result they report is merged before the return.
			result.CombineWith(Serialise           (job.ScanProfiles, job.Name));

			// The returned result combines the metadata, the connection profile, the connectors
			// and the nested collections. The flat settings and named references added nothing to
			// it.
			return result;
		}
		#endregion
	}
}
