/*
 * Migrates one job's stored settings from the format of the build that saved them to the current
 * format. UpgradeSettings compares the job's saved build number with a rising series of thresholds
 * and runs, in order, every step whose threshold is higher, so an old job passes through each
 * later step in turn. A step may rewrite properties on the JobConfiguration, move legacy plugin
 * properties into per-connector settings and new import connector profiles, or read raw keys from
 * the job's section through _config and then remove them. Import profiles created during the call
 * are found at the end and passed to a profile-level UpgradeSettings overload, whose results are
 * merged into the returned DeserialiseResult.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Collections;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Primitives;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using NodaTime.Extensions;

#nullable enable

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
	public partial class IniSerialiser
	{
		/// <summary>
		/// Runs every upgrade step whose build threshold is above job.Meta.BuildVersion, from top
		/// to bottom. The build number is never changed inside this method, so each guard compares
		/// against the version the job was saved with. For example, a job saved at build 3300 skips
		/// the 3300 step, because 3300 &lt; 3300 is false, and runs the 3304 step and everything
		/// after it. Later steps match connector ids that earlier steps assign, and one step
		/// removes a key that earlier steps read, so the blocks must keep their order. section_name
		/// names the job's own section in _config.
		/// </summary>
		private DeserialiseResult UpgradeSettings(JobConfiguration job, string section_name)
		{
			// Only the connector profile upgrades in the build 4040 step add anything to this
			// result. Every other step changes the job object or the stored keys directly and
			// reports nothing here.
			var result = new DeserialiseResult();

			_logger.LogDebug($"Checking if any Job setting upgrades need to be applied. Upgrading from {FormatBuildVersion(job.Meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

			// Snapshots both import profile lists before any step can add to them. The build 4040
			// step subtracts these snapshots from the final lists with Except, so that only the
			// profiles created during this call go through the profile-level upgrade; profiles
			// loaded from the file are left to their own path.
			var keepImportFileProfilesCopy = job.ImportFileConnectorProfiles.ToArray();
			var keepImportFolderProfilesCopy = job.ImportFolderConnectorProfiles.ToArray();

			// The legacy connector check and upgrade run before all numbered steps, so every step
			// below sees IntegrationType and the connector settings as that upgrade leaves them.
			if (JobSettingsRequiresLegacyConnectorUpgrade(job, section_name))

			{
				_logger.LogDebug("Upgrading legacy connector: " + job.IntegrationType);
				UpgradeJobSettingsLegacyConnector(job, section_name);
			}


			// Oldest step. It turns flat keys in the job section into typed job properties and
			// profile objects, and removes each key after reading it so the old form does not stay
			// in the section beside the new one.
			if (job.Meta.BuildVersion < 3174)
			{
				// Each of the three barcode type keys is converted by name, with UNKNOWN as the
				// fallback for the first and NONE for the other two, and then removed. When a key
				// is absent the job keeps the value it already loaded.
				if (_config.SettingExists(section_name, "BarcodeType"))
				{
					job.BarcodeTypes = BarcodeTypeFromName(_config.GetSetting(section_name, "BarcodeType", "UNKNOWN"));
					_config.RemoveSetting(section_name, "BarcodeType");
				}

				if (_config.SettingExists(section_name, "Barcode2Type"))
				{
					job.Barcode2Types = BarcodeTypeFromName(_config.GetSetting(section_name, "Barcode2Type", "NONE"));
					_config.RemoveSetting(section_name, "Barcode2Type");
				}

				if (_config.SettingExists(section_name, "BatchHeaderBarcodeType"))
				{
					job.BatchHeaderBarcodeTypes =
						BarcodeTypeFromName(_config.GetSetting(section_name, "BatchHeaderBarcodeType", "NONE"));
					_config.RemoveSetting(section_name, "BatchHeaderBarcodeType");
				}

				// A true flag limits OCR to the first page by setting the end page to 1; a false
				// flag sets 0. The key is removed in both cases.
				if (_config.SettingExists(section_name, "OcrFirstPageOnly"))
				{
					if (_config.GetSetting(section_name, "OcrFirstPageOnly", false))
						job.OcrEndPage = 1; // 1st Page
					else
						job.OcrEndPage = 0;
					_config.RemoveSetting(section_name, "OcrFirstPageOnly");
				}

				// The two old overwrite flags collapse into one enum. AutoCreateSubVersions is
				// read first with a default of true, so it wins whenever it is missing: a section
				// holding only PromptForOverwrite=true still ends up with
				// AutomaticallyPostfixFilename. PromptUser is chosen only when
				// AutoCreateSubVersions is stored as false and PromptForOverwrite as true, and
				// both stored as false gives NoPromptReplaceExisting. Both keys are removed
				// afterwards.
				if (_config.SettingExists(section_name, "PromptForOverwrite") ||
				    _config.SettingExists(section_name, "AutoCreateSubVersions"))
				{
					if (_config.GetSetting(section_name, "AutoCreateSubVersions", true))
						job.ExistingFileAction = NamingConflictActions.AutomaticallyPostfixFilename;
					else if (_config.GetSetting(section_name, "PromptForOverwrite", false))
						job.ExistingFileAction = NamingConflictActions.PromptUser;
					else
						job.ExistingFileAction = NamingConflictActions.NoPromptReplaceExisting;

					_config.RemoveSetting(section_name, "AutoCreateSubVersions");
					_config.RemoveSetting(section_name, "PromptForOverwrite");
				}

				// These keys are dropped without being read or mapped to any job property, whether
				// or not they were present.
				_config.RemoveSetting(section_name, "UseOcrEngine1");
				_config.RemoveSetting(section_name, "UseOP12");
				_config.RemoveSetting(section_name, "UseOP14");
				_config.RemoveSetting(section_name, "UseOP15");
				_config.RemoveSetting(section_name, "UseOP16");


				// The old index-file flag decides InputSource only when no InputSource key is
				// stored, so an explicit newer value always wins over it. True selects the KofaxV3
				// source and false the scan feeder. The flag itself is removed either way.
				if (_config.SettingExists(section_name, "ImportKFIIndexFile"))
				{
					if (!_config.SettingExists(section_name, "InputSource"))
					{
						job.InputSource = _config.GetSetting(section_name, "ImportKFIIndexFile", false)
							? SourceType.KofaxV3
							: SourceType.ScanFeeder;
					}

					_config.RemoveSetting(section_name, "ImportKFIIndexFile");
				}

				// Maps the old boolean auto-start flag onto the two-valued AutoStartProfilingTypes
				// enum, then removes it; when the key is missing AutoStartProfiling keeps its
				// loaded value.
				if (_config.SettingExists(section_name, "AutoStartJob"))
				{
					if (_config.GetSetting(section_name, "AutoStartJob", false))
					{
						job.AutoStartProfiling = AutoStartProfilingTypes.AutoStartProfiling;
					}
					else
					{
						job.AutoStartProfiling = AutoStartProfilingTypes.DontAutoStartProfiling;
					}

					_config.RemoveSetting(section_name, "AutoStartJob");
				}

				// allLegacySettingsMigrated records whether every copy step so far succeeded. Each
				// removal of legacy keys is chained after the copy that needs them, so keys are
				// deleted only when that copy returned true. Because && short-circuits,
				// RemoveLegacyPdfImportSettings is skipped entirely once the render-profile copy
				// has failed, and the PDF import keys stay in the section.
				var allLegacySettingsMigrated = CopyLegacySettingsToRenderProfiles(job, section_name);
				allLegacySettingsMigrated =
					allLegacySettingsMigrated && RemoveLegacyPdfImportSettings(section_name);

				// A default enhancement profile is made only when the job loaded none and its
				// enhancement profile section has no names key. If the names key exists, the
				// loaded list is left exactly as it is, even when empty.
				if (job.EnhancementProfiles.Count == 0 && !_config.SettingExists(
					    EnhanceProfileSettingsSection(job.Name),
					    ENHANCEMENTPROFILENAMES_SETTING))
				{
					var defaultEnhanceProfile = new EnhanceProfileConfiguration();
					// The new profile is added to the job before its settings are copied, so it
					// stays in the list even if the copy below fails.
					job.EnhancementProfiles.Add(defaultEnhanceProfile);

					// On a failed copy the flag is forced to false. That keeps the legacy
					// enhancement keys in the section and also stops the FTP, POP3, IMAP and
					// run-command conversions further down.
					if (CopySettingsToDefaultEnhancementProfile(job, defaultEnhanceProfile, section_name))
					{
						allLegacySettingsMigrated = allLegacySettingsMigrated &&
						                            RemoveLegacyJobEnhancementSettings(section_name);
					}
					else
						allLegacySettingsMigrated = false;
				}

				// Same rule for scan profiles: a profile is created and Default is made the
				// current scan profile name only when the job loaded none and no scan profile
				// names key is stored.
				if (job.ScanProfiles.Count == 0 && !_config.SettingExists(ScanProfileSection(job.Name),
					    SCAN_PROFILE_NAMES_SETTING))
				{
					var defaultScanProfile = new ScanProfileConfiguration();
					job.ScanProfiles.Add(defaultScanProfile);
					job.CurrentScanProfileName = "Default";

					// &= uses the non-short-circuit & on bools, so
					// CopySettingsToDefaultScanProfile runs even when an earlier step has already
					// failed. RemoveLegacyScanSettings still runs only when that copy returns
					// true, because of the inner &&.
					allLegacySettingsMigrated &= CopySettingsToDefaultScanProfile(job, defaultScanProfile, section_name)
					                             && RemoveLegacyScanSettings(section_name);
				}

				// The single legacy enhancement profile name is copied onto every scan profile in
				// the list, including a default one created just above, with Default as the
				// fallback text. When the key is missing no scan profile changes.
				if (_config.SettingExists(section_name, "ScanningEnhancementProfile"))
				{
					var profileName = _config.GetSetting(section_name, "ScanningEnhancementProfile",
						"Default");

					foreach (var sj in job.ScanProfiles)
					{
						sj.UseEnhancementProfile = profileName;
					}

					_config.RemoveSetting(section_name, "ScanningEnhancementProfile");
				}

				// From here on the connector conversions form a chain. Each runs only while every
				// earlier step has succeeded and overwrites the flag with its own result, so the
				// first failure stops all later conversions and leaves their legacy keys in the
				// section.
				_logger.LogDebug("Load Job - Finish converting enhancement profiles");


				if (allLegacySettingsMigrated)
				{
					// FTP import is converted when either the enable flag or the server key
					// numbered 0 exists, so a server left configured with import turned off is
					// still carried over.
					if (_config.SettingExists(section_name, "ImportFtpFiles") ||
					    _config.SettingExists(section_name, "FtpImportServer0"))
					{
						allLegacySettingsMigrated = UpgradeLegacyFtpImportSettings(job, section_name);
					}
				}

				// Set when either email conversion is attempted, even if it fails. It lets the
				// run-command block below remove the legacy email keys only after at least one
				// email conversion has run; a failure still blocks that removal through
				// allLegacySettingsMigrated.
				var emailConnectorUpgraded = false;

				if (allLegacySettingsMigrated)
				{
					// POP3 and IMAP are tested separately, so a section holding keys for both goes
					// through both conversions in turn, POP3 first, with IMAP skipped if POP3
					// failed.
					if (_config.SettingExists(section_name, "DownloadEmails") ||
					    _config.SettingExists(section_name, "POP3Server"))
					{
						allLegacySettingsMigrated = UpgradeLegacyPop3ImportSettings(job, section_name);
						emailConnectorUpgraded = true;
					}
				}

				if (allLegacySettingsMigrated)
				{
					if (_config.SettingExists(section_name, "ImportFromImap") ||
					    _config.SettingExists(section_name, "ImapServer"))
					{
						allLegacySettingsMigrated = UpgradeLegacyImapImportSettings(job, section_name);
						emailConnectorUpgraded = true;
					}
				}

				if (allLegacySettingsMigrated)
				{
					// Run-command import is converted only when its own key exists. The legacy
					// email keys are removed afterwards only when every step so far succeeded and
					// an email conversion actually ran.
					if (_config.SettingExists(section_name, "ImportFolderRunCommand"))
					{
						allLegacySettingsMigrated = UpgradeLegacyRunCommandImportSettings(job, section_name);
					}

					if (allLegacySettingsMigrated && emailConnectorUpgraded)
					{
						allLegacySettingsMigrated = RemoveLegacyEmailImportSettings(section_name);
					}
				}
			}


			// Converts a legacy records integration into the RECORDS_MANAGER_CONNECTOR_ID
			// connector, copying each flat key from the job section into connector settings under
			// the Connection or OutputDocument group.
			if (job.Meta.BuildVersion < 3178)
			{
				if (string.Equals(job.IntegrationType, "TRIM Context", StringComparison.CurrentCultureIgnoreCase))
				{
					_logger.LogDebug("Upgrading TRIM Context settings to connector settings");

					const string sdkBitnessAutoDetect = "Auto Detect";
					const string sdkBitness32 = "32-bit";
					const string sdkBitness64 = "64-bit";

					// The stored integer picks the SDK bitness label. 1 gives the 32-bit label and
					// 2 the 64-bit label; 0, a missing key or any other number falls to auto
					// detect.
					var sdkBitness = _config.GetSetting(section_name, "TrimSdkBitness", 0) switch
					{
						1 => sdkBitness32,
						2 => sdkBitness64,
						_ => sdkBitnessAutoDetect
					};

					// IntegrationType is reassigned before the SetConnectorKey calls so every key
					// is stored under the new connector id, and so the build 3182 and 3353 steps
					// below can match this job by that id.
					job.IntegrationType = RECORDS_MANAGER_CONNECTOR_ID;
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "DatabaseId",
						string.Empty, _config.GetSetting(section_name, "TRIMDatabase", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "SdkBitness",
						sdkBitnessAutoDetect, sdkBitness);
					// Boolean keys are stored as text through bool.ToString, which gives True or
					// False; the bool.FalseString and bool.TrueString values passed beside them
					// have the same spelling.
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "ForceNewRecord",
						bool.FalseString, _config.GetSetting(section_name, "ForceNewRecordInTRIM", false).ToString());
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "ShowReplaceRecordButton",
						bool.FalseString, _config.GetSetting(section_name, "ShowTRIMReplaceRecordButton", false).ToString());
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "DefaultContainer",
						string.Empty, _config.GetSetting(section_name, "TRIM50DefaultContainer", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "DefaultRecordType",
						string.Empty, _config.GetSetting(section_name, "TRIMDefaultRecordType", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "DefaultTitleToFileName",
						bool.TrueString, _config.GetSetting(section_name, "DefaultTitleToFileName", true).ToString());
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "MakeRecord",
						bool.FalseString, _config.GetSetting(section_name, "TRIMMakeRecord", false).ToString());
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "DefaultTitle",
						string.Empty, _config.GetSetting(section_name, "TRIM50DefaultTitle", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "UserFieldName",
						string.Empty, _config.GetSetting(section_name, "TRIMInField", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "UserFieldValue",
						string.Empty, _config.GetSetting(section_name, "TRIMUseValue", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "InheritSDFValues",
						string.Empty, _config.GetSetting(section_name, "TRIMInheritSDFValues", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "InheritUDFValues",
						string.Empty, _config.GetSetting(section_name, "TRIMInheritUDFValues", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "SaveOcrTextAsSeparateFile",
						bool.FalseString, _config.GetSetting(section_name, "TRIMUseOcrFile", false).ToString());
					// For the notes field name and the notes message, the same literal is both the
					// fallback for a missing job key and the value passed beside it, so a job
					// without these keys gets that literal in its connector settings.
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "OcrTextFieldName",
						"Notes", _config.GetSetting(section_name, "TRIMNotesAttribute", "Notes"));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "NotesFieldMessage",
						"''Document_Profiled_By_PriraTor", _config.GetSetting(section_name, "TRIMNotesFieldMessage", "''Document_Profiled_By_PriraTor"));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "OverwriteExistingOcrText",
						bool.FalseString, _config.GetSetting(section_name, "OverwriteOcrText", false).ToString());
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "RemoveCRLFCharacters",
						bool.FalseString, _config.GetSetting(section_name, "RemoveCRLF", false).ToString());

					// When the job also imported from the records system, an import file profile
					// is built on the same connector id, carrying the database id and bitness that
					// the output settings received.
					if (job.ImportFromEdrms)
					{
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "HP Records Manager";
						importProfile.Enabled = true;
						importProfile.ConnectorId = job.IntegrationType;
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"DatabaseId", string.Empty,
							_config.GetSetting(section_name, "TRIMDatabase", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "SdkBitness", sdkBitnessAutoDetect,
							sdkBitness);
						job.ImportFileConnectorProfiles.Add(importProfile);
					}
				}

				// These removals run for every job below build 3178, whether or not its
				// integration matched above. They include keys that were never copied into
				// connector settings, whose values are therefore dropped.
				_config.RemoveSetting(section_name, "TRIMDatabase");
				_config.RemoveSetting(section_name, "TrimSdkBitness");
				_config.RemoveSetting(section_name, "TRIMMakeRecord");
				_config.RemoveSetting(section_name, "TRIMNotesFieldMessage");
				_config.RemoveSetting(section_name, "TRIMUseValue");
				_config.RemoveSetting(section_name, "TRIMInField");
				_config.RemoveSetting(section_name, "TRIM50DefaultTitle");
				_config.RemoveSetting(section_name, "TRIM50DefaultContainer");
				_config.RemoveSetting(section_name, "TRIMRecordType");
				_config.RemoveSetting(section_name, "ShowTRIMReplaceRecordButton");
				_config.RemoveSetting(section_name, "TRIMDefaultRecordType");
				_config.RemoveSetting(section_name, "TRIMInheritSDFValues");
				_config.RemoveSetting(section_name, "TRIMInheritUDFValues");
				_config.RemoveSetting(section_name, "TRIMNotesAttribute");
				_config.RemoveSetting(section_name, "TRIMUseOcrFile");
				_config.RemoveSetting(section_name, "ForceNewRecordInTRIM");
				_config.RemoveSetting(section_name, "RecentTRIMRecordAction");
				_config.RemoveSetting(section_name, "TRIMPastRecordActions");
				_config.RemoveSetting(section_name, "DefaultTitleToFileName");
				_config.RemoveSetting(section_name, "OverwriteOcrText");
				_config.RemoveSetting(section_name, "RemoveCRLF");
			}

			// Reads the global connection flag from the job section, false if missing, before
			// deciding whether to force it.
			if (job.Meta.BuildVersion < 3182)
			{
				var useGlobalConnection = _config.GetSetting(section_name, "PluginUseGlobalConnection", false);

				// A job on the RECORDS_MANAGER_CONNECTOR_ID connector that has no database id and
				// is not already flagged gets the global connection flag saved as on. The build
				// 4040 step later reads that flag to decide whether the output points at the
				// Default connection profile.
				if (string.Equals(job.IntegrationType, RECORDS_MANAGER_CONNECTOR_ID,
					    StringComparison.CurrentCultureIgnoreCase) && !useGlobalConnection &&
				    string.IsNullOrEmpty(GetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "DatabaseId",
					    string.Empty)))
				{
					_logger.LogDebug("Forcing on Use Global Connection Settings for " + job.IntegrationType);
					_config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
				}
			}

			// A true GenerateBatchIdentifiers selects BatchName as the batch identifier source;
			// false or missing leaves BatchIdentifierSource as loaded. The key is removed in both
			// cases.
			if (job.Meta.BuildVersion < 3192)
			{
				if (_config.GetSetting(section_name, "GenerateBatchIdentifiers", false))
				{
					job.BatchIdentifierSource = BatchIdentifierSources.BatchName;
				}

				_config.RemoveSetting(section_name, "GenerateBatchIdentifiers");
			}

			if (job.Meta.BuildVersion < 3205)
			{
				// Moves one plugin's properties into connector settings under the same id, since
				// IntegrationType is not changed in this block. Every GetPluginKey read must come
				// before job.PluginSettings.Clear at the end, which wipes the values they read.
				if (string.Equals(job.IntegrationType, "Laserfiche", StringComparison.CurrentCultureIgnoreCase))
				{
					_logger.LogDebug("Remapping settings for '" + job.IntegrationType +
					                 "' plugin to 'Laserfiche' connector");

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Server",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Repository",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Repository", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "UserName",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "UserName", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "SdkVersion",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "SdkVersion", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "AuthMethod",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "AuthMethod", string.Empty));
					// The plugin stored UseSsl as checkbox text. A match with CHECKBOX_TRUE,
					// ignoring case, is written as true; anything else, including a missing key
					// that reads as CHECKBOX_FALSE, is written as false.
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "UseSsl",
						"false",
						string.Equals(
							GetPluginKey(job.PluginSettings.Properties, "UseSsl",
								CHECKBOX_FALSE),
							CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"DefaultFolder", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "DefaultFolder", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"DefaultVolume", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "DefaultVolume", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"DefaultTemplate", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "DefaultTemplate", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"GenerateSearchableText", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "GenerateSearchableText", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"IsElectronicFile", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "IsElectronicFile", string.Empty));

					// When the job also imported from this system, an import file profile is built
					// from the same plugin values, so the import side keeps the connection the
					// output side had.
					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = job.IntegrationType;
						importProfile.Enabled = true;
						// The connection location is 1 when the job used the global connection
						// flag and 0 otherwise. Its key is numbered with the profile count read
						// before Add: with two profiles already present it is
						// ImportFileConnectors.2, the slot the new profile fills when Add appends
						// it.
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection", "Server",
							string.Empty, GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Repository", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Repository", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"UserName", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "UserName", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"SdkVersion", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "SdkVersion", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"AuthMethod", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "AuthMethod", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"UseSsl", "false",
							string.Equals(
								GetPluginKey(job.PluginSettings.Properties, "UseSsl",
									CHECKBOX_FALSE),
								CHECKBOX_TRUE,
								StringComparison.CurrentCultureIgnoreCase)
								? "true"
								: "false");
						// The import folder key is read from the plugin under its spaced name and
						// written under that same name in the ImportDocument group.
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"ImportDocument", "Default Folder", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Default Folder",
								string.Empty));
						job.ImportFileConnectorProfiles.Add(importProfile);
						// Clearing ImportFromEdrms means any later step that checks it will not
						// build a second import profile for this job.
						job.ImportFromEdrms = false;
					}

					// After this the connector settings are the only place these values are kept.
					job.PluginSettings.Clear();
				}


				// Two versioned plugin names map to two connector ids; the first name picks the
				// first id and the other name picks the second.
				if (string.Equals(job.IntegrationType, "SharePoint 2013", StringComparison.CurrentCultureIgnoreCase) ||
				    string.Equals(job.IntegrationType, "SharePoint 2016", StringComparison.CurrentCultureIgnoreCase))
				{
					var updatedConnectorId = (string.Equals(job.IntegrationType, "SharePoint 2013",
						StringComparison.CurrentCultureIgnoreCase))
						? "Microsoft.SharePoint.2013"
						: "Microsoft.SharePoint.2016";

					_logger.LogDebug(
						$"Remapping settings for '{job.IntegrationType}' plugin to '{updatedConnectorId}' connector");
					// IntegrationType is replaced before the SetConnectorKey calls, so the values
					// land under the new id and the build 3312 step below finds this job by it.
					job.IntegrationType = updatedConnectorId;

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Site",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Site", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
						string.Empty, GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Domain",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Domain", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection",
						"AuthenticationMethod", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "AuthenticationMethod", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "Folder",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Folder", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"TitleSource", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "TitleSource", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"Show Profile Form", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "Show Profile Form", string.Empty));

					// The import profile copies the same five connection keys and adds the
					// plugin's ImportFolder under the ImportDocument group. Its numbered location
					// key uses the profile count taken before Add, as in the step above.
					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = job.IntegrationType;
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Site", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Site", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
							GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "Domain", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Domain", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "AuthenticationMethod", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "AuthenticationMethod",
								string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"ImportDocument", "ImportFolder", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "ImportFolder",
								string.Empty));
						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					job.PluginSettings.Clear();
				}
			}

			if (job.Meta.BuildVersion < 3212)
			{
				// Renames this plugin to its connector id and copies four connection keys. No
				// output action id is set here; the build 3287 step sets it for this id, and also
				// fixes the action id on the import profile created below.
				if (string.Equals(job.IntegrationType, WORKSITE_PLUGIN_NAME,
					    StringComparison.CurrentCultureIgnoreCase))
				{
					_logger.LogDebug("Remapping settings for '" + job.IntegrationType +
					                 "' plugin to 'iManage.Work' connector");
					job.IntegrationType = "iManage.Work";

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Server",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
						string.Empty, GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_DATABASE,
						string.Empty, GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty));

					// The import profile carries the same four connection keys and no
					// ImportDocument settings.
					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = job.IntegrationType;
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Server", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
							GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty,
							GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty));
						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					job.PluginSettings.Clear();
				}
			}

			// Halves the markup font size held in the second ;-separated field. The number is
			// parsed with the config culture: a stored 14 becomes 7, while an unparsable size
			// becomes 6. A string with only one field, an empty string or null gives Length 1
			// after Split and is left unchanged.
			if (job.Meta.BuildVersion < 3253)
			{
				var fontSettingsArr = (job.MarkupFontSettings ?? string.Empty).Split(';');

				if (fontSettingsArr.Length > 1)
				{
					var defaultFloat = decimal.TryParse(fontSettingsArr[1], NumberStyles.Number,
						_config.CultureInfo, out var parsedFloat)
						? parsedFloat * 0.50M
						: 6M;

					// Format 0 rounds the halved value to a whole number before it is joined back
					// with the other fields.
					fontSettingsArr[1] = defaultFloat.ToString("0");
					job.MarkupFontSettings = string.Join(";", fontSettingsArr);
				}
			}

			// Every job below build 3278 has PDF text extraction set to No, whatever value was
			// loaded.
			if (job.Meta.BuildVersion < 3278)
			{
				job.ExtractPdfText = ExtractPdfTextModes.No;
			}

			if (job.Meta.BuildVersion < 3280)
			{
				// Keeps this plugin's id as the connector id, sets the output action id
				// explicitly, and copies five connection keys including the proxy address.
				if (string.Equals(job.IntegrationType, "DocuShare",
					    StringComparison.CurrentCultureIgnoreCase))
				{
					var updatedConnectorId = "DocuShare";

					_logger.LogDebug("Remapping settings for 'DocuShare' plugin to '" + updatedConnectorId + "' connector");

					job.ConnectorOutputActionId = "OutputDocument";

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Server",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Domain",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Domain", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
						string.Empty, GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "ProxyAddress",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "ProxyAddress", string.Empty));

					// The import profile repeats the five connection keys and has no
					// ImportDocument settings of its own.
					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = job.IntegrationType;
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Server", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "Domain", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Domain", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
							GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "ProxyAddress", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "ProxyAddress",
								string.Empty));
						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "ObjectType",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "ObjectType", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"DefaultCollection", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "DefaultCollection", string.Empty));
					// Checkbox values become true when they equal CHECKBOX_TRUE ignoring case and
					// an empty string otherwise, unlike the UseSsl mapping in the build 3205 step,
					// which writes false.
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"AutoSaveDocument", string.Empty,
						string.Equals(
							GetPluginKey(job.PluginSettings.Properties, "AutoSaveDocument",
								string.Empty), CHECKBOX_TRUE,
							StringComparison.CurrentCultureIgnoreCase)
							? "true"
							: string.Empty);
					// The three custom field slots are copied one to one, each with its name,
					// type, default values, maximum length and mandatory flag; only the mandatory
					// flag goes through the checkbox conversion.
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldName1", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldName1", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldType1", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldType1", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldDefaultValues1", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldDefaultValues1",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldMaxLength1", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldMaxLength1",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldMandatory1", string.Empty,
						string.Equals(
							GetPluginKey(job.PluginSettings.Properties,
								"CustomFieldMandatory1", string.Empty),
							CHECKBOX_TRUE,
							StringComparison.CurrentCultureIgnoreCase)
							? "true"
							: string.Empty);
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldName2", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldName2", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldType2", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldType2", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldDefaultValues2", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldDefaultValues2",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldMaxLength2", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldMaxLength2",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldMandatory2", string.Empty,
						string.Equals(
							GetPluginKey(job.PluginSettings.Properties,
								"CustomFieldMandatory2", string.Empty),
							CHECKBOX_TRUE,
							StringComparison.CurrentCultureIgnoreCase)
							? "true"
							: string.Empty);
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldName3", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldName3", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldType3", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldType3", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldDefaultValues3", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldDefaultValues3",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldMaxLength3", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "CustomFieldMaxLength3",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"CustomFieldMandatory3", string.Empty,
						string.Equals(
							GetPluginKey(job.PluginSettings.Properties,
								"CustomFieldMandatory3", string.Empty),
							CHECKBOX_TRUE,
							StringComparison.CurrentCultureIgnoreCase)
							? "true"
							: string.Empty);

					job.PluginSettings.Clear();
				}
			}

			if (job.Meta.BuildVersion < 3282)
			{
				// Keeps the SFTP plugin's id and copies its connection keys, including the port,
				// key file and passphrase.
				if (string.Equals(job.IntegrationType, "SFTP",
					    StringComparison.CurrentCultureIgnoreCase))
				{
					var updatedConnectorId = "SFTP";

					_logger.LogDebug("Remapping settings for 'SFTP' plugin to '" +
					                 updatedConnectorId + "' connector");

					job.ConnectorOutputActionId = "OutputDocument";

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Server",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT,
						string.Empty, GetPluginKey(job.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_PORT, string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
						string.Empty, GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "KeyFile",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "KeyFile", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Passphrase",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Passphrase", string.Empty));

					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = job.IntegrationType;
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Server", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, string.Empty,
							GetPluginKey(job.PluginSettings.Properties, OBJECTIVE_CONNECTION_PARAM_ID_PORT, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
							GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "KeyFile", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "KeyFile", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "Passphrase", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Passphrase", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"ImportDocument", "ImportFolder", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "ImportFolder",
								string.Empty));
						// SelectFile follows the same checkbox rule as above, giving true or an
						// empty string.
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"ImportDocument", "SelectFile", string.Empty,
							string.Equals(
								GetPluginKey(job.PluginSettings.Properties, "SelectFile",
									string.Empty),
								CHECKBOX_TRUE,
								StringComparison.CurrentCultureIgnoreCase)
								? "true"
								: string.Empty);
						// DeleteOnImport is written as true for every import profile converted
						// here, whatever the plugin held.
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"ImportDocument", "DeleteOnImport", string.Empty,
							"true");
						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					// The output folder is read from the plugin's Folder key and written under a
					// new name, OutputFolder.
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "OutputFolder",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Folder", string.Empty));

					job.PluginSettings.Clear();
				}
			}

			if (job.Meta.BuildVersion < 3285)
			{
				// Splits one plugin into two connector ids according to its Connector property.
				if (string.Equals(job.IntegrationType, "VelviNix ECM",
					    StringComparison.CurrentCultureIgnoreCase))
				{
					// A missing Connector key defaults to the compared value, so such jobs take
					// the first branch; any other value takes the second.
					if (string.Equals(GetPluginKey(job.PluginSettings.Properties, "Connector", "ECM Connect"),
						    "ECM Connect", StringComparison.CurrentCultureIgnoreCase))
					{
						var updatedConnectorId = "VelviNix.Ecm.Das";

						_logger.LogDebug("Remapping settings for 'VelviNix ECM' plugin to '" +
						                 updatedConnectorId + "' connector");

						job.IntegrationType = updatedConnectorId;
						job.ConnectorOutputActionId = "OutputDocument";

						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Server",
							string.Empty, GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
							string.Empty, GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
							string.Empty, GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "DocumentSchemaFile",
							string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
					}
					else
					{
						var updatedConnectorId = "VelviNix.Ecm.Cmis";

						_logger.LogDebug("Remapping settings for 'VelviNix ECM' plugin to '" +
						                 updatedConnectorId + "' connector");

						job.IntegrationType = updatedConnectorId;
						job.ConnectorOutputActionId = "OutputDocument";

						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Server",
							string.Empty, GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
						// The second connector's Repository is read from the plugin's RepositoryId
						// key, and this branch also copies AuthenticationMethod, which the first
						// branch does not.
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Repository",
							string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "RepositoryId", string.Empty));
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "AuthenticationMethod",
							string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "AuthenticationMethod", string.Empty));
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
							string.Empty, GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
							string.Empty, GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "DocumentSchemaFile",
							string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
					}

					// Runs after either branch has set IntegrationType, and tests that id again so
					// the import profile gets the same connection key set as the output.
					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile = ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = job.IntegrationType;
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);

						if (string.Equals(job.IntegrationType, "VelviNix.Ecm.Das",
							    StringComparison.CurrentCultureIgnoreCase))
						{
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								"Server", string.Empty,
								GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
								GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								"Password", string.Empty,
								GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								"DocumentSchemaFile", string.Empty,
								GetPluginKey(job.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
						}
						else
						{
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								"Server", string.Empty,
								GetPluginKey(job.PluginSettings.Properties, "Server", string.Empty));
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								"Repository", string.Empty,
								GetPluginKey(job.PluginSettings.Properties, "RepositoryId", string.Empty));
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								"AuthenticationMethod", string.Empty,
								GetPluginKey(job.PluginSettings.Properties, "AuthenticationMethod", string.Empty));
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
								GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								"Password", string.Empty,
								GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
							SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
								"DocumentSchemaFile", string.Empty,
								GetPluginKey(job.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
						}

						// The last document search names and values come from SystemProperties,
						// not Properties, and are written under new FieldNames and FieldValues
						// keys.
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "ImportDocument",
							"LastDocumentSearchFieldNames", string.Empty,
							GetPluginKey(job.PluginSettings.SystemProperties, "LastDocumentSearchNames",
								string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "ImportDocument",
							"LastDocumentSearchFieldValues", string.Empty,
							GetPluginKey(job.PluginSettings.SystemProperties, "LastDocumentSearchValues",
								string.Empty));

						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					// These output keys are written for both connector ids. The plugin's Document
					// search keys map to Document keys, and its Output search keys map to Index
					// keys.
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "SearchProfile", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "SearchProfile", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "UploadChunkSize",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "UploadChunkSize", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "ReturnId",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "ReturnId", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"LastDocumentSearchFieldNames", string.Empty,
						GetPluginKey(job.PluginSettings.SystemProperties, "LastDocumentSearchNames",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"LastDocumentSearchFieldValues", string.Empty,
						GetPluginKey(job.PluginSettings.SystemProperties, "LastDocumentSearchValues",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"LastIndexSearchFieldNames", string.Empty,
						GetPluginKey(job.PluginSettings.SystemProperties, "LastOutputSearchNames",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"LastIndexSearchFieldValues", string.Empty,
						GetPluginKey(job.PluginSettings.SystemProperties, "LastOutputSearchValues",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"LastIndexSearchViewName", string.Empty,
						GetPluginKey(job.PluginSettings.SystemProperties, "LastOutputSearchView",
							string.Empty));

					job.PluginSettings.Clear();
				}


				// WebDAV keeps its id; the plugin's ServerURL key becomes the connector's Server
				// key for both the output settings and the import profile.
				if (string.Equals(job.IntegrationType, "WebDAV",
					    StringComparison.CurrentCultureIgnoreCase))
				{
					var updatedConnectorId = "WebDAV";

					_logger.LogDebug("Remapping settings for 'WebDAV' plugin to '" + updatedConnectorId + "' connector");

					job.ConnectorOutputActionId = "OutputDocument";

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Server",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "ServerURL", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
						string.Empty, GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));

					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = job.IntegrationType;
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Server", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "ServerURL", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
							GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));

						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "DefaultPath", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "DefaultPath", string.Empty));

					job.PluginSettings.Clear();
				}
			}

			if (job.Meta.BuildVersion < 3287)
			{
				// Fixes action ids for the connector id assigned in the build 3212 step:
				// OutputDocument for the job's output, and ImportDocument for each import file
				// profile on that id, compared ignoring case.
				if (string.Equals(job.IntegrationType, "iManage.Work",
					    StringComparison.CurrentCultureIgnoreCase))
				{
					job.ConnectorOutputActionId = "OutputDocument";

					_logger.LogDebug(
						$"Changed output action id to '{job.ConnectorOutputActionId}' for '{job.IntegrationType}' connector");
				}

				if (job.ImportFileConnectorProfiles != null)
				{
					foreach (var profile in job.ImportFileConnectorProfiles)
					{
						if (string.Equals(profile.ConnectorId, "iManage.Work",
							    StringComparison.CurrentCultureIgnoreCase))
						{
							profile.ConnectorActionId = "ImportDocument";

							_logger.LogDebug(
								$"Changed import profile action id to '{profile.ConnectorActionId}' for '{profile.ConnectorId}' connector");
						}
					}
				}
			}

			if (job.Meta.BuildVersion < 3300)
			{
				// With IncludeSubDirectories true, multi-level gives a depth of -1 and
				// single-level a depth of 1. With it false or missing, MaximumFolderImportDepth
				// keeps its loaded value. Both keys are removed either way.
				if (_config.GetSetting(section_name, "IncludeSubDirectories", false))
				{
					job.MaximumFolderImportDepth =
						_config.GetSetting(section_name, "IncludeMultiLevelSubDirectories", false) ? -1 : 1;
				}

				_config.RemoveSetting(section_name, "IncludeMultiLevelSubDirectories");
				_config.RemoveSetting(section_name, "IncludeSubDirectories");

				// Two plugin names map to two legacy connector ids. The block writes under
				// updatedConnectorId, which equals IntegrationType once it is assigned.
				if (string.Equals(job.IntegrationType, EDOCS_PLUGIN_NAME,
					    StringComparison.CurrentCultureIgnoreCase) ||
				    string.Equals(job.IntegrationType, "eDocs6", StringComparison.CurrentCultureIgnoreCase))
				{
					var updatedConnectorId = (string.Equals(job.IntegrationType, EDOCS_PLUGIN_NAME,
						StringComparison.CurrentCultureIgnoreCase))? "AlraVia.eDocs.Legacy.5X": "AlraVia.eDocs.Legacy.6X";

					_logger.LogDebug(
						$"Remapping settings for '{job.IntegrationType}' plugin to '{updatedConnectorId}' connector");
					job.IntegrationType = updatedConnectorId;
					job.ConnectorOutputActionId = "OutputDocument";

					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "Library",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "UserId",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "Password",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));

					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = updatedConnectorId;
						// Unlike the profiles built in earlier steps, this one is given
						// ImportDocument as its action id when it is created.
						importProfile.ConnectorActionId = "ImportDocument";
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "Library", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY,
								string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "UserId", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME,
								string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD,
								string.Empty));

						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					// Output keys are read through the EDOCS_OUTPUT_PARAM_ID constants and written
					// under plain names, including four pairs of user-defined field names and
					// values.
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument",
						"ApplicationId", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_APPLICATION_ID,
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "ProfileForm",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_PROFILE_FORM, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "HideProfile",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_HIDE_PROFILE, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "PromptForLocation",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_PROMPT_FOR_LOCATION, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "Docname",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_DOCNAME, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "AuthorId",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_AUTHOR_ID, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "TypeId", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, EDOCS_OUTPUT_PARAM_ID_TYPE_ID,
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "TypistId",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_TYPIST_ID, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "Storage",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_STORAGE, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "UdfName1",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_UDF_NAME_1, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "UdfValue1",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_1, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "UdfName2",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_UDF_NAME_2, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "UdfValue2",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_2, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "UdfName3",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_UDF_NAME_3, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "UdfValue3",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_3, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "UdfName4",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_UDF_NAME_4, string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "UdfValue4",
						string.Empty, GetPluginKey(job.PluginSettings.Properties,
							EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_4, string.Empty));
					job.PluginSettings.Clear();
				}
			}

			if (job.Meta.BuildVersion < 3304)
			{
				// UseAutoProfiling is taken from its stored key, false when missing; the key is
				// left in the section.
				job.UseAutoProfiling = _config.GetSetting(section_name, "UseAutoProfiling", false);
			}

			if (job.Meta.BuildVersion < 3307)
			{
				// The placeholder (none) means no counter. The comparison is ordinal and
				// case-sensitive, so only that exact spelling is cleared to an empty string.
				if (string.Equals(job.ServerBatchIdCounterName, "(none)", StringComparison.Ordinal))
				{
					job.ServerBatchIdCounterName = string.Empty;
				}

				if (string.Equals(job.ServerDocIdCounterName, "(none)", StringComparison.Ordinal))
				{
					job.ServerDocIdCounterName = string.Empty;
				}
			}

			if (job.Meta.BuildVersion < 3312)
			{
				// For the two versioned connector ids, a claims-based method paired with a site on
				// the hosted domain is switched to the online credentials method. Both tests
				// ignore case.
				if (string.Equals(job.IntegrationType, "Microsoft.SharePoint.2013",
					    StringComparison.OrdinalIgnoreCase) ||
				    string.Equals(job.IntegrationType, "Microsoft.SharePoint.2016", StringComparison.OrdinalIgnoreCase))
				{
					if (string.Equals(
						    GetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "AuthenticationMethod",
							    string.Empty),
						    "Claims-based",
						    StringComparison.OrdinalIgnoreCase) && GetConnectorKey(job.ConnectorSettings, job.IntegrationType,
						    "Connection",
						    "Site",
						    string.Empty).Contains(
						    "sharepoint.com",
						    StringComparison.OrdinalIgnoreCase))
					{
						_logger.LogDebug("Changing SharePoint authentication method to 'SharePoint Online Credentials'");
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "AuthenticationMethod", string.Empty,
							"SharePoint Online Credentials");
					}
				}

				// The same switch is applied to each import file profile on either id; import
				// folder profiles are not looked at.
				foreach (var profile in job.ImportFileConnectorProfiles)
				{
					if (string.Equals(profile.ConnectorId, "Microsoft.SharePoint.2013",
						    StringComparison.OrdinalIgnoreCase) ||
					    string.Equals(profile.ConnectorId, "Microsoft.SharePoint.2016",
						    StringComparison.OrdinalIgnoreCase))
					{
						if (string.Equals(GetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, "Connection",
							    "AuthenticationMethod",
							    string.Empty), "Claims-based", StringComparison.OrdinalIgnoreCase) &&
						    GetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, "Connection", "Site",
							    string.Empty).Contains("sharepoint.com", StringComparison.OrdinalIgnoreCase))
						{
							_logger.LogDebug(
								"Changing SharePoint authentication method to 'SharePoint Online Credentials'");
							SetConnectorKey(profile.ConnectorSettings, profile.ConnectorId, "Connection",
								"AuthenticationMethod", string.Empty, "SharePoint Online Credentials");
						}
					}
				}
			}

			if (job.Meta.BuildVersion < 3318)
			{
				// Two plugin names map to two connector ids. The plugin's lowercase host key
				// becomes Host, and user name and password are read with the
				// EDOCS_CONNECTION_PARAM_ID constants but written under
				// WORKSITE_CONNECTION_PARAM_ID_USERNAME and Password.
				if (string.Equals(job.IntegrationType, "DorsaRix", StringComparison.CurrentCultureIgnoreCase) ||
				    string.Equals(job.IntegrationType, "InfoRouter", StringComparison.CurrentCultureIgnoreCase))
				{
					var updatedConnectorId = (string.Equals(job.IntegrationType, "DorsaRix",
						StringComparison.CurrentCultureIgnoreCase)) ? "MelriDex" : "infoRouter";

					_logger.LogDebug(
						$"Remapping settings for '{job.IntegrationType}' plugin to '{updatedConnectorId}' connector");
					job.IntegrationType = updatedConnectorId;
					job.ConnectorOutputActionId = "OutputDocument";

					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "Host",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "host", string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "AuthenticationType",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "AuthenticationType", string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME,
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "Password",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD,
							string.Empty));

					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = updatedConnectorId;
						importProfile.ConnectorActionId = "ImportDocument";
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "Host", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "host", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "AuthenticationType", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "AuthenticationType",
								string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));

						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					// The plugin's spaced default path key becomes the connector's DefaultFolder;
					// the import profile above does not receive it.
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument", "DefaultFolder",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "default path", string.Empty));

					job.PluginSettings.Clear();
				}
			}

			if (job.Meta.BuildVersion < 3321)
			{
				// Renames the LIVELINK_PLUGIN_NAME plugin to its connector id and copies its
				// connection keys, with the plugin's Host becoming ServerAddress.
				if (string.Equals(job.IntegrationType, LIVELINK_PLUGIN_NAME,
					    StringComparison.CurrentCultureIgnoreCase))
				{
					var updatedConnectorId = "AlraVia.ContentServer";

					_logger.LogDebug(
						$"Remapping settings for '{job.IntegrationType}' plugin to '{updatedConnectorId}' connector");
					job.IntegrationType = updatedConnectorId;
					job.ConnectorOutputActionId = "OutputDocument";

					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "ServerAddress",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "Host", string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME,
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "Password",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "Password",
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "ImpersonateUser",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "ImpersonateUser", string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "AuthenticationMode",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "AuthenticationMode", string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "OTDSServiceUrl",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "OTDSServiceUrl", string.Empty));
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection", "ServerVersion",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "ServerVersion", string.Empty));
					// Only the exact text Disabled, compared case-sensitively with ==, becomes
					// false; any other value, a lowercase disabled included, becomes an empty
					// string.
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection",
						"UseRecordsManagement", string.Empty,
						(GetPluginKey(job.PluginSettings.Properties, "RecordsManagement",
							 string.Empty) == "Disabled")
							? "false"
							: string.Empty);
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "Connection",
						"UseSecurityClearance", string.Empty,
						(GetPluginKey(job.PluginSettings.Properties, "SecurityClearance",
							 string.Empty) == "Disabled")
							? "false"
							: string.Empty);
					SetConnectorKey(job.ConnectorSettings, updatedConnectorId, "OutputDocument",
						"DefaultFolder", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "Default Folder",
							string.Empty));

					// The import profile repeats every connection key, including the two Disabled
					// mappings, but not the output DefaultFolder.
					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = updatedConnectorId;
						importProfile.ConnectorActionId = "ImportDocument";
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "ServerAddress", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Host", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								"Password", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "ImpersonateUser", string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								"ImpersonateUser", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "AuthenticationMode", string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								"AuthenticationMode", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "OTDSServiceUrl", string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								"OTDSServiceUrl", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "ServerVersion", string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								"ServerVersion", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "UseRecordsManagement", string.Empty,
							(GetPluginKey(job.PluginSettings.Properties,
								 "RecordsManagement", string.Empty) == "Disabled")
								? "false"
								: string.Empty);
						SetConnectorKey(importProfile.ConnectorSettings, updatedConnectorId,
							"Connection", "UseSecurityClearance", string.Empty,
							(GetPluginKey(job.PluginSettings.Properties,
								 "SecurityClearance", string.Empty) == "Disabled")
								? "false"
								: string.Empty);
						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					job.PluginSettings.Clear();
				}
			}

			if (job.Meta.BuildVersion < 3332)
			{
				// Keeps this plugin's id as the connector id and copies only user name and
				// password, to the output and to a new import profile.
				if (string.Equals(job.IntegrationType, "Therefore", StringComparison.CurrentCultureIgnoreCase))
				{
					_logger.LogDebug("Remapping settings for 'Therefore' plugin to 'Therefore' connector");
					job.ConnectorOutputActionId = "OutputDocument";

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME,
							string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "Password",
							string.Empty));
					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = job.IntegrationType;
						importProfile.ConnectorActionId = "ImportDocument";
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties,
								"Password", string.Empty));

						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					job.PluginSettings.Clear();
				}
			}

			if (job.Meta.BuildVersion < 3335)
			{
				// For each import folder profile on the Imap id, a FilterEmailsByAttachments value
				// of true, ignoring case, becomes the Has Attachments search filter. The old key
				// is removed whatever its value, so false or empty simply disappears.
				foreach (var profile in job.ImportFolderConnectorProfiles)
				{
					if (string.Equals(profile.ConnectorId, "Imap", StringComparison.OrdinalIgnoreCase))
					{
						if (string.Equals(GetConnectorKey(profile.ConnectorSettings, profile.ConnectorId,
							    "ImportDocuments", "FilterEmailsByAttachments", string.Empty), "true",
							    StringComparison.InvariantCultureIgnoreCase))
						{
							_logger.LogDebug("Setting Imap search result filter = 'Has Attachments'");
							SetConnectorKey(profile.ConnectorSettings, profile.ConnectorId,
								"ImportDocuments", "SearchResultFilter", string.Empty,
								"Has Attachments");
						}

						RemoveConnectorKey(profile.ConnectorSettings, profile.ConnectorId,
							"ImportDocuments", "FilterEmailsByAttachments");
					}
				}
			}

			if (job.Meta.BuildVersion < 3341)
			{
				// Each import file profile on either of the two ids gets ReturnId set to Document,
				// overwriting any stored value.
				foreach (var profile in job.ImportFileConnectorProfiles)
				{
					if (string.Equals(profile.ConnectorId, "VelviNix.Ecm.Cmis",
						    StringComparison.OrdinalIgnoreCase) ||
					    string.Equals(profile.ConnectorId, "VelviNix.Ecm.Das", StringComparison.OrdinalIgnoreCase))
					{
						_logger.LogDebug("Setting import document setting 'ReturnId' = 'Document'");
						SetConnectorKey(profile.ConnectorSettings, profile.ConnectorId,
							"ImportDocument", "ReturnId", string.Empty,
							"Document");
					}
				}
			}

			if (job.Meta.BuildVersion < 3349)
			{
				// Removes the PAGINATE connection key from the output settings and from each
				// import file profile on this connector id.
				if (string.Equals(job.IntegrationType, "Microsoft.Office365.Outlook",
					    StringComparison.CurrentCultureIgnoreCase))
				{
					_logger.LogDebug(
						$"Removing unneeded settings for 'Microsoft.Office365.Outlook' connector");
					RemoveConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "PAGINATE");
				}

				foreach (var profile in job.ImportFileConnectorProfiles)
				{
					if (string.Equals(profile.ConnectorId, "Microsoft.Office365.Outlook",
						    StringComparison.OrdinalIgnoreCase))
					{
						_logger.LogDebug(
							$"Removing unneeded settings for 'Microsoft.Office365.Outlook' connector");
						RemoveConnectorKey(profile.ConnectorSettings, profile.ConnectorId,
							"Connection", "PAGINATE");
					}
				}
			}

			if (job.Meta.BuildVersion < 3353)
			{
				// Gives the RECORDS_MANAGER_CONNECTOR_ID connector ImportDocument on its import
				// file profiles and OutputDocument on the job output, which covers jobs converted
				// in the build 3178 step.
				foreach (var profile in job.ImportFileConnectorProfiles)
				{
					if (string.Equals(profile.ConnectorId, RECORDS_MANAGER_CONNECTOR_ID,
						    StringComparison.CurrentCultureIgnoreCase))
					{
						profile.ConnectorActionId = "ImportDocument";

						_logger.LogDebug(
							$"Changed import file action id to '{profile.ConnectorActionId}' for '{profile.ConnectorId}' connector");
					}
				}

				if (string.Equals(job.IntegrationType, RECORDS_MANAGER_CONNECTOR_ID,
					    StringComparison.CurrentCultureIgnoreCase))
				{
					job.ConnectorOutputActionId = "OutputDocument";

					_logger.LogDebug(
						$"Changed output action id to '{job.ConnectorOutputActionId}' for '{job.IntegrationType}' connector");
				}
			}

			if (job.Meta.BuildVersion < 3363)
			{
				// Strips a trailing Api/RaaS/v1 path from the stored service address, and writes
				// the key back only when the pattern matched.
				if (string.Equals(job.IntegrationType, "VelviNix.Financials.CiA",
					    StringComparison.OrdinalIgnoreCase))
				{
					var srvUrl = GetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "ServiceUrl", string.Empty);
					// The pattern allows one optional slash and trailing whitespace and is
					// case-sensitive. A value ending in /Api/RaaS/v1/ keeps everything up to and
					// including the slash before Api, while one ending in api/raas/v1 is left as
					// it is.
					var regex = new Regex(@"Api/RaaS/v1/?\s*$");
					if (regex.IsMatch(srvUrl))
					{
						var srvUrlFixed = regex.Replace(srvUrl, string.Empty);
						_logger.LogDebug(
							$"Changing VelviNix Financials CiA Service Url from '{srvUrl}' to '{srvUrlFixed}'");
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection",
							"ServiceUrl", string.Empty, srvUrlFixed);
					}
				}
			}

			if (job.Meta.BuildVersion < 4000)
			{
				// A true LastCombineInsertSeparators selects InsertSeparatorsAndCombine; the key
				// is removed either way.
				if (_config.GetSetting(section_name, "LastCombineInsertSeparators", false))
				{
					job.LastCombineFileAction = CombineFileActions.InsertSeparatorsAndCombine;
				}

				_config.RemoveSetting(section_name, "LastCombineInsertSeparators");

				// A fixed page count of -2 is replaced by 0, with fixed page counting turned off.
				if (job.FixedPageCount == -2)
				{
					job.FixedPageCount = 0;
					job.UseFixedPageCount = false;
				}
			}

			if (job.Meta.BuildVersion < 4003)
			{
				// Upgrade 'SharePoint' plugin to connector 'Microsoft.SharePoint.2016'
				if (string.Equals(job.IntegrationType, "SharePoint",
					    StringComparison.CurrentCultureIgnoreCase))
				{
					_logger.LogDebug("Remapping settings for '" + job.IntegrationType + "' plugin to 'Microsoft.SharePoint.2016' connector");
					job.IntegrationType = "Microsoft.SharePoint.2016";

					// Site and method are held in locals so the output settings and the import
					// profile both get the same, possibly switched, method.
					var site = GetPluginKey(job.PluginSettings.Properties, "Site", string.Empty);

					var authenticationMethod = GetPluginKey(job.PluginSettings.Properties,
						"AuthenticationMethod", string.Empty);

					//  Switch to SharePoint Online Credentials if previously set up for claims and the site is SharePoint Online
					if (authenticationMethod.Equals("Claims-based", StringComparison.OrdinalIgnoreCase) &&
					    site.Contains(".sharepoint.com", StringComparison.OrdinalIgnoreCase))
					{
						_logger.LogDebug("Changing SharePoint authentication method to 'SharePoint Online Credentials'");
						authenticationMethod = "SharePoint Online Credentials";
					}

					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Site",
						string.Empty, site);
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME,
						string.Empty, GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Password",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "Domain",
						string.Empty, GetPluginKey(job.PluginSettings.Properties, "Domain", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection",
						"AuthenticationMethod", string.Empty,
						authenticationMethod);
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument", "Folder",
						string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "Folder", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"TitleSource", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "TitleSource", string.Empty));
					SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "OutputDocument",
						"Show Profile Form", string.Empty,
						GetPluginKey(job.PluginSettings.Properties, "Show Profile Form", string.Empty));

					// Convert any import connectors too
					if (job.ImportFromEdrms)
					{
						_logger.LogDebug("Adding import file connector profile");
						var importProfile =
							ImportConnectorProfile.CreateNew();
						importProfile.Name = "Import from EDRMS";
						importProfile.ConnectorId = job.IntegrationType;
						importProfile.Enabled = true;
						var ifLocation = _config.GetSetting(section_name, "PluginUseGlobalConnection", false) ? 1 : 0;
						_config.SaveChangedSetting(section_name,
							$"ImportFileConnectors.{job.ImportFileConnectorProfiles.Count}.ConnectionSettingsLocation", 0, ifLocation);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType, "Connection",
							"Site", string.Empty, site);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty,
							GetPluginKey(job.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "Password", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "Domain", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "Domain", string.Empty));
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"Connection", "AuthenticationMethod", string.Empty,
							authenticationMethod);
						SetConnectorKey(importProfile.ConnectorSettings, job.IntegrationType,
							"ImportDocument", "ImportFolder", string.Empty,
							GetPluginKey(job.PluginSettings.Properties, "ImportFolder", string.Empty));
						job.ImportFileConnectorProfiles.Add(importProfile);
						job.ImportFromEdrms = false;
					}

					job.PluginSettings.Clear();
				}
			}

			//  Upgrade encryption storage of client Secret.
			if (job.Meta.BuildVersion < 3371 || (job.Meta.BuildVersion >= 4000 && job.Meta.BuildVersion <= 4014))
			{
				// The guard covers jobs below build 3371 and also builds 4000 through 4014
				// inclusive. Each matching ClientSecret is read as stored and replaced by
				// _config.EncryptValue of it, even when it is empty.
				foreach (var connectorProfile in job.ImportFileConnectorProfiles)
				{
					// ConnectorId is lowered with the invariant culture so ids match in any case;
					// a null id yields null and matches no case. Import file profiles are checked
					// against four ids, while folder profiles and the output connector also
					// include a fifth.
					switch (connectorProfile.ConnectorId?.ToLowerInvariant())
					{
						case "box":
						case "dropbox":
						case "google.drive":
						case "microsoft.onedrive":
							var oldSecretImport =
								GetConnectorKey(connectorProfile.ConnectorSettings, connectorProfile.ConnectorId, "Connection",
									"ClientSecret", string.Empty);
							SetConnectorKey(connectorProfile.ConnectorSettings, connectorProfile.ConnectorId, "Connection",
								"ClientSecret", string.Empty, _config.EncryptValue(oldSecretImport));
							break;
					}
				}

				foreach (var connectorProfile in job.ImportFolderConnectorProfiles)
				{
					switch (connectorProfile.ConnectorId?.ToLowerInvariant())
					{
						case "box":
						case "dropbox":
						case "google.drive":
						case "microsoft.office365.outlook":
						case "microsoft.onedrive":
							var oldSecretImport =
								GetConnectorKey(connectorProfile.ConnectorSettings, connectorProfile.ConnectorId, "Connection",
									"ClientSecret", string.Empty);
							SetConnectorKey(connectorProfile.ConnectorSettings, connectorProfile.ConnectorId, "Connection",
								"ClientSecret", string.Empty, _config.EncryptValue(oldSecretImport));
							break;
					}
				}

				switch (job.IntegrationType?.ToLowerInvariant())
				{
					case "box":
					case "dropbox":
					case "google.drive":
					case "microsoft.office365.outlook":
					case "microsoft.onedrive":
						var oldSecretOutput =
							GetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "ClientSecret",
								string.Empty);
						_logger.LogDebug($"Changing {job.IntegrationType} Client Secret from cleartext to encrypted");
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "ClientSecret",
							string.Empty, _config.EncryptValue(oldSecretOutput));
						break;
				}
			}

			if (job.Meta.BuildVersion < 4036)
			{
				// A non-empty ImpersonateUser turns on UseTrustedPassword. The ImpersonateUser key
				// is then removed in all cases, so the user name it held is not carried over.
				if (string.Equals(job.IntegrationType, "MelriDex",
					    StringComparison.CurrentCultureIgnoreCase) ||
				    string.Equals(job.IntegrationType, "infoRouter", StringComparison.CurrentCultureIgnoreCase))
				{
					_logger.LogDebug($"Remapping impersonation settings for '{job.IntegrationType}' connector");
					if (!string.IsNullOrEmpty(GetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection",
						    "ImpersonateUser",
						    string.Empty)))
					{
						SetConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "UseTrustedPassword", string.Empty,
							"true");
					}

					RemoveConnectorKey(job.ConnectorSettings, job.IntegrationType, "Connection", "ImpersonateUser");
				}
			}

			if (job.Meta.BuildVersion < 4040)
			{
				// The EDRMS integration type comes from the Settings section rather than the job
				// section, with (None) when missing.
				var edrmsIntegration = _config.GetSetting("Settings", "EdrmsIntegrationType", "(None)");
				var oldConnectorFileConnectFlag = _config.GetSetting(section_name, "PluginUseGlobalConnection", false);
				// The global connection flag is removed here, after every earlier step that reads
				// it, so this step must stay after them.
				_config.RemoveSetting(section_name, "PluginUseGlobalConnection");

				//  If the old plugin was setup to use Global connection
				//  and EDRMS is the active plugin then set the OutputProfileName to the 'Default' profile name
				if (oldConnectorFileConnectFlag && !string.IsNullOrEmpty(job.IntegrationType) &&
				    string.Equals(job.IntegrationType, edrmsIntegration, StringComparison.CurrentCultureIgnoreCase))
				{
					// A job on the same integration as the global EDRMS setting, and flagged for
					// the global connection, points its output at the connection profile named
					// Default.
					job.OutputConnectionProfileReference = new ConnectionProfileReference {Name = "Default"};
				}

				//  Only upgrade any new import connector profiles that aren't looked at in above block
				var newImportFileConnectors = job.ImportFileConnectorProfiles.Except(keepImportFileProfilesCopy).ToArray();
				// The zero-based position in the live list builds the settings prefix, so a
				// profile that is the third entry is read under index 2 of ImportFileConnectors.
				// Its upgrade result is merged into result.
				foreach (var connectorProfile in newImportFileConnectors)
				{
					var profileNumber = job.ImportFileConnectorProfiles.IndexOf(connectorProfile);
					var sectionPrefix = ImportConnectorProfileSettingsPrefix("ImportFileConnectors", profileNumber);
					result.CombineWith(UpgradeSettings(connectorProfile, section_name, sectionPrefix,
						job.Meta));
				}

				// Folder profiles follow the same path under the ImportFolderConnectors prefix. No
				// step in this method adds folder profiles itself, so this picks up any added by
				// the helper upgrades it calls.
				var newImportFolderConnectors = job.ImportFolderConnectorProfiles.Except(keepImportFolderProfilesCopy).ToArray();
				foreach (var connectorProfile in newImportFolderConnectors)
				{
					var profileNumber = job.ImportFolderConnectorProfiles.IndexOf(connectorProfile);
					var sectionPrefix = ImportConnectorProfileSettingsPrefix("ImportFolderConnectors", profileNumber);
					result.CombineWith(UpgradeSettings(connectorProfile, section_name, sectionPrefix,
						job.Meta));
				}
			}

			if (job.Meta.BuildVersion < 4084)
			{
				// A missing specification version defaults to 1, so only a stored 0 selects
				// PdfNotSet. Otherwise PDF/A with text search gives A-2a, PDF/A without it gives
				// A-2b, and no PDF/A gives 1.7. Both old keys are then removed.
				var pdfSpecificationVersion = _config.GetSetting(section_name, "PdfSpecificationVersion", 1);
				var usePdfA = _config.GetSetting(section_name, "UsePdfA", false);
				if (pdfSpecificationVersion == 0)
				{
					job.PdfFormat = PdfFormats.PdfNotSet;
				}
				else
				{
					if (usePdfA && job.UseTextSearchablePdf)
					{
						job.PdfFormat = PdfFormats.PdfA2aStandard;
					}
					else if (usePdfA && !job.UseTextSearchablePdf)
					{
						job.PdfFormat = PdfFormats.PdfA2bStandard;
					}
					else
					{
						job.PdfFormat = PdfFormats.Pdf17Standard;
					}
				}

				_config.RemoveSetting(section_name, "PdfSpecificationVersion");
				_config.RemoveSetting(section_name, "UsePdfA");
			}

			if (job.Meta.BuildVersion < 4101)
			{
				// Barcode locations move from one-letter codes to the enum. A missing key defaults
				// to A, which maps to Page. A letter outside A, T, M, B and C maps to Anywhere,
				// and the match is case-sensitive, so a lowercase a also gives Anywhere. The old
				// keys are left in the section.
				job.BarcodeLocation = _config.GetSetting(section_name, "BarcodeLocation", "A") switch
				{
					"A" => BarcodeSearchLocations.Page,
					"T" => BarcodeSearchLocations.Top,
					"M" => BarcodeSearchLocations.Middle,
					"B" => BarcodeSearchLocations.Bottom,
					"C" => BarcodeSearchLocations.Custom,
					_ => BarcodeSearchLocations.Anywhere,
				};
				job.Barcode2Location = _config.GetSetting(section_name, "Barcode2Location", "A") switch
				{
					"A" => BarcodeSearchLocations.Page,
					"T" => BarcodeSearchLocations.Top,
					"M" => BarcodeSearchLocations.Middle,
					"B" => BarcodeSearchLocations.Bottom,
					"C" => BarcodeSearchLocations.Custom,
					_ => BarcodeSearchLocations.Anywhere,
				};
				job.BatchHeaderBarcodeLocation = _config.GetSetting(section_name, "BatchHeaderBarcodeLocation", "A") switch
				{
					"A" => BarcodeSearchLocations.Page,
					"T" => BarcodeSearchLocations.Top,
					"M" => BarcodeSearchLocations.Middle,
					"B" => BarcodeSearchLocations.Bottom,
					"C" => BarcodeSearchLocations.Custom,
					_ => BarcodeSearchLocations.Anywhere,
				};
			}

			// Holds only the merged profile upgrade results; every other change was made on job
			// and in _config.
			return result;
		}
	}
}
