/*
 * Upgrades the settings of one KFI field read from an INI-style config, so that a field saved at
 * an older build takes the current shape. One method runs a long chain of steps. Each step is
 * gated by comparing parent_meta.BuildVersion with a fixed build number, and the steps run in
 * ascending build order. A step reads legacy keys from _config under section_name with the
 * per-field suffix, writes them onto the field directly, as plugin keys, or as connector keys
 * under a connector id, and then removes the legacy keys. A local integration id, seeded from the
 * section, carries over from step to step and changes when a section-level plugin is remapped, so
 * later steps match the new id. Many steps read field.PluginSettings and then clear it, so the
 * order of the steps decides what each later step can still see.
 */
#region usings
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using PriraTor.Collections.Extensions;
using PriraTor.Configuration.Extensions;
using PriraTor.Configuration.IniConfiguration.Abstract;
using PriraTor.Configuration.IniConfiguration.Classes;
using PriraTor.Configuration.Models;
using PriraTor.Drawing.CoordinateSystems;
using PriraTor.Environment.Windows.Drawing.Models;
using PriraTor.Primitives.Extensions.TypeExtensions;
using PriraTor.Settings.Serialisers.Abstractions;
#endregion
namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
	#region upgrade methoss
	/// <summary>
	/// Applies every build-gated upgrade step to one field, in ascending build order, so a file
	/// saved at an old build passes through each later step in turn. Legacy keys are read from
	/// section_name using the per-field suffix, written onto field, and then removed from the
	/// config. The returned result is created empty and never filled here.
	/// </summary>
	private DeserialiseResult UpgradeSettings(KfiFieldConfiguration field, int? index, string suffix, string kfi_name, string section_name, PrimaryMetaSettings parent_meta)
	{
		var results = new DeserialiseResult();

		// The message shows the stored build and CurrentBuildVersion. Every step below compares
		// the stored build with a fixed number no higher than 5016, so a file stored at build 5016
		// or later passes through without any change from this method.
		_logger.LogDebug(
                         $"Checking if any KFI Field setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

		// edrms_type_text holds the section-level integration name. Later steps reassign it after
		// a remap, so each later build check sees the connector id that an earlier step produced
		// rather than the old plugin name.
		var edrms_type_text = KfiEdrmsIntegrationType(kfi_name);

		// Builds before 3174 stored many field options as flat keys. Each key is moved only if it
		// exists, so the field keeps the value it already has when a key is missing.
		if (parent_meta.BuildVersion < 3174)
		{
			// A single legacy number feeds both the read and the write global variable, so both
			// end up with the same value.
			if (_config.SettingExists(section_name, $"IndexGlobalVariableNumber{suffix}"))
			{
				// Both assignments read the same key with the same default of 0. The key is
				// removed only after both reads, so the second property never sees a key that has
				// already been deleted.
				field.ReadFromGlobalVariable = _config.GetSetting(section_name, $"IndexGlobalVariableNumber{suffix}", 0);
				field.WriteToGlobalVariable = _config.GetSetting(section_name, $"IndexGlobalVariableNumber{suffix}", 0);
				_config.RemoveSetting(section_name, $"IndexGlobalVariableNumber{suffix}");
			}

			// One legacy minimum length sets both the horizontal and the vertical line-removal
			// lengths, with 64 used when the value is absent.
			if (_config.SettingExists(section_name, $"IndexZoneRemoveLineGteLenPixels{suffix}"))
			{
				// Both lengths come from the same key read twice. Removal comes last for the same
				// reason as with the global variable number above.
				field.RemoveHLinesMinLength = _config.GetSetting(section_name, $"IndexZoneRemoveLineGteLenPixels{suffix}", 64);
				field.RemoveVLinesMinLength = _config.GetSetting(section_name, $"IndexZoneRemoveLineGteLenPixels{suffix}", 64);
				_config.RemoveSetting(section_name, $"IndexZoneRemoveLineGteLenPixels{suffix}");
			}

			// Only the presence of the key is tested here. How the value is converted, and whether
			// the key is dropped, is left to UpgradeTrimQueryStringSetting, which receives the
			// same suffix and section.
			if (_config.SettingExists(section_name, $"TrimQueryString{suffix}"))
			{
				UpgradeTrimQueryStringSetting(field, suffix, section_name);
			}

			// The three legacy ignore keys are removed whenever IndexBlankZoneNo exists. They are
			// converted only when the field has no process actions yet, so actions that are
			// already configured are never duplicated.
			if (_config.SettingExists(section_name, $"IndexBlankZoneNo{suffix}"))
			{
				if (field.ProcessActions.Count == 0)
				{
					// The index is zero-based, so the log label adds 1. For example, index 0 gives
					// "Field #1".
					var field_title = index != null ? $"Field #{index.Value + 1} '{field.Name}'" : "Default Field";

					// The title only labels the log message. It does not change what is converted.
					_logger.LogDebug($"Upgrading KFI '{kfi_name}' {field_title} ignore settings");

					// The stored action number is cast straight to FieldActionTypes, so its
					// integer has to follow the enum's numbering. A missing key gives the value
					// cast from 0.
					var action_type = (FieldActionTypes) _config.GetSetting(section_name, $"FieldProcessAction{suffix}", 0);
					var action_index = _config.GetSetting(section_name, $"IndexBlankZoneNo{suffix}", 0);
					// IgnoreOnBlankZone defaults to true. A file with a zone number but no blank
					// flag therefore gets an IsBlank comparison rather than IsNotBlank.
					var action_ignore_blank = _config.GetSetting(section_name, $"IgnoreOnBlankZone{suffix}", true);
					// Older files could set a blank-zone number while leaving the action at None.
					// A nonzero zone number on its own implied Ignore.
					if (action_type == FieldActionTypes.None && action_index != 0)
					{
						action_type = FieldActionTypes.Ignore;
					}

					// A zone number of 0 means no zone, so no action is added. A stored number of
					// 3 becomes LeftSourceIndex 2 because the legacy numbers are one-based.
					if (action_index > 0)
					{
						// Only the left operand comes from the legacy keys. The right side always
						// gets index -1 and an empty static value, so the action tests one source
						// field against the chosen blank or not-blank comparison.
						var action = new FieldProcessActionConfiguration
						{
							ActionType = action_type,
							LeftSourceIndex = action_index - 1,
							LeftStaticValue = string.Empty,
							ComparisonType = action_ignore_blank ? ProcessActionComparisons.IsBlank : ProcessActionComparisons.IsNotBlank,
							RightSourceIndex = -1,
							RightStaticValue = string.Empty
						};
						// At most one action is added per field in this step, because the legacy
						// format held a single zone number.
						field.ProcessActions.Add(action);
					}
				}

				// These removals sit outside the ProcessActions.Count check. The keys go even when
				// existing actions blocked the conversion, so a later load finds nothing left to
				// convert.
				_config.RemoveSetting(section_name, $"FieldProcessAction{suffix}");
				_config.RemoveSetting(section_name, $"IndexBlankZoneNo{suffix}");
				_config.RemoveSetting(section_name, $"IgnoreOnBlankZone{suffix}");
			}

			if (_config.SettingExists(section_name, $"SearchZoneSize{suffix}"))
			{
				// The stored integer is cast to DiscoveryAreas. The fallback is
				// DiscoveryAreas.None cast to int, so a round trip through int gives None when no
				// value is stored.
				field.GridSearchArea = (DiscoveryAreas) _config.GetSetting(section_name, $"SearchZoneSize{suffix}", (int) DiscoveryAreas.None);
				_config.RemoveSetting(section_name, $"SearchZoneSize{suffix}");
			}

			// Discovery and OCR zone were both allowed in legacy files. The OCR flag is cleared so
			// that the recognition-type step below build 3300 picks the discovery type.
			if (_config.GetSetting(section_name, $"UseDiscover{suffix}", false) && _config.GetSetting(section_name, $"IndexUseZoneAsOcrZone{suffix}", false))
			{
				// UseDiscover itself is left in the config. The optimistic page search step and
				// the recognition-type step for builds before 3300 both read it again later in
				// this same call.
				_config.SaveChangedSetting(section_name, $"IndexUseZoneAsOcrZone{suffix}", false, false);
			}

			// Each legacy PDF flag ORs its own target bit, so a field with both flags gets Title
			// and Subject together.
			if (_config.GetSetting(section_name, $"UseFieldinPdfBookmark{suffix}", false))
			{
				// The compound assignment keeps any PDF target bits the field already carries.
				// When the legacy flag is false, its key is not removed, because the removal sits
				// inside the if.
				field.UseAsPartOfPdfProperty |= KfiPdfPropertyTargets.Title;
				_config.RemoveSetting(section_name, $"UseFieldinPdfBookmark{suffix}");
			}

			if (_config.GetSetting(section_name, $"IndexUseFieldinPdfKeyword{suffix}", false))
			{
				// Like the flag above, the keyword flag key stays in the config when its value is
				// false.
				field.UseAsPartOfPdfProperty |= KfiPdfPropertyTargets.Subject;
				_config.RemoveSetting(section_name, $"IndexUseFieldinPdfKeyword{suffix}");
			}

			if (_config.SettingExists(section_name, $"EnableZoneNegation{suffix}"))
			{
				// An existing key replaces NegateZone in both cases. A stored false sets
				// NegateTypes.None even if the field had another negate mode.
				field.NegateZone =
					_config.GetSetting(section_name, $"EnableZoneNegation{suffix}", false)
						? NegateTypes.Negate
						: NegateTypes.None;
				_config.RemoveSetting(section_name, $"EnableZoneNegation{suffix}");
			}

			// The OCR engine number has no successor setting, so it is always dropped.
			_config.RemoveSetting(section_name, $"IndexKFIOcrEngineNo{suffix}");

			if (_config.SettingExists(section_name, $"IndexMaskStartColumn{suffix}"))
			{
				// Keys without a trailing 1 feed the barcode mask columns, and keys ending in 1
				// feed the plain mask columns. Start columns default to 1 and end columns to 255.
				field.BarcodeMaskStartColumn = _config.GetSetting(section_name, $"IndexMaskStartColumn{suffix}", 1);
				_config.RemoveSetting(section_name, $"IndexMaskStartColumn{suffix}");
			}

			if (_config.SettingExists(section_name, $"IndexMaskStartColumn1{suffix}"))
			{
				field.MaskStartColumn = _config.GetSetting(section_name, $"IndexMaskStartColumn1{suffix}", 1);
				_config.RemoveSetting(section_name, $"IndexMaskStartColumn1{suffix}");
			}

			if (_config.SettingExists(section_name, $"IndexMaskEndColumn{suffix}"))
			{
				field.BarcodeMaskEndColumn = _config.GetSetting(section_name, $"IndexMaskEndColumn{suffix}", 255);
				_config.RemoveSetting(section_name, $"IndexMaskEndColumn{suffix}");
			}

			if (_config.SettingExists(section_name, $"IndexMaskEndColumn1{suffix}"))
			{
				field.MaskEndColumn = _config.GetSetting(section_name, $"IndexMaskEndColumn1{suffix}", 255);
				_config.RemoveSetting(section_name, $"IndexMaskEndColumn1{suffix}");
			}

			if (_config.SettingExists(section_name, $"IndexZoneBarcodeType{suffix}"))
			{
				// The stored barcode name is turned into ZoneBarcodeTypes by BarcodeTypeFromName
				// before the key is removed.
				field.ZoneBarcodeTypes = BarcodeTypeFromName(_config.GetSetting(section_name, $"IndexZoneBarcodeType{suffix}", "UNKNOWN"));
				_config.RemoveSetting(section_name, $"IndexZoneBarcodeType{suffix}");
			}

			if (_config.SettingExists(section_name, $"IndexReadBarcodeNumber{suffix}"))
			{
				// Legacy barcode numbers are one-based, while BarcodeIndex is zero-based. A stored
				// 1 becomes index 0.
				field.BarcodeIndex = _config.GetSetting(section_name, $"IndexReadBarcodeNumber{suffix}", 1) - 1;
				_config.RemoveSetting(section_name, $"IndexReadBarcodeNumber{suffix}");
			}

			// A field-level alternative integration takes precedence over the section's
			// integration. The same selection is repeated before every plugin remap below.
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			// Both Raisers Edge variants map to separate connector ids here. The step below build
			// 3253 later folds these ids into a single "RaisersEdge" id.
			if (string.Equals(edrms_type, "Raisers Edge", StringComparison.CurrentCultureIgnoreCase) || string.Equals(edrms_type, "Raisers Edge Constituent", StringComparison.CurrentCultureIgnoreCase))
			{
				// Each of the two accepted names selects its own connector id. The comparison
				// ignores case and uses the current culture, like the test that opened this
				// branch.
				var connector_id = string.Equals(edrms_type, "Raisers Edge", StringComparison.CurrentCultureIgnoreCase)
							           ? "RaisersEdge.GiftBatch"
							           : "RaisersEdge.Constituent";
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{connector_id}' connector");

				// defaults
				field.ConnectorBrowseActionId = string.Empty;

				// Connection keys are copied only for a field-level alternative. For the section
				// integration, only the id recorded in edrms_type_text changes, presumably because
				// its connection is held at section level.
				if (UsesAlternativeEdrms(field))
				{
					// From here on AlternativeEdrms holds the connector id. Every later step
					// re-derives the integration from it, so the step for builds before 3253 can
					// find this id and fold it.
					field.AlternativeEdrms = connector_id;

					// The user-name key name comes from WORKSITE_CONNECTION_PARAM_ID_USERNAME for
					// both the plugin read and the connector write, so it keeps the same name.
					// Each missing plugin key becomes an empty string.
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "SerialNumber", string.Empty, GetPluginKey(field.PluginSettings.Properties, "SerialNumber", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "DatabaseNumber", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DatabaseNumber", string.Empty));
				}
				else
				{
					edrms_type_text = connector_id;
				}

				// Browse keys are copied in both the field-level and the section-level case. They
				// are always stored under connector_id, even when the field has no alternative
				// integration of its own.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "BrowseMode", string.Empty, GetPluginKey(field.PluginSettings.Properties, "BrowseMode", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "SearchForName", string.Empty, GetPluginKey(field.PluginSettings.Properties, "SearchForName", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ParentAppeal", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ParentAppeal", string.Empty));
				// Only an exact checkbox-true value maps to true. Anything else, including an
				// empty or missing value, becomes false.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayAsList", CHECKBOX_FALSE,
					string.Equals(GetPluginKey(field.PluginSettings.Properties, "DisplayAsList", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase)
						? CHECKBOX_TRUE
						: CHECKBOX_FALSE);
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "LookupQuery", string.Empty, GetPluginKey(field.PluginSettings.Properties, "LookupQuery", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayValueFormat", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DisplayValueFormat", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "HiddenValueFormat", string.Empty, GetPluginKey(field.PluginSettings.Properties, "HiddenValueFormat", string.Empty));

				// Plugin settings are cleared only after every key has been read from them. Moving
				// this call earlier would make every copied value its default.
				field.PluginSettings.Clear();
			}
			else if (string.Equals(edrms_type, "HummingbirdDM", StringComparison.CurrentCultureIgnoreCase))
			{
				// This branch leaves ConnectorSettings alone and does not clear PluginSettings. It
				// only adds plugin keys built from legacy config keys and leaves them in place for
				// later steps.
				_logger.LogDebug($"Converting KFI Field '{edrms_type}' settings to eDocs 5.X plugin");

				// Hummingbird options are rewritten as plugin keys rather than connector keys. The
				// step below build 3300 later converts these plugin keys to the eDocs connector.
				var browse_mode = _config.GetSetting(section_name, $"HummingbirdDMBrowseButtonType{suffix}", 0);
				// When the legacy keys are absent, the profile form falls back to "DEF_PROF" and
				// the column name to EDOCS_UPLOAD_FIELD_NAME_AUTHOR_ID.
				var form_name = _config.GetSetting(section_name, $"HummingbirdDMLookupProfileFormName{suffix}", "DEF_PROF");
				var column_name = _config.GetSetting(section_name, $"HummingbirdDMLookupColumnName{suffix}",
				                                     EDOCS_UPLOAD_FIELD_NAME_AUTHOR_ID);
				var display_items = _config.GetSetting(section_name, $"HummingbirdDMBrowseDisplayDocuments{suffix}", false);
				_config.GetSetting(section_name, "HummingbirdDMTrusteeProfileFormName", "DEF_PROF");

				// defaults
				field.BrowseViaPlugin = browse_mode > 0;
				// A browse mode of 0 disables plugin browsing and writes no keys. A mode outside 1
				// to 3 still writes display, form and column keys, but it writes no browse mode.
				if (browse_mode > 0)
				{
					// Modes 1, 2 and 3 write "Folders", EDOCS_KFI_BROWSE_MODE_LOOKUP and
					// EDOCS_KFI_BROWSE_MODE_TRUSTEES in turn. For example, a stored 2 writes the
					// lookup mode value.
					switch (browse_mode)
					{
						case 1:
							SetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_BROWSE_MODE, string.Empty, "Folders");
							break;
						case 2:
							SetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_BROWSE_MODE, string.Empty, EDOCS_KFI_BROWSE_MODE_LOOKUP);
							break;
						case 3:
							SetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_BROWSE_MODE, string.Empty, EDOCS_KFI_BROWSE_MODE_TRUSTEES);
							break;
					}

					// The display flag is written as "Yes" or "No", not as the checkbox constants
					// used in other branches.
					SetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_DISPLAY_DOCUMENTS, string.Empty, display_items ? "Yes" : "No");
					SetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_PROFILE_FORM_NAME, string.Empty, form_name);
					SetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_COLUMN_NAME, string.Empty, column_name);
				}

				// The legacy keys are removed even when browsing was off, so a file is cleaned up
				// whatever mode it had.
				_config.RemoveSetting(section_name, $"HummingbirdDMBrowseButtonType{suffix}");
				_config.RemoveSetting(section_name, $"HummingbirdDMLookupProfileFormName{suffix}");
				_config.RemoveSetting(section_name, $"HummingbirdDMLookupColumnName{suffix}");
				_config.RemoveSetting(section_name, $"HummingbirdDMBrowseDisplayDocuments{suffix}");
				// This key has no field suffix, so it belongs to the whole section. Upgrading any
				// one field removes it for every field in that section.
				_config.RemoveSetting(section_name, "HummingbirdDMTrusteeProfileFormName");
			}
			else if (string.Equals(edrms_type, "Objective", StringComparison.CurrentCultureIgnoreCase))
			{
				// All the legacy browse values are read before the switch, including those the
				// chosen mode does not use. Each is captured before the removals at the end of the
				// branch.
				var workflow_object_types = _config.GetSetting(section_name, $"IndexObjectiveWorkflowObjectTypes{suffix}", string.Empty);
				var fields_lookup_set = _config.GetSetting(section_name, $"IndexObjectiveBrowseLookupSetFieldName{suffix}", string.Empty);
				var group_start_id = _config.GetSetting(section_name, $"IndexObjectiveBrowseGroupStartingGroupID{suffix}", string.Empty);
				var user_start_id = _config.GetSetting(section_name, $"IndexObjectiveBrowseUserStartingGroupID{suffix}", string.Empty);
				var keyword_start_id = _config.GetSetting(section_name, $"ObjectiveKeywordLibraryStartingID{suffix}", string.Empty);
				var ralrotro_scanner_batch = _config.GetSetting(section_name, $"ELRILIO_BatchName{suffix}", string.Empty);
				var file_start_id = _config.GetSetting(section_name, $"IndexObjectiveParentFolder{suffix}", string.Empty);
				// A browse mode of 0, which is also the default for a missing key, turns plugin
				// browsing off. It skips both the mode switch and the saved-search conversion.
				var browse_mode = _config.GetSetting(section_name, $"IndexObjectiveBrowseButtonType{suffix}", 0);
				var display_items = _config.GetSetting(section_name, $"ObjectiveBrowseDisplayDocuments{suffix}", false);
				// The saved search is read as a list with an empty list as fallback. The count
				// check below treats any length other than 8 as having no search.
				var last_search_settings = _config.GetSetting(section_name, $"ObjectiveLastSearchParameters{suffix}", new List<string>());

				// defaults
				field.BrowseViaPlugin = browse_mode > 0;
				// Each Objective browse mode carries only the start id or option that belongs to
				// it. The unused source values are still removed below.
				if (browse_mode > 0)
				{
					// Each mode writes its own option value and, where it has one, a start id or
					// extra key. For example, mode 2 writes the groups option with the group
					// starting id, mode 3 writes "Users" with the user starting id, and modes 7 to
					// 9 write only the option.
					switch (browse_mode)
					{
						// Mode 1 is the only mode that also writes the display documents key, as
						// "Yes" or "No".
						case 1:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_FOLDERS_AND_FILES);
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_START_AT_PARENT_ID, string.Empty, file_start_id);
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_DISPLAY_DOCUMENTS, string.Empty, display_items ? "Yes" : "No");
							break;
						case 2:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_GROUPS);
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_START_AT_PARENT_ID, string.Empty, group_start_id);
							break;
						case 3:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, "Users");
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_START_AT_PARENT_ID, string.Empty, user_start_id);
							break;
						case 4:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_WORKFLOWS);
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_WORKFLOW_OBJECT_TYPES, string.Empty, workflow_object_types);
							break;
						case 5:
							// Modes 5 and 6 both take the scanner batch value read from the
							// ELRILIO_BatchName key. They differ only in the browse mode option.
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_RALROTRO_DOCTYPES);
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_RALROTRO_SCANNER_BATCH, string.Empty, ralrotro_scanner_batch);
							break;
						case 6:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_RALROTRO_WORKGROUPS);
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_RALROTRO_SCANNER_BATCH, string.Empty, ralrotro_scanner_batch);
							break;
						case 7:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_CATALOGUE_TYPES);
							break;
						case 8:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_DOCUMENT_TYPES);
							break;
						case 9:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_FIELDS);
							break;
						case 10:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_FIELD_LOOKUP);
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_LOOKUP_LIST_FIELD, string.Empty, fields_lookup_set);
							break;
						case 11:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_SEARCH_OBJECTS);
							// The search-object mode starts with an empty type list, because no
							// legacy key exists for it.
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_SEARCH_OBJECT_TYPES, string.Empty, string.Empty);
							break;
						case 12:
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE, string.Empty, OBJECTIVE_BROWSE_MODE_OPTION_KEYWORDS);
							SetPluginKey(field.PluginSettings.Properties, OBJECTIVE_KFI_PARAM_ID_START_AT_PARENT_ID, string.Empty, keyword_start_id);
							break;
					}

					// The legacy search holds exactly 8 values. Any other count, or a missing
					// list, is skipped. The new format inserts "And" after items 0 and 3 and
					// appends "Y", which gives 11 quoted, comma-joined items.
					if (last_search_settings?.Count == 8)
					{
						// For example, legacy items a to h become a, And, b, c, d, And, e, f, g,
						// h, Y. Each item is then wrapped by SurroundWithQuotes and the items are
						// joined with commas.
						var last_search = new List<string>();
						last_search.Add(last_search_settings[0]);
						last_search.Add("And");
						last_search.Add(last_search_settings[1]);
						last_search.Add(last_search_settings[2]);
						last_search.Add(last_search_settings[3]);
						last_search.Add("And");
						last_search.Add(last_search_settings[4]);
						last_search.Add(last_search_settings[5]);
						last_search.Add(last_search_settings[6]);
						last_search.Add(last_search_settings[7]);
						last_search.Add("Y");
						last_search = last_search.SurroundWithQuotes("\"").ToList();
						// The joined search is stored in SystemProperties rather than Properties,
						// apart from the browse keys written by the switch.
						SetPluginKey(field.PluginSettings.SystemProperties, "LastSearchFormParameters", string.Empty, string.Join(",", last_search));
					}
				}

				// Every legacy key is removed whether or not a browse mode was set, so a file with
				// mode 0 is cleaned up as well.
				_config.RemoveSetting(section_name, $"IndexObjectiveWorkflowObjectTypes{suffix}");
				_config.RemoveSetting(section_name, $"IndexObjectiveBrowseLookupSetFieldName{suffix}");
				_config.RemoveSetting(section_name, $"IndexObjectiveBrowseGroupStartingGroupID{suffix}");
				_config.RemoveSetting(section_name, $"IndexObjectiveBrowseUserStartingGroupID{suffix}");
				_config.RemoveSetting(section_name, $"ObjectiveKeywordLibraryStartingID{suffix}");
				_config.RemoveSetting(section_name, $"ELRILIO_BatchName{suffix}");
				_config.RemoveSetting(section_name, $"IndexObjectiveParentFolder{suffix}");
				_config.RemoveSetting(section_name, $"IndexObjectiveBrowseButtonType{suffix}");
				_config.RemoveSetting(section_name, $"ObjectiveBrowseDisplayDocuments{suffix}");
				_config.RemoveSetting(section_name, $"ObjectiveLastSearchParameters{suffix}");
			}
			else if (edrms_type?.Contains("DocuShare", StringComparison.CurrentCultureIgnoreCase) == true && _config.SettingExists(KfiSectionName(kfi_name), "DocuShareServerURL"))
			{
				// This branch needs both an integration name that contains the tested text and a
				// DocuShareServerURL key in the section named by KfiSectionName. Without that key,
				// none of the legacy keys below is read or removed.
				var browse = _config.GetSetting(section_name, $"IndexBrowseDocushareFolder{suffix}", false);
				var create = _config.GetSetting(section_name, $"IndexCreateDocushareFolder{suffix}", false);
				var replace = _config.GetSetting(section_name, $"IndexReplaceDocushareFile{suffix}", false);
				var prepend = _config.GetSetting(section_name, $"IndexPrependDocushareFile{suffix}", false);
				var append = _config.GetSetting(section_name, $"IndexAppendDocushareFile{suffix}", false);
				var lookup = _config.GetSetting(section_name, $"BrowseDocuShareLookupField{suffix}", false);

				// defaults
				field.BrowseViaPlugin = browse || create || replace || prepend || append || lookup;
				// Every flag is written as a checkbox constant, even when false. BrowseViaPlugin
				// is true when any one of the six flags is set.
				SetPluginKey(field.PluginSettings.Properties, "BrowseFolder", string.Empty, browse ? CHECKBOX_TRUE : CHECKBOX_FALSE);
				SetPluginKey(field.PluginSettings.Properties, "CreateFolder", string.Empty, create ? CHECKBOX_TRUE : CHECKBOX_FALSE);
				SetPluginKey(field.PluginSettings.Properties, "ReplaceFile", string.Empty, replace ? CHECKBOX_TRUE : CHECKBOX_FALSE);
				SetPluginKey(field.PluginSettings.Properties, "PrependFile", string.Empty, prepend ? CHECKBOX_TRUE : CHECKBOX_FALSE);
				SetPluginKey(field.PluginSettings.Properties, "AppendFile", string.Empty, append ? CHECKBOX_TRUE : CHECKBOX_FALSE);
				SetPluginKey(field.PluginSettings.Properties, "BrowseLookupField", string.Empty, lookup ? CHECKBOX_TRUE : CHECKBOX_FALSE);
				SetPluginKey(field.PluginSettings.Properties, "LookupField", string.Empty, _config.GetSetting(section_name, $"DocuShareLookupField{suffix}", string.Empty));
				SetPluginKey(field.PluginSettings.Properties, "ParentFolder", string.Empty, _config.GetSetting(section_name, $"DocuShareParentFolder{suffix}", string.Empty));
				// A missing return-type key writes "Selected Object Only". LookupField and
				// ParentFolder default to empty strings.
				SetPluginKey(field.PluginSettings.Properties, "SearchReturnType", string.Empty, _config.GetSetting(section_name, $"DSSearchReturnValueType{suffix}", "Selected Object Only"));
				_config.RemoveSetting(section_name, $"IndexBrowseDocushareFolder{suffix}");
				_config.RemoveSetting(section_name, $"IndexCreateDocushareFolder{suffix}");
				_config.RemoveSetting(section_name, $"IndexReplaceDocushareFile{suffix}");
				_config.RemoveSetting(section_name, $"IndexPrependDocushareFile{suffix}");
				_config.RemoveSetting(section_name, $"IndexAppendDocushareFile{suffix}");
				_config.RemoveSetting(section_name, $"BrowseDocuShareLookupField{suffix}");
				_config.RemoveSetting(section_name, $"DocuShareLookupField{suffix}");
				_config.RemoveSetting(section_name, $"DocuShareParentFolder{suffix}");
				_config.RemoveSetting(section_name, $"DSSearchReturnValueType{suffix}");
			}
		}

		// The LDAP lookup is moved into the LDAP connector only when the legacy enable flag is
		// true. In that case it becomes the field's alternative integration.
		if (parent_meta.BuildVersion < 3177 && _config.GetSetting(section_name, $"IndexKFIEnableLDAPLookup{suffix}", false))
		{
			// The index is zero-based, as in the ignore-settings step, so index 2 gives the label
			// "Field #3".
			var field_title = index != null ? $"Field #{index.Value + 1} '{field.Name}'" : "Default Field";

			_logger.LogDebug($"Upgrading KFI '{kfi_name}' {field_title} LDAP lookup settings");

			// LDAP_CONNECTOR_ID replaces any alternative integration the field had. Later steps
			// therefore derive the integration from this id.
			field.AlternativeEdrms = LDAP_CONNECTOR_ID;

			// defaults
			field.ConnectorBrowseActionId = string.Empty;
			field.BrowseViaPlugin = true;

			// Every connector key gets the same default that the legacy read uses, so a missing
			// legacy key produces the connector's default value.
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "Connection", "Host", "www.openldap.org:389", _config.GetSetting(section_name, $"IndexLDAPHostPort{suffix}", "www.openldap.org:389"));
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "Connection", "BaseDN", "ou=People,dc=OPENLDAP,dc=org", _config.GetSetting(section_name, $"IndexLDAPBaseDN{suffix}", "ou=People,dc=OPENLDAP,dc=org"));
			// Any authentication value other than None maps to "Secure".
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "Connection", "AuthenticationType", "Secure", _config.GetSetting(section_name, $"LdapAuthenticationType{suffix}", (int) AuthenticationType.Secure) == (int) AuthenticationType.None ? "None" : "Secure");
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting(section_name, $"LdapUsername{suffix}", string.Empty));
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "Connection", "Password", string.Empty, _config.GetSetting(section_name, $"LdapPassword{suffix}", string.Empty));
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "KfiBrowse", "SearchFilter", "(&(objectClass=Person)(uid=*))", _config.GetSetting(section_name, $"IndexLDAPFilter{suffix}", "(&(objectClass=Person)(uid=*))"));
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "KfiBrowse", "SearchScope", "Subtree", _config.GetSetting(section_name, $"IndexLDAPScope{suffix}", "Subtree"));
			// MaxRows is read as an integer with default 1000 and turned into text, so the
			// connector stores a string such as "1000".
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "KfiBrowse", "MaxRows", "1000", _config.GetSetting(section_name, $"IndexLDAPMaxRows{suffix}", 1000).ToString());
			// The default given to SetConnectorKey is "True", but the value written is lowercase
			// "true" or "false". A case-sensitive comparison of the two would differ.
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "KfiBrowse", "ShowSearchForm", "True", _config.GetSetting(section_name, $"ShowLdapSearchForm{suffix}", true) ? "true" : "false");
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "KfiBrowse", "DisplayColumns", "mail,cn,sn", _config.GetSetting(section_name, $"IndexLDAPDisplayColumns{suffix}", "mail,cn,sn"));
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "KfiBrowse", "ReturnColumns", "mail", _config.GetSetting(section_name, $"LDAPReturnColumns{suffix}", "mail"));
			SetConnectorKey(field.ConnectorSettings, LDAP_CONNECTOR_ID, "KfiBrowse", "ColumnDelimiter", "||", _config.GetSetting(section_name, $"LDAPColumnDelimiter{suffix}", "||"));

			// The enable flag is removed along with the other keys. A later load therefore finds
			// no flag and skips this step.
			_config.RemoveSetting(section_name, $"LdapUsername{suffix}");
			_config.RemoveSetting(section_name, $"LdapPassword{suffix}");
			_config.RemoveSetting(section_name, $"LdapAuthenticationType{suffix}");
			_config.RemoveSetting(section_name, $"IndexKFIEnableLDAPLookup{suffix}");
			_config.RemoveSetting(section_name, $"ShowLdapSearchForm{suffix}");
			_config.RemoveSetting(section_name, $"IndexLDAPHostPort{suffix}");
			_config.RemoveSetting(section_name, $"IndexLDAPBaseDN{suffix}");
			_config.RemoveSetting(section_name, $"IndexLDAPFilter{suffix}");
			_config.RemoveSetting(section_name, $"IndexLDAPDisplayColumns{suffix}");
			_config.RemoveSetting(section_name, $"IndexLDAPMaxRows{suffix}");
			_config.RemoveSetting(section_name, $"IndexLDAPScope{suffix}");
			_config.RemoveSetting(section_name, $"LDAPReturnColumns{suffix}");
			_config.RemoveSetting(section_name, $"LDAPColumnDelimiter{suffix}");
		}

		if (parent_meta.BuildVersion < 3178)
		{
			// The conversion runs only when a TRIM browse mode above 0 is set. The TRIM keys below
			// are removed in every case.
			if (_config.GetSetting(section_name, $"IndexTRIMBrowseButtonType{suffix}", 0) > 0)
			{
				// The whole branch depends on a browse mode above 0. A field with mode 0 gets no
				// connector keys and keeps its action id and plugin browsing state.
				_logger.LogDebug("Upgrading TRIM Context settings to connector settings");

				// From this point on, the section integration is treated as the records-manager
				// connector for every later step.
				edrms_type_text = RECORDS_MANAGER_CONNECTOR_ID;
				// connector_id and edrms_type_text get the same value. The browse keys below are
				// stored under the id that the step for builds before 3353 later looks up.
				var connector_id = RECORDS_MANAGER_CONNECTOR_ID;

				// defaults
				field.ConnectorBrowseActionId = string.Empty;
				field.BrowseViaPlugin = true;

				var browse_mode_text = string.Empty;
				// For example, a stored 13 gives "Containers By Query". The step for builds before
				// 3353 later turns that into the action id BrowseContainersByQuery.
				var browse_mode = _config.GetSetting(section_name, $"IndexTRIMBrowseButtonType{suffix}", 0);
				// A mode outside 1 to 16 leaves the browse mode text empty rather than using the
				// "Containers" default.
				switch (browse_mode)
				{
					case 1:
						browse_mode_text = "Records";
						break;
					case 2:
						browse_mode_text = "Containers";
						break;
					case 3:
						browse_mode_text = "Record Types";
						break;
					case 4:
						browse_mode_text = "Classification";
						break;
					case 5:
						browse_mode_text = "Locations";
						break;
					case 6:
						browse_mode_text = "Lookup Set";
						break;
					case 7:
						browse_mode_text = "Security Caveats";
						break;
					case 8:
						browse_mode_text = "Security Levels";
						break;
					case 9:
						browse_mode_text = "Record Actions";
						break;
					case 10:
						browse_mode_text = "Containers By Classification";
						break;
					case 11:
						browse_mode_text = "Workflow Templates";
						break;
					case 12:
						browse_mode_text = "Retention Schedules";
						break;
					case 13:
						browse_mode_text = "Containers By Query";
						break;
					case 14:
						browse_mode_text = "Container Record UI";
						break;
					case 15:
						browse_mode_text = "Execute Query";
						break;
					case 16:
						browse_mode_text = "Records By Query";
						break;
				}

				// All four location flags default to true. A file with none of them stored
				// therefore gives "Both" for the status and "Both" for the type.
				var location_status_active = _config.GetSetting(section_name, $"TrimLocationStatusActive{suffix}", true);
				var location_status_inactive = _config.GetSetting(section_name, $"TrimLocationStatusInactive{suffix}", true);
				var location_status_internal = _config.GetSetting(section_name, $"TrimLocationStatusInternal{suffix}", true);
				var location_status_external = _config.GetSetting(section_name, $"TrimLocationStatusExternal{suffix}", true);

				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "BrowseMode", "Containers", browse_mode_text);
				// Multi-select is written as capitalised "True" or "False", unlike the lowercase
				// values that later connector steps write.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "AllowMultiSelect", "True", _config.GetSetting(section_name, $"TrimAllowMultiSelect{suffix}", true) ? "True" : "False");
				// When neither the active nor the inactive flag is set, the result falls through
				// to "Inactive". The location type falls through to "External" in the same way.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "LocationStatus", "Both", location_status_active && location_status_inactive ? "Both" : (location_status_active ? "Active" : "Inactive"));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "LocationType", "Both", location_status_internal && location_status_external ? "Both" : (location_status_internal ? "Internal" : "External"));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "LookupSet", string.Empty, _config.GetSetting(section_name, $"IndexTRIMLookupSetName{suffix}", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "SavedSearch", string.Empty, _config.GetSetting(section_name, $"TrimSavedSearchName{suffix}", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ObjectLookupQuery", string.Empty, _config.GetSetting(section_name, $"TrimObjectLookupQuery{suffix}", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "QueryResultFormat", string.Empty, _config.GetSetting(section_name, $"TrimQueryResultFormat{suffix}", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DefaultWorkflowName", string.Empty, _config.GetSetting(section_name, $"TrimDefaultWorkflowName{suffix}", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DefaultWorkflowTitle", string.Empty, _config.GetSetting(section_name, $"TrimDefaultWorkflowTitle{suffix}", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DefaultNextAssignee", string.Empty, _config.GetSetting(section_name, $"TrimDefaultNextAssignee{suffix}", string.Empty));
				// The stored lookup selection is compared with TrimLookupType.All as integers. Any
				// other value, including an unknown one, becomes "Favourites".
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "LookupSelection", "All", _config.GetSetting(section_name, $"TrimLookupSelection{suffix}", (int) TrimLookupType.All) == (int) TrimLookupType.All ? "All" : "Favourites");
			}

			// These removals run for every file older than build 3178, even when the browse mode
			// was 0 and nothing was converted.
			_config.RemoveSetting(section_name, $"IndexTRIMBrowseButtonType{suffix}");
			_config.RemoveSetting(section_name, $"TrimLookupSelection{suffix}");
			_config.RemoveSetting(section_name, $"IndexTRIMLookupSetName{suffix}");
			_config.RemoveSetting(section_name, $"TrimAllowMultiSelect{suffix}");
			_config.RemoveSetting(section_name, $"TrimLocationStatusActive{suffix}");
			_config.RemoveSetting(section_name, $"TrimLocationStatusInactive{suffix}");
			_config.RemoveSetting(section_name, $"TrimLocationStatusInternal{suffix}");
			_config.RemoveSetting(section_name, $"TrimLocationStatusExternal{suffix}");
			_config.RemoveSetting(section_name, $"TrimSavedSearchName{suffix}");
			_config.RemoveSetting(section_name, $"TrimDefaultWorkflowName{suffix}");
			_config.RemoveSetting(section_name, $"TrimDefaultWorkflowTitle{suffix}");
			_config.RemoveSetting(section_name, $"TrimDefaultNextAssignee{suffix}");
			_config.RemoveSetting(section_name, $"TrimObjectLookupQuery{suffix}");
			_config.RemoveSetting(section_name, $"TrimQueryResultFormat{suffix}");
		}

		// Legacy files had no explicit switch for conditional processing. The first action decides
		// it. An action of None disables conditional processing and discards every action.
		if (parent_meta.BuildVersion < 3197 && field.ProcessActions.Count > 0)
		{
			// This step runs after the ignore-settings conversion. An action created there from a
			// legacy zone number can therefore decide the flag here.
			_logger.LogDebug("Determining initial value of EnableConditionalProcessing");

			if (field.ProcessActions[0].ActionType == FieldActionTypes.None)
			{
				field.EnableConditionalProcessing = false;
				field.ProcessActions.Clear();
			}
			else
			{
				field.EnableConditionalProcessing = true;
			}
		}

		if (parent_meta.BuildVersion < 3205)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			// The check uses the integration chosen just above. A field-level alternative wins
			// over the section's integration.
			if (string.Equals(edrms_type, "Laserfiche", StringComparison.CurrentCultureIgnoreCase))
			{
				// For Laserfiche, the plugin name and the connector id are the same string.
				var connector_id = edrms_type;
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to 'Laserfiche' connector");

				// defaults
				field.ConnectorBrowseActionId = string.Empty;

				// Unlike the other remaps, edrms_type_text is not changed here, because the
				// connector id already equals the plugin name.
				if (UsesAlternativeEdrms(field))
				{
					field.AlternativeEdrms = connector_id;

					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Server", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Server", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Repository", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Repository", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "UserName", string.Empty, GetPluginKey(field.PluginSettings.Properties, "UserName", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "SdkVersion", string.Empty, GetPluginKey(field.PluginSettings.Properties, "SdkVersion", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "AuthMethod", string.Empty, GetPluginKey(field.PluginSettings.Properties, "AuthMethod", string.Empty));
					// UseSsl becomes lowercase "true" only when the plugin value equals
					// CHECKBOX_TRUE, ignoring case. A missing key falls back to CHECKBOX_FALSE and
					// so gives "false".
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "UseSsl", "false", string.Equals(GetPluginKey(field.PluginSettings.Properties, "UseSsl", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
				}

				// The browse keys are copied whether or not the field has its own alternative.
				// PluginSettings is then cleared.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "BrowseMode", string.Empty, GetPluginKey(field.PluginSettings.Properties, "BrowseMode", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "RootPath", string.Empty, GetPluginKey(field.PluginSettings.Properties, "RootPath", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ShowDocuments", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ShowDocuments", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "Template", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Template", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ListField", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ListField", string.Empty));

				field.PluginSettings.Clear();
			}
			
			// This is a plain if rather than an else-if. It cannot match after the Laserfiche
			// branch, because edrms_type was fixed before either branch ran.
			if (string.Equals(edrms_type, "SharePoint 2013", StringComparison.CurrentCultureIgnoreCase) || string.Equals(edrms_type, "SharePoint 2016", StringComparison.CurrentCultureIgnoreCase))
			{
				// The two accepted names select the 2013 or the 2016 connector id. Any other name
				// never reaches this point.
				var connector_id = string.Equals(edrms_type, "SharePoint 2013", StringComparison.CurrentCultureIgnoreCase)
							           ? "Microsoft.SharePoint.2013"
							           : "Microsoft.SharePoint.2016";
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{connector_id}' connector");

				// defaults
				field.ConnectorBrowseActionId = string.Empty;

				if (UsesAlternativeEdrms(field))
				{
					field.AlternativeEdrms = connector_id;

					// The Site and AuthenticationMethod written here are the values that the step
					// for builds before 3312 reads back, to switch online sites to online
					// credentials.
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Site", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Site", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Domain", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Domain", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "AuthenticationMethod", string.Empty, GetPluginKey(field.PluginSettings.Properties, "AuthenticationMethod", string.Empty));
				}
				else
				{
					edrms_type_text = connector_id;
				}

				// The browse keys keep their lowercase plugin names, "browse" and "lookup", on the
				// connector side.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "browse", string.Empty, GetPluginKey(field.PluginSettings.Properties, "browse", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "lookup", string.Empty, GetPluginKey(field.PluginSettings.Properties, "lookup", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "RootFolder", string.Empty, GetPluginKey(field.PluginSettings.Properties, "RootFolder", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "UserGroup", string.Empty, GetPluginKey(field.PluginSettings.Properties, "UserGroup", string.Empty));

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3211)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			// The plugin name and the connector id are the same text here. Later lookups under
			// this id find the keys written below.
			if (string.Equals(edrms_type, "Aconex", StringComparison.CurrentCultureIgnoreCase))
			{
				var connector_id = edrms_type;
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to 'Aconex' connector");

				// defaults
				field.ConnectorBrowseActionId = string.Empty;

				// The Aconex id equals the plugin name, so AlternativeEdrms is left as it is.
				if (UsesAlternativeEdrms(field))
				{
					// Proxy settings, the service URL and the credentials are copied only in the
					// field-level case. For the section integration only the browse keys are
					// moved.
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "ServiceBaseUrl", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ServiceBaseUrl", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "ProxyUrl", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ProxyUrl", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "ProxyDomain", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ProxyDomain", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "ProxyUsername", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ProxyUsername", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "ProxyPassword", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ProxyPassword", string.Empty));
				}

				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "BrowseMode", string.Empty, GetPluginKey(field.PluginSettings.Properties, "BrowseMode", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ProjectId", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ProjectId", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "FieldName", string.Empty, GetPluginKey(field.PluginSettings.Properties, "FieldName", string.Empty));
				// AllowMultiSelect and DisplayAsList become lowercase "true" only for a value
				// matching CHECKBOX_TRUE. A missing key yields "false".
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "AllowMultiSelect", "false", string.Equals(GetPluginKey(field.PluginSettings.Properties, "AllowMultiSelect", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayAsList", "false", string.Equals(GetPluginKey(field.PluginSettings.Properties, "DisplayAsList", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3212)
		{
			// A PreviousValueField of -4 selects an extraction method that is no longer supported,
			// so it is reset to 0, meaning none.
			if (field.PreviousValueField == -4)
			{
				_logger.LogWarning("Field uses unsupported string extraction method - resetting previous field extraction to (none)");
				field.PreviousValueField = 0;
			}

			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, WORKSITE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
			{
				// The plugin is matched through WORKSITE_PLUGIN_NAME, while the connector id is a
				// fixed string. The step for builds before 3287 looks for that same fixed id.
				var connector_id = "iManage.Work";
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{connector_id}' connector");

				// defaults
				field.ConnectorBrowseActionId = string.Empty;

				if (UsesAlternativeEdrms(field))
				{
					field.AlternativeEdrms = connector_id;

					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Server", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Server", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
					// The database key name comes from WORKSITE_CONNECTION_PARAM_ID_DATABASE on
					// both sides, so it is copied under the same name.
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_DATABASE, string.Empty));
				}
				else
				{
					edrms_type_text = connector_id;
				}

				// The browse key named by WORKSITE_KFI_PARAM_ID_BROWSE is stored on the connector.
				// The step for builds before 3287 reads it there to choose the browse action id.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", WORKSITE_KFI_PARAM_ID_BROWSE, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_BROWSE, string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", WORKSITE_KFI_PARAM_ID_CUSTOM_ATTRIBUTE_NUMBER, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_CUSTOM_ATTRIBUTE_NUMBER, string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", WORKSITE_KFI_PARAM_ID_PARENT_CUSTOM_ATTRIBUTE_NAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_PARENT_CUSTOM_ATTRIBUTE_NAME, string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", WORKSITE_KFI_PARAM_ID_PARENT_DOCUMENT_CLASS_NAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_PARENT_DOCUMENT_CLASS_NAME, string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "RootFolder", string.Empty, GetPluginKey(field.PluginSettings.Properties, "RootFolder", string.Empty));
				// The output is lowercase "true" or "false", while the plugin stored checkbox
				// values.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "AutoSearch", "false", string.Equals(GetPluginKey(field.PluginSettings.Properties, "AutoSearch", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3215)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "MYOB AccountRight", StringComparison.CurrentCultureIgnoreCase))
			{
				// The plugin maps to a sub-connector id. The step for builds before 3262 later
				// folds this id and its siblings into one shared id.
				var connector_id = "MYOB.AccountRight.Purchases";
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{connector_id}' connector");

				// defaults
				field.ConnectorBrowseActionId = string.Empty;

				if (UsesAlternativeEdrms(field))
				{
					field.AlternativeEdrms = connector_id;

					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "ServiceURL", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ServiceURL", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "CompanyFile", string.Empty, GetPluginKey(field.PluginSettings.Properties, "CompanyFile", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "DeveloperKey", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DeveloperKey", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "DeveloperSecret", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DeveloperSecret", string.Empty));
				}
				else
				{
					edrms_type_text = connector_id;
				}

				// The browse keys come from Properties, while the validation keys further down
				// come from ValidationProperties. All of them are read before PluginSettings is
				// cleared.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "BrowseMode", string.Empty, GetPluginKey(field.PluginSettings.Properties, "BrowseMode", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "PrimaryQuery", string.Empty, GetPluginKey(field.PluginSettings.Properties, "PrimaryQuery", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "PrimaryQueryResultType", string.Empty, GetPluginKey(field.PluginSettings.Properties, "PrimaryQueryResultType", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "PrimaryQueryFallbackAction", string.Empty, GetPluginKey(field.PluginSettings.Properties, "PrimaryQueryFallbackAction", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ExistingValueAction", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ExistingValueAction", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "AdditionalSearchFilter", string.Empty, GetPluginKey(field.PluginSettings.Properties, "AdditionalSearchFilter", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayValueFormat", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DisplayValueFormat", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "HiddenValueFormat", string.Empty, GetPluginKey(field.PluginSettings.Properties, "HiddenValueFormat", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayAsList", "false", string.Equals(GetPluginKey(field.PluginSettings.Properties, "DisplayAsList", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
				// UseCaching defaults to true when the key is missing, unlike DisplayAsList.
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "UseCaching", "true", string.Equals(GetPluginKey(field.PluginSettings.Properties, "UseCaching", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
				// Validation keys come from the separate ValidationProperties set. The plugin's
				// browse mode and primary query become the lookup type and lookup query.
				SetConnectorKey(field.ConnectorSettings, connector_id, "ValidateValues", "LookupType", string.Empty, GetPluginKey(field.PluginSettings.ValidationProperties, "BrowseMode", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "ValidateValues", "LookupQuery", string.Empty, GetPluginKey(field.PluginSettings.ValidationProperties, "PrimaryQuery", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "ValidateValues", "UseCaching", "true", string.Equals(GetPluginKey(field.PluginSettings.ValidationProperties, "UseCaching", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3250)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "Xero", StringComparison.CurrentCultureIgnoreCase) || string.Equals(edrms_type, "Xero Bank Transaction", StringComparison.CurrentCultureIgnoreCase))
			{
				// Both accepted plugin names map to one connector id, so the two legacy plugins
				// end up sharing one set of connector keys.
				var connector_id = "Xero";
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{connector_id}' connector");

				// defaults
				field.ConnectorBrowseActionId = string.Empty;

				if (UsesAlternativeEdrms(field))
				{
					field.AlternativeEdrms = connector_id;

					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "ApplicationName", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ApplicationName", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "ConsumerKey", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ConsumerKey", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "ConsumerSecret", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ConsumerSecret", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "CertificateFile", string.Empty, GetPluginKey(field.PluginSettings.Properties, "CertificateFile", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Passphrase", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Passphrase", string.Empty));
				}
				else
				{
					edrms_type_text = connector_id;
				}

				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "BrowseMode", string.Empty, GetPluginKey(field.PluginSettings.Properties, "BrowseMode", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "PrimaryQuery", string.Empty, GetPluginKey(field.PluginSettings.Properties, "PrimaryQuery", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "PrimaryQueryResultType", string.Empty, GetPluginKey(field.PluginSettings.Properties, "PrimaryQueryResultType", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "PrimaryQueryFallbackAction", string.Empty, GetPluginKey(field.PluginSettings.Properties, "PrimaryQueryFallbackAction", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ExistingValueAction", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ExistingValueAction", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayValueFormat", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DisplayValueFormat", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "HiddenValueFormat", string.Empty, GetPluginKey(field.PluginSettings.Properties, "HiddenValueFormat", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayAsList", "false", string.Equals(GetPluginKey(field.PluginSettings.Properties, "DisplayAsList", CHECKBOX_FALSE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
				SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "UseCaching", "true", string.Equals(GetPluginKey(field.PluginSettings.Properties, "UseCaching", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");
				// The validation lookup type and query come from the plugin's validation
				// BrowseMode and PrimaryQuery. UseCaching defaults to true there too.
				SetConnectorKey(field.ConnectorSettings, connector_id, "ValidateValues", "LookupType", string.Empty, GetPluginKey(field.PluginSettings.ValidationProperties, "BrowseMode", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "ValidateValues", "LookupQuery", string.Empty, GetPluginKey(field.PluginSettings.ValidationProperties, "PrimaryQuery", string.Empty));
				SetConnectorKey(field.ConnectorSettings, connector_id, "ValidateValues", "UseCaching", "true", string.Equals(GetPluginKey(field.PluginSettings.ValidationProperties, "UseCaching", CHECKBOX_TRUE), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : "false");

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3253)
		{
			// A missing font string gives an empty array, and the step is skipped. Element 1 is a
			// size that is halved: "Arial;20" becomes "Arial;10". An unparseable size becomes 6.
			var font_settings = field.MarkupFontSettings?.Split(';') ?? Array.Empty<string>();
			if (font_settings.Length > 1)
			{
				// The size is parsed with NumberStyles.Number and the config's culture, so group
				// and decimal separators follow that culture rather than the machine's.
				if (decimal.TryParse(font_settings[1], NumberStyles.Number, _config.CultureInfo, out var field_height_font))
				{
					// Multiplying by 5M / 10 halves the size exactly in decimal arithmetic. No
					// binary rounding enters before the value is formatted.
					field_height_font *= 5M / 10;
				}
				else
				{
					field_height_font = 6;
				}

				// Formatting with "0" rounds to a whole number, so a size of 9 becomes 4.5, which
				// is written as "5" after midpoint rounding.
				font_settings[1] = field_height_font.ToString("0");
				// Only element 1 is replaced. Every other part of the font string keeps its text,
				// and the parts are joined with ';' again.
				field.MarkupFontSettings = string.Join(";", font_settings);
			}

			// This reverses the split made for builds before 3174. The Raisers Edge connector keys
			// are re-keyed under the single "RaisersEdge" id.
			if (string.Equals(edrms_type_text, "RaisersEdge.GiftBatch", StringComparison.CurrentCultureIgnoreCase) || string.Equals(edrms_type_text, "RaisersEdge.Constituent", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug($"Remapping connector settings for '{edrms_type_text}' to 'RaisersEdge'");
				// This handles the section integration. The connector settings stored under the
				// sub-connector id are passed to ReplaceConnectorIdPrefix together with the target
				// id.
				ReplaceConnectorIdPrefix(field.ConnectorSettings, edrms_type_text, "RaisersEdge");
			}

			if (string.Equals(field.AlternativeEdrms, "RaisersEdge.GiftBatch", StringComparison.CurrentCultureIgnoreCase) || string.Equals(field.AlternativeEdrms, "RaisersEdge.Constituent", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug($"Remapping alternative connector settings for '{field.AlternativeEdrms}' to 'RaisersEdge'");
				// The settings are passed on while AlternativeEdrms still holds the old id, and
				// only then is AlternativeEdrms overwritten. Swapping the two lines would pass the
				// new id as the old one.
				ReplaceConnectorIdPrefix(field.ConnectorSettings, field.AlternativeEdrms, "RaisersEdge");
				field.AlternativeEdrms = "RaisersEdge";
			}
		}

		if (parent_meta.BuildVersion < 3262)
		{
			// All four MYOB sub-connector ids are folded into the single "MYOB.AccountRight" id.
			if (string.Equals(edrms_type_text, "MYOB.AccountRight.Purchases", StringComparison.CurrentCultureIgnoreCase) ||
			    string.Equals(edrms_type_text, "MYOB.AccountRight.ReceiveMoney", StringComparison.CurrentCultureIgnoreCase) ||
			    string.Equals(edrms_type_text, "MYOB.AccountRight.Sales", StringComparison.CurrentCultureIgnoreCase) ||
			    string.Equals(edrms_type_text, "MYOB.AccountRight.SpendMoney", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug($"Remapping connector settings for '{edrms_type_text}' to 'MYOB.AccountRight'");
				// The section integration is handled first, then the field-level alternative, with
				// the same four accepted sub-connector ids.
				ReplaceConnectorIdPrefix(field.ConnectorSettings, edrms_type_text, "MYOB.AccountRight");
			}

			if (string.Equals(field.AlternativeEdrms, "MYOB.AccountRight.Purchases", StringComparison.CurrentCultureIgnoreCase) ||
			    string.Equals(field.AlternativeEdrms, "MYOB.AccountRight.ReceiveMoney", StringComparison.CurrentCultureIgnoreCase) ||
			    string.Equals(field.AlternativeEdrms, "MYOB.AccountRight.Sales", StringComparison.CurrentCultureIgnoreCase) ||
			    string.Equals(field.AlternativeEdrms, "MYOB.AccountRight.SpendMoney", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug($"Remapping alternative connector settings for '{field.AlternativeEdrms}' to 'MYOB.AccountRight'");
				// As with the other fold step, the old id has to be passed before AlternativeEdrms
				// is overwritten.
				ReplaceConnectorIdPrefix(field.ConnectorSettings, field.AlternativeEdrms, "MYOB.AccountRight");
				field.AlternativeEdrms = "MYOB.AccountRight";
			}
		}

		if (parent_meta.BuildVersion < 3272)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "DocuWare", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{edrms_type}' connector");

				if (UsesAlternativeEdrms(field))
				{
					// Connection keys carry a DW_Connection_ prefix on the plugin side and plain
					// names on the connector side. For example, DW_Connection_ServerName becomes
					// ServiceUrl and DW_Connection_Username becomes UserName.
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "ServiceUrl", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DW_Connection_ServerName", string.Empty));
					// The legacy authentication method loses the word "Authentication", matched
					// case-insensitively. "BasicAuthentication" becomes "Basic".
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "AuthMethod", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DW_Connection_AuthMethod", string.Empty).Replace("Authentication", string.Empty, StringComparison.InvariantCultureIgnoreCase));
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Organisation", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DW_Connection_Organisation", string.Empty));
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "UserName", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DW_Connection_Username", string.Empty));
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DW_Connection_Password", string.Empty));
				}

				// defaults
				field.ConnectorBrowseActionId = "SelectList";

				// Only the select-list mode keeps RecentItemsOnly false. Every other legacy mode
				// sets it to true.
				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "RecentItemsOnly", "false", string.Equals(GetPluginKey(field.PluginSettings.Properties, "DW_KFIBrowse_Mode", "Show Field Select List"), "Show Field Select List", StringComparison.CurrentCultureIgnoreCase) ? "false" : "true");
				// The three file cabinet keys are copied for every legacy mode. The action id is
				// always SelectList in this branch.
				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "FileCabinet", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DW_KFIBrowse_FileCabinet", string.Empty));
				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "FileCabinetDialog", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DW_KFIBrowse_FileCabinetDialog", string.Empty));
				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "FileCabinetField", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DW_KFIBrowse_FileCabinetField", string.Empty));

				field.PluginSettings.Clear();
			}
		}

		// this needs to stay at the end of the builds checks for V3.17.4
		if (parent_meta.BuildVersion < 3174 && index != null && section_name == KfiSectionName(kfi_name))
		{
			// Removal happens only for a field with an index, not the default field, and only when
			// section_name is the KFI's own section as given by KfiSectionName. The default field
			// and fields stored in other sections keep their keys.
			RemoveKfiField(suffix, section_name);
		}

		if (parent_meta.BuildVersion < 3278)
		{
			// Every file older than build 3278 has PDF text extraction turned off. The step below
			// build 3300 may then restore the default for some recognition types.
			field.ExtractPdfText = ExtractPdfTextModes.None;
		}

		if (parent_meta.BuildVersion < 3280)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			// An exact name match is needed here, while the step for builds before 3174 only
			// needed the name to contain the text. The BrowseLookupField, BrowseFolder and other
			// keys read below are the plugin keys that step writes.
			if (string.Equals(edrms_type, "DocuShare", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug("Remapping settings for 'DocuShare' plugin to 'DocuShare' connector");

				if (UsesAlternativeEdrms(field))
				{
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Server", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Server", string.Empty));
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Domain", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Domain", string.Empty));
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "ProxyAddress", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ProxyAddress", string.Empty));
				}

				// The lookup-field mode and the document and collection mode are exclusive. Only
				// the keys of the chosen mode are copied.
				if (string.Equals(GetPluginKey(field.PluginSettings.Properties, "BrowseLookupField", string.Empty), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase))
				{
					// The lookup-field mode sets the property menu action and copies only
					// LookupField. The folder and file flags are ignored.
					field.ConnectorBrowseActionId = "PropertyMenuItem";
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "LookupField", string.Empty, GetPluginKey(field.PluginSettings.Properties, "LookupField", string.Empty));
				}
				else
				{
					field.ConnectorBrowseActionId = "DocumentAndCollection";
					// A checked box maps to "true". Anything else maps to an empty string rather
					// than "false".
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseFolder", string.Empty, string.Equals(GetPluginKey(field.PluginSettings.Properties, "BrowseFolder", string.Empty), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : string.Empty);
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "CreateFolder", string.Empty, string.Equals(GetPluginKey(field.PluginSettings.Properties, "CreateFolder", string.Empty), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : string.Empty);
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "AppendFile", string.Empty, string.Equals(GetPluginKey(field.PluginSettings.Properties, "AppendFile", string.Empty), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : string.Empty);
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "PrependFile", string.Empty, string.Equals(GetPluginKey(field.PluginSettings.Properties, "PrependFile", string.Empty), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : string.Empty);
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "ReplaceFile", string.Empty, string.Equals(GetPluginKey(field.PluginSettings.Properties, "ReplaceFile", string.Empty), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase) ? "true" : string.Empty);
					// ParentFolder and SearchReturnType are copied as stored, not turned into
					// "true" or an empty string.
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "ParentFolder", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ParentFolder", string.Empty));
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchReturnType", string.Empty, GetPluginKey(field.PluginSettings.Properties, "SearchReturnType", string.Empty));
				}

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3283)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "Shexie", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug("Remapping settings for 'Shexie' plugin to 'Shexie' connector");

				// A browse mode that is neither the encrypt value nor the decrypt value leaves
				// ConnectorBrowseActionId unchanged. The two plugin keys are copied in every case.
				if (string.Equals(GetPluginKey(field.PluginSettings.Properties, "BrowseMode", string.Empty), "Encrypt Patient", StringComparison.CurrentCultureIgnoreCase))
				{
					field.ConnectorBrowseActionId = "EncryptPatient";
				}
				else if (string.Equals(GetPluginKey(field.PluginSettings.Properties, "BrowseMode", string.Empty), "Decrypt Patient", StringComparison.CurrentCultureIgnoreCase))
				{
					field.ConnectorBrowseActionId = "DecryptPatient";
				}

				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "PatientId", string.Empty, GetPluginKey(field.PluginSettings.Properties, "PatientId", string.Empty));
				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "UnlockCode", string.Empty, GetPluginKey(field.PluginSettings.Properties, "UnlockCode", string.Empty));

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3285)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "VelviNix ECM", StringComparison.CurrentCultureIgnoreCase))
			{
				// The section-level plugin settings are loaded separately because, without a field
				// alternative, the connector choice and the recent task values are stored there.
				var plugin_settings = new PluginSettings();
				// Deserialise fills plugin_settings from the KFI section with an empty suffix. It
				// is loaded even for a field with its own alternative, but in that case only the
				// create-task mode uses it, for its recent task values.
				Deserialise(plugin_settings, string.Empty, KfiSectionName(kfi_name), parent_meta);

				var value = UsesAlternativeEdrms(field)
						        ? GetPluginKey(field.PluginSettings.Properties, "Connector", "ECM Connect")
						        : GetPluginKey(plugin_settings.Properties, "Connector", "ECM Connect");
				// A missing or "ECM Connect" choice selects the DAS connector. Any other value
				// selects CMIS.
				edrms_type = string.Equals(value, "ECM Connect", StringComparison.CurrentCultureIgnoreCase)
						             ? "VelviNix.Ecm.Das"
						             : "VelviNix.Ecm.Cmis";

				_logger.LogDebug($"Remapping settings for 'VelviNix ECM' plugin to '{edrms_type}' connector");

				if (UsesAlternativeEdrms(field))
				{
					// AlternativeEdrms receives the chosen sub-connector id, and the connection
					// keys depend on it. The DAS id takes four keys, while the other id takes six,
					// with RepositoryId renamed to Repository.
					field.AlternativeEdrms = edrms_type;
					if (string.Equals(edrms_type, "VelviNix.Ecm.Das", StringComparison.CurrentCultureIgnoreCase))
					{
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Server", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Server", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "DocumentSchemaFile", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
					}
					else
					{
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Server", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Server", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Repository", string.Empty, GetPluginKey(field.PluginSettings.Properties, "RepositoryId", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "AuthenticationMethod", string.Empty, GetPluginKey(field.PluginSettings.Properties, "AuthenticationMethod", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "DocumentSchemaFile", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DocumentSchemaFile", string.Empty));
					}
				}

				// The browse modes are compared in upper case. An unknown mode leaves
				// ConnectorBrowseActionId unchanged.
				var browse_mode = GetPluginKey(field.PluginSettings.Properties, "BrowseMode", "Search Document Indexes")?.ToUpperInvariant();
				// A missing mode defaults to "Search Document Indexes" and so maps to SearchIndex.
				// For example, "lookup value" in any case becomes ObjectLookup and copies three
				// keys, with LookupQueryEmptyResultHandling renamed to EmptyResultHandling.
				switch (browse_mode)
				{
					case "CHOOSE CLASS":
						field.ConnectorBrowseActionId = "ChooseClass";
						break;
					case "CHOOSE GROUP":
						field.ConnectorBrowseActionId = "ChooseGroup";
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "MemberNames", string.Empty, GetPluginKey(field.PluginSettings.Properties, "MemberNames", string.Empty));
						break;
					case "LOOKUP VALUE":
						field.ConnectorBrowseActionId = "ObjectLookup";
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "LookupQuery", string.Empty, GetPluginKey(field.PluginSettings.Properties, "LookupQuery", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "ReturnField", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ReturnField", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "EmptyResultHandling", string.Empty, GetPluginKey(field.PluginSettings.Properties, "LookupQueryEmptyResultHandling", string.Empty));
						break;
					case "CHOOSE SITE":
						field.ConnectorBrowseActionId = "ChooseCallSite";
						break;
					case "CHOOSE TYPE":
						field.ConnectorBrowseActionId = "ChooseCallType";
						break;
					case "CREATE TASK":
						field.ConnectorBrowseActionId = "CreateTask";
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "TaskActions", string.Empty, GetPluginKey(field.PluginSettings.Properties, "TaskActions", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "MemberNames", string.Empty, GetPluginKey(field.PluginSettings.Properties, "MemberNames", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "RecentTaskActionName", string.Empty, GetPluginKey(plugin_settings.SystemProperties, "RecentTaskActionName", string.Empty));
						// RecentTaskAssigneeId is filled from the section-level RecentTaskAssigneeId
						// key, like the line above.
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "RecentTaskAssigneeId", string.Empty, GetPluginKey(plugin_settings.SystemProperties, "RecentTaskAssigneeId", string.Empty));
						break;
					case "SEARCH DOCUMENT INDEXES":
						field.ConnectorBrowseActionId = "SearchIndex";
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchProfile", string.Empty, GetPluginKey(field.PluginSettings.Properties, "SearchProfile", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchViews", string.Empty, GetPluginKey(field.PluginSettings.Properties, "SearchViews", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "RetainSearchCriteria", string.Empty, GetPluginKey(field.PluginSettings.Properties, "RetainSearchCriteria", string.Empty));
						// The last-search values come from the field's own SystemProperties and
						// are renamed. LastSearchIndexesView becomes LastSearchViewName, and the
						// field-name and field-value keys follow the same pattern.
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "LastSearchViewName", string.Empty, GetPluginKey(field.PluginSettings.SystemProperties, "LastSearchIndexesView", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "LastSearchFieldNames", string.Empty, GetPluginKey(field.PluginSettings.SystemProperties, "LastSearchIndexesFieldName", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "LastSearchFieldValues", string.Empty, GetPluginKey(field.PluginSettings.SystemProperties, "LastSearchIndexesFieldValue", string.Empty));
						break;
					case "ADD NOTE":
						field.ConnectorBrowseActionId = "AddNote";
						break;
					case "QUICK ADD PROFILES":
						field.ConnectorBrowseActionId = "ChooseAddProfile";
						break;
			    }

				if (field.EnablePluginValidation)
				{
					// Validation is converted only when plugin validation is on. Its lookup query
					// comes from ValidationProperties, not from Properties.
					field.ConnectorValidationActionId = "IndexValidation";
					SetConnectorKey(field.ConnectorSettings, edrms_type, "ValidateValues", "LookupQuery", string.Empty, GetPluginKey(field.PluginSettings.ValidationProperties, "LookupQuery", string.Empty));
				}

				// The clear runs for both sub-connectors and every browse mode, after every read
				// from the field's plugin keys.
				field.PluginSettings.Clear();
			}

			// This runs after the VelviNix branch. That branch can reassign edrms_type to a
			// VelviNix connector id, so the two branches never both match.
			if (string.Equals(edrms_type, "WebDAV", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug("Remapping settings for 'WebDAV' plugin to 'WebDAV' connector");

				// A missing browse mode counts as "Folders". Any other mode leaves the action id
				// unchanged.
				if (string.Equals(GetPluginKey(field.PluginSettings.Properties, "BrowseMode", "Folders"), "Folders", StringComparison.CurrentCultureIgnoreCase))
				{
					field.ConnectorBrowseActionId = "DocumentAndFolder";
				}

				// DefaultPath is copied whatever the browse mode is, and PluginSettings is then
				// cleared.
				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "DefaultPath", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DefaultPath", string.Empty));

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3287)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			// The fixed id matched here is the one that the step for builds before 3212 assigns.
			// PluginSettings was already cleared there, so this step works only on connector keys.
			if (string.Equals(edrms_type, "iManage.Work", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug($"Remapping settings for '{edrms_type}' connector to respective action providers");

				// This reads connector keys rather than plugin keys, because the build 3212 step
				// already moved the iManage settings to the connector.
				var browse_mode = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", WORKSITE_KFI_PARAM_ID_BROWSE, "Folders")?.ToUpperInvariant();
				// A missing browse key defaults to "Folders". FOLDERS and FILES share the
				// DocumentAndFolderBrowse action and differ only in which of documents and folders
				// can be browsed. CLASSES and SUBCLASSES share DocumentClassSearch.
				switch (browse_mode)
				{
					case "CLASSES":
						field.ConnectorBrowseActionId = "DocumentClassSearch";
						break;
					case "FOLDERS":
						field.ConnectorBrowseActionId = "DocumentAndFolderBrowse";
						// Each call passes the connector default and then the value. For FOLDERS,
						// documents are switched off and folders on, and workspaces stay off.
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseDocuments", "true", "false");
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseFolders", "false", "true");
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseWorkspaces", "false", "false");
						break;
					case "FILES":
						field.ConnectorBrowseActionId = "DocumentAndFolderBrowse";
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseDocuments", "true", "true");
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseFolders", "false", "false");
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseWorkspaces", "false", "false");
						break;
					case "USERS":
						field.ConnectorBrowseActionId = "UserSearch";
						break;
					case "CUSTOM ATTRIBUTE":
						field.ConnectorBrowseActionId = "CustomAttributeSearch";
						break;
					case "LOOKUP VALUE":
						field.ConnectorBrowseActionId = "ObjectPropertyLookup";
						break;
					case "SUBCLASSES":
						field.ConnectorBrowseActionId = "DocumentClassSearch";
						break;
				}
			}
		}

		// Files older than build 3297 that use discovery get optimistic page search turned on.
		if (parent_meta.BuildVersion < 3297 && _config.GetSetting(section_name, $"UseDiscover{suffix}", false))
		{
			// This method never removes UseDiscover, so the flag is still in the config for this
			// check and for the recognition-type step that follows.
			_logger.LogDebug("Enabling optimistic page search for Discovery");
			field.DiscoveryUseOptimisticPageSearch = true;
		}

		if (parent_meta.BuildVersion < 3300)
		{
			// Convert the '\013' which was a Vertical Tab character to CrLf which is Environment.NewLine
			field.OdbcSQLStatement = field.OdbcSQLStatement.Replace("\\013", System.Environment.NewLine);
			// Replace works on the literal backslash sequence stored in the text, not on a control
			// character. These properties are dereferenced with no null guard, so they must hold a
			// string here.
			field.OutputOdbcSQLStatement = field.OutputOdbcSQLStatement.Replace("\\013", System.Environment.NewLine);
			// This pattern uses "\\0x13", unlike the "\\013" used on the other three lines.
			field.ReplaceInputStringFrom = field.ReplaceInputStringFrom.Replace("\\0x13", System.Environment.NewLine);
			field.ValidateOdbcSQLStatement = field.ValidateOdbcSQLStatement.Replace("\\013", System.Environment.NewLine);

			// Grid recognition settings
			if (field.IsGrid)
			{
				// Every grid field is set to show only the Totals summary row, replacing any value
				// it had.
				field.GridVisibleSummaryRows = GridSummaryRowFlags.Totals;
			}

			// The legacy zone flags are checked in a fixed order, and the first flag set wins.
			// Discovery comes before OCR, so a field with both flags is treated as discovery.
			if (_config.GetSetting(section_name, $"IndexUseZoneAsBcrZone{suffix}", false))
			{
				// For example, a field with both the barcode and the OCR flag becomes a barcode
				// zone. A field with none of the seven flags becomes an onscreen text extraction
				// zone.
				field.RecognitionType = RecognitionTypes.UseZoneAsBarcodeZone;
			}
			else if (_config.GetSetting(section_name, $"UseDiscover{suffix}", false))
			{
				field.RecognitionType = RecognitionTypes.UseZoneAsRecommendIcrZone;
			}
			else if (_config.GetSetting(section_name, $"IndexUseZoneAsOcrZone{suffix}", false))
			{
				field.RecognitionType = RecognitionTypes.UseZoneAsOcrZone;
			}
			else if (_config.GetSetting(section_name, $"IndexUseZoneAsIcrZone{suffix}", false))
			{
				field.RecognitionType = RecognitionTypes.UseZoneAsIcrZone;
			}
			else if (_config.GetSetting(section_name, $"IndexUseZoneAsOmrZone{suffix}", false))
			{
				field.RecognitionType = RecognitionTypes.UseZoneAsOmrZone;
			}
			else if (_config.GetSetting(section_name, $"UseZoneAsMicrZone{suffix}", false))
			{
				field.RecognitionType = RecognitionTypes.UseZoneAsMicrZone;
			}
			else if (_config.GetSetting(section_name, $"UseLineMarkRecognition{suffix}", false))
			{
				field.RecognitionType = RecognitionTypes.UseZoneAsLineMarkZone;
			}
			else
			{
				field.RecognitionType = RecognitionTypes.UseZoneAsOnscreenTextExtractionZone;
			}

			// PDF text extraction is restored to the default only for non-grid fields that are
			// neither OCR nor discovery zones. It stays off for the others.
			if (!field.IsGrid && field.RecognitionType != RecognitionTypes.UseZoneAsOcrZone && field.RecognitionType != RecognitionTypes.UseZoneAsRecommendIcrZone)
			{
				// For a file saved between builds 3278 and 3299 the None step did not run, so this
				// line replaces whatever value that file stored with the value from
				// _defaultKfiField.
				field.ExtractPdfText = _defaultKfiField.ExtractPdfText;
			}

			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, EDOCS_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase) || string.Equals(edrms_type, "eDocs6", StringComparison.CurrentCultureIgnoreCase))
			{
				// EDOCS_PLUGIN_NAME selects the 5.X legacy id and the other accepted name selects
				// the 6.X id.
				var connector_id = string.Equals(edrms_type, EDOCS_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase)
					                   ? "AlraVia.eDocs.Legacy.5X"
					                   : "AlraVia.eDocs.Legacy.6X";
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{connector_id}' connector");

				if (UsesAlternativeEdrms(field))
				{
					field.AlternativeEdrms = connector_id;
					// The connection keys are renamed here. The library, user name and password
					// plugin keys named by the EDOCS_ constants become Library, UserId and
					// Password.
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Library", string.Empty, GetPluginKey(field.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_LIBRARY, string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "UserId", string.Empty, GetPluginKey(field.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));
				}

				var browse_type = GetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_BROWSE_MODE, "Folders")?.ToUpperInvariant();
				// A missing browse mode defaults to "Folders" and maps to
				// BrowseDocumentsAndFolders. An unknown mode leaves the action id as it was. Only
				// COLUMN VALUES and TRUSTEES copy the profile form.
				switch (browse_type)
				{
					case "COLUMN VALUES":
						field.ConnectorBrowseActionId = "BrowseColumnValues";
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ProfileForm", string.Empty, GetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_PROFILE_FORM_NAME, string.Empty));
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ColumnName", string.Empty, GetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_COLUMN_NAME, string.Empty));
						break;
					case "FILES":
						field.ConnectorBrowseActionId = "BrowseFileParts";
						break;
					case "FOLDERS":
						field.ConnectorBrowseActionId = "BrowseDocumentsAndFolders";
						// The display value is copied as stored. The plugin-key conversion for
						// builds before 3174 writes this same key as "Yes" or "No".
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayDocuments", string.Empty, GetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_DISPLAY_DOCUMENTS, string.Empty));
						break;
					case "TRUSTEES":
						field.ConnectorBrowseActionId = "BrowseTrustees";
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ProfileForm", string.Empty, GetPluginKey(field.PluginSettings.Properties, EDOCS_KFI_PARAM_ID_PROFILE_FORM_NAME, string.Empty));
						break;
				}

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3307)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "AustralianBusinessRegister", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug($"Remapping settings for '{edrms_type}' connector to respective action providers");

				// The action id is set in every case, replacing any earlier choice. The lookup
				// type key it supersedes is then dropped.
				field.ConnectorBrowseActionId = "AbnDetailsLookup";
				// The ABN lookup type key is superseded by the fixed action id, so it is removed.
				RemoveConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "LookupType");

				if (field.EnablePluginValidation)
				{
					field.ConnectorValidationActionId = "AbnValidation";
					// The validation lookup type is removed only when validation is on. With
					// validation off, that key stays under ValidateValues.
					RemoveConnectorKey(field.ConnectorSettings, edrms_type, "ValidateValues", "LookupType");
				}
			}
		}

		if (parent_meta.BuildVersion < 3312)
		{
			// This fixes fields that were already converted to the SharePoint connector.
			// Claims-based authentication against a sharepoint.com site becomes SharePoint Online
			// credentials.
			if (string.Equals(field.AlternativeEdrms, "Microsoft.SharePoint.2013", StringComparison.OrdinalIgnoreCase) || string.Equals(field.AlternativeEdrms, "Microsoft.SharePoint.2016", StringComparison.OrdinalIgnoreCase))
			{
				// Both keys must already be on the connector. This step uses ordinal comparison,
				// unlike the current-culture comparisons in most steps. For example,
				// "Claims-based" with a site containing the domain text is switched, while any
				// other method is left as it is.
				if (string.Equals(GetConnectorKey(field.ConnectorSettings, field.AlternativeEdrms, "Connection", "AuthenticationMethod", string.Empty), "Claims-based", StringComparison.OrdinalIgnoreCase)
				    && GetConnectorKey(field.ConnectorSettings, field.AlternativeEdrms, "Connection", "Site", string.Empty).Contains("sharepoint.com", StringComparison.OrdinalIgnoreCase))
				{
					_logger.LogDebug("Changing SharePoint authentication method to 'SharePoint Online Credentials'");
					SetConnectorKey(field.ConnectorSettings, field.AlternativeEdrms, "Connection", "AuthenticationMethod", string.Empty, "SharePoint Online Credentials");
				}
			}
		}

		// The "All" date format is renamed to "VARIABLE", compared case-insensitively.
		if (parent_meta.BuildVersion < 3316 && field.IsDate && string.Equals(field.Format, "All", StringComparison.InvariantCultureIgnoreCase))
		{
			field.Format = "VARIABLE";
		}

		if (parent_meta.BuildVersion < 3318)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "DorsaRix", StringComparison.CurrentCultureIgnoreCase) || string.Equals(edrms_type, "InfoRouter", StringComparison.CurrentCultureIgnoreCase))
			{
				// The two accepted names map to two different connector ids. The test is
				// case-insensitive, so any casing of either name matches.
				var connector_id = string.Equals(edrms_type, "DorsaRix", StringComparison.CurrentCultureIgnoreCase) ? "MelriDex" : "infoRouter";
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{connector_id}' connector");

				if (UsesAlternativeEdrms(field))
				{
					field.AlternativeEdrms = connector_id;
					// The host is read from the lowercase plugin key "host" and written as "Host".
					// User name and password are read through the EDOCS_ constants but written
					// under WORKSITE_CONNECTION_PARAM_ID_USERNAME and "Password".
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Host", string.Empty, GetPluginKey(field.PluginSettings.Properties, "host", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "AuthenticationType", string.Empty, GetPluginKey(field.PluginSettings.Properties, "AuthenticationType", string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, EDOCS_CONNECTION_PARAM_ID_PASSWORD, string.Empty));
				}

				// A missing browse type counts as "Folder".
				var browse_type = GetPluginKey(field.PluginSettings.Properties, "browse type", "Folder")?.ToUpperInvariant();
				// A missing browse type gives FOLDER. Several modes read the plugin key "default
				// path" but store it as RootFolder or as FolderPath, depending on the mode.
				switch (browse_type)
				{
					case "ASSOCIATION":
						field.ConnectorBrowseActionId = "AssociateDocuments";
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "RootFolder", string.Empty, GetPluginKey(field.PluginSettings.Properties, "default path", string.Empty));
						break;
					case "DOCUMENT TYPE":
						field.ConnectorBrowseActionId = "BrowseDocumentTypes";
						// DisplayAsList uses a case-sensitive == against CHECKBOX_TRUE and writes
						// "true" or an empty string, unlike the case-insensitive checks in other
						// steps.
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayAsList", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DisplayAsList", string.Empty) == CHECKBOX_TRUE ? "true" : string.Empty);
						break;
					case "FILE":
						field.ConnectorBrowseActionId = "DocumentAndFolderBrowse";
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "RootFolder", string.Empty, GetPluginKey(field.PluginSettings.Properties, "default path", string.Empty));
						// FILE and FOLDER share one action and differ in which selection is
						// switched off. FILE forbids choosing a folder, and FOLDER forbids
						// choosing a document.
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "CanSelectFolder", string.Empty, "false");
						break;
					case "FOLDER":
						field.ConnectorBrowseActionId = "DocumentAndFolderBrowse";
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "RootFolder", string.Empty, GetPluginKey(field.PluginSettings.Properties, "default path", string.Empty));
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "CanSelectDocument", string.Empty, "false");
						break;
					case "IMPORTANCE":
						field.ConnectorBrowseActionId = "SelectImportance";
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayAsList", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DisplayAsList", string.Empty) == CHECKBOX_TRUE ? "true" : string.Empty);
						break;
					case "LOOKUP":
						field.ConnectorBrowseActionId = "BrowseFieldOptions";
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "FolderPath", string.Empty, GetPluginKey(field.PluginSettings.Properties, "default path", string.Empty));
						// The lookup value has the form "field::set", split at the first "::"
						// only. For example, "Name::People" gives the set "People" and the field
						// "Name". A value without "::" leaves the set empty.
						var browse_lookup = GetPluginKey(field.PluginSettings.Properties, "lookup field", string.Empty).Split(new[] { "::" }, 2, StringSplitOptions.None);
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "PropertySet", string.Empty, browse_lookup.ElementAtOrDefault(1) ?? string.Empty);
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "LookupField", string.Empty, browse_lookup.ElementAtOrDefault(0) ?? string.Empty);
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "ReturnAllColumns", string.Empty, GetPluginKey(field.PluginSettings.Properties, "return all columns", string.Empty) == CHECKBOX_TRUE ? "true" : string.Empty);
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "DisplayAsList", string.Empty, GetPluginKey(field.PluginSettings.Properties, "DisplayAsList", string.Empty) == CHECKBOX_TRUE ? "true" : string.Empty);
						break;
					case "WORKFLOW":
						field.ConnectorBrowseActionId = "StartWorkflow";
						SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "FolderPath", string.Empty, GetPluginKey(field.PluginSettings.Properties, "default path", string.Empty));
						break;
				}

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3321)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			const string ConnectorID = "AlraVia.ContentServer";
			if (string.Equals(edrms_type, LIVELINK_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{ConnectorID}' connector");

				if (UsesAlternativeEdrms(field))
				{
					field.AlternativeEdrms = ConnectorID;

					// The plugin key "Host" becomes ServerAddress on the connector. The other
					// connection keys keep their names.
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "ServerAddress", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Host", string.Empty));
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "ImpersonateUser", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ImpersonateUser", string.Empty));
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "AuthenticationMode", string.Empty, GetPluginKey(field.PluginSettings.Properties, "AuthenticationMode", string.Empty));
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "OTDSServiceUrl", string.Empty, GetPluginKey(field.PluginSettings.Properties, "OTDSServiceUrl", string.Empty));
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "ServerVersion", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ServerVersion", string.Empty));
					// RecordsManagement and SecurityClearance are compared with "Disabled" using
					// case-sensitive ==. Only an exact match writes "false", and anything else
					// writes an empty string.
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "UseRecordsManagement", string.Empty, GetPluginKey(field.PluginSettings.Properties, "RecordsManagement", string.Empty) == "Disabled" ? "false" : string.Empty);
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "UseSecurityClearance", string.Empty, GetPluginKey(field.PluginSettings.Properties, "SecurityClearance", string.Empty) == "Disabled" ? "false" : string.Empty);
				}

				var browse_mode = GetPluginKey(field.PluginSettings.Properties, WORKSITE_KFI_PARAM_ID_BROWSE, "Enterprise & Personal Workspaces")?.ToUpperInvariant();
				// A missing browse mode defaults to enterprise and personal workspaces. That value
				// matches no listed case, so it reaches the default branch and shows both
				// workspaces.
				switch (browse_mode)
				{
					case "CATEGORY":
						field.ConnectorBrowseActionId = "BrowseCategories";
						SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowHiddenItems", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ShowHiddenItems", string.Empty) == "Yes" ? "true" : string.Empty);
						break;
					case "CATEGORY ATTRIBUTE POPUP":
						field.ConnectorBrowseActionId = "BrowseCategoryAttributeValues";
						SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "Attribute", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Attribute", string.Empty));
						break;
					case "CLASSIFICATION WORKSPACE":
						field.ConnectorBrowseActionId = "BrowseClassifications";
						break;
					case "LIVELINK MEMBERS":
						field.ConnectorBrowseActionId = "BrowseMembers";
						break;
					case "SECURITY LEVELS":
						field.ConnectorBrowseActionId = "BrowseSecurityLevels";
						break;
					case "SUPPLEMENTAL MARKINGS":
						field.ConnectorBrowseActionId = "BrowseSupplementalMarkings";
						break;
					// Every workspace-style mode, or an unknown one, falls here. The workspace
					// visibility comes first, then the Select option picks the action id.
					default:
						switch (browse_mode)
						{
							case "ENTERPRISE WORKSPACE":
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowEnterpriseWorkspace", "true", "true");
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowPersonalWorkspace", "true", "false");
								break;
							case "ENTERPRISE & PERSONAL WORKSPACES":
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowEnterpriseWorkspace", "true", "true");
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowPersonalWorkspace", "true", "true");
								break;
							case "PERSONAL WORKSPACES":
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowEnterpriseWorkspace", "true", "false");
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowPersonalWorkspace", "true", "true");
								break;
							// Only the specified-folder mode copies a root folder, and it reads it
							// from the plugin key "Folder".
							case "SPECIFIED FOLDER":
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowEnterpriseWorkspace", "true", "false");
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowPersonalWorkspace", "true", "false");
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "RootFolder", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Folder", string.Empty));
								break;
						}

						// A missing Select option defaults to folder-only browsing. An unlisted
						// option leaves the action id unchanged but still writes the hidden-items
						// key.
						var select = GetPluginKey(field.PluginSettings.Properties, "Select", "Folder Only")?.ToUpperInvariant();
						switch (select)
						{
							case "FOLDER ONLY":
								field.ConnectorBrowseActionId = "BrowseDocumentsAndFolders";
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "CanSelectDocument", "false", "false");
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "CanSelectFolder", "true", "true");
								break;
							case "FOLDER OR DOCUMENT":
								field.ConnectorBrowseActionId = "BrowseDocumentsAndFolders";
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "CanSelectDocument", "false", "true");
								SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "CanSelectFolder", "true", "true");
								break;
							case "WORKFLOW ONLY":
								field.ConnectorBrowseActionId = "BrowseWorkflows";
								break;
						}
						// ShowHiddenItems becomes "true" only for an exact "Yes". Any other value
						// writes an empty string.
						SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ShowHiddenItems", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ShowHiddenItems", string.Empty) == "Yes" ? "true" : string.Empty);
						break;
			    }

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3324)
		{
			// grid data tab settings
			field.GridDataRowsInclusionMode = _config.GetSetting(section_name, $"GridShowIncludeRows{suffix}", true)
				                                  ? GridDataInclusionModes.OnlyIncludeNamedRowsInOutputFile
				                                  : GridDataInclusionModes.IncludeEntireGridRegion;
			// GridShowIncludeRows defaults to true, so a file without the key gets the named-rows
			// inclusion mode.
			_config.RemoveSetting(section_name, $"GridShowIncludeRows{suffix}");
		}

		if (parent_meta.BuildVersion < 3327)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "FinancialEdgeNxt", StringComparison.CurrentCultureIgnoreCase))
			{
				// An unknown or missing browse mode maps to BrowseVendors.
				var browse_mode = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseMode", "Select Vendor")?.ToUpperInvariant();
				switch (browse_mode)
				{
					case "SELECT ACCOUNT":
						field.ConnectorBrowseActionId = "BrowseAccounts";
						break;
					case "SELECT PROJECT":
						field.ConnectorBrowseActionId = "BrowseProjects";
						break;
					case "SELECT VENDOR":
					default:
						field.ConnectorBrowseActionId = "BrowseVendors";
						break;
				}

				_logger.LogDebug($"Changed browse action id to '{field.ConnectorBrowseActionId}' for '{edrms_type}' connector");

				// BrowseMode is removed once the action id is set, so a later load has no mode
				// left to convert.
				RemoveConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseMode");
			}
		}

		if (parent_meta.BuildVersion < 3329)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "RaisersEdge", StringComparison.CurrentCultureIgnoreCase))
			{
				// A field that already has a browse action id is left untouched, so one converted
				// earlier keeps its choice.
				if (string.IsNullOrEmpty(field.ConnectorBrowseActionId))
				{
					// The mode is read from connector keys, not plugin keys. The remap for builds
					// before 3174 put it there, and the step for builds before 3253 re-keys it.
					var browse_mode = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseMode", "Constituent")?.ToUpperInvariant();
					switch (browse_mode)
					{
						case "APPEAL":
							field.ConnectorBrowseActionId = "BrowseAppeals";
							break;
						case "CAMPAIGN":
							field.ConnectorBrowseActionId = "BrowseCampaigns";
							break;
						// The default case comes before others in the switch, but C# matches every
						// label first, so default only catches unlisted modes, including a missing
						// mode that defaults to "Constituent".
						default:
							field.ConnectorBrowseActionId = "BrowseConstituents";
							SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "DisplayValueFormat", string.Empty, "{Id}");
							SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "HiddenValueFormat", string.Empty, string.Empty);
							break;
						case "FUND":
							field.ConnectorBrowseActionId = "BrowseFunds";
							break;
						case "PACKAGE":
							field.ConnectorBrowseActionId = "BrowseAppealPackages";
							break;
						case "LOOKUP VALUE":
							field.ConnectorBrowseActionId = "LookupValues";
							break;
					}

					_logger.LogDebug($"Changed browse action id to '{field.ConnectorBrowseActionId}' for '{edrms_type}' connector");

					RemoveConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseMode");
					
					// DisplayAsList is normalised from the checkbox constant to lowercase "true"
					// or "false". A missing value gives "false".
					var display_as_list = string.Equals(GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "DisplayAsList", string.Empty), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase);
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "DisplayAsList", "false", display_as_list ? "true" : "false");
				}
			}
		}

		if (parent_meta.BuildVersion < 3332)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "Therefore", StringComparison.CurrentCultureIgnoreCase))
			{
				_logger.LogDebug("Remapping settings for 'Therefore' plugin to 'Therefore' connector");

				// A missing browse mode reads as empty and so maps to BrowseCategories through the
				// default case.
				var browse_mode = GetPluginKey(field.PluginSettings.Properties, "BrowseMode", string.Empty)?.ToUpperInvariant();
				switch (browse_mode)
				{
					case "SELECT KEYWORD":
						field.ConnectorBrowseActionId = "BrowseKeywords";
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "Category", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Category", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "CaseDefintionNo", string.Empty, GetPluginKey(field.PluginSettings.Properties, "CaseDefintionNo", string.Empty));
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "CategoryField", string.Empty, GetPluginKey(field.PluginSettings.Properties, "CategoryField", string.Empty));
						var display_as_list = string.Equals(GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "DisplayAsList", string.Empty), CHECKBOX_TRUE, StringComparison.CurrentCultureIgnoreCase);
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "DisplayAsList", "false", display_as_list ? "true" : "false");
						break;
					case "SELECT DOCUMENT":
						field.ConnectorBrowseActionId = "BrowseDocuments";
						break;
					case "SELECT CATEGORY":
					default:
						field.ConnectorBrowseActionId = "BrowseCategories";
						break;
				}

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3340)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "Authority6", StringComparison.CurrentCultureIgnoreCase))
			{
				const string ConnectorID = "Ixlevan.Authority";
				_logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{ConnectorID}' connector");

				if (UsesAlternativeEdrms(field))
				{
					// This connector has only two connection keys, ConnectionType and SdkBitness.
					// Both are copied only in the field-level case.
					field.AlternativeEdrms = ConnectorID;

					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "ConnectionType", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ConnectionType", string.Empty));
					SetConnectorKey(field.ConnectorSettings, ConnectorID, "Connection", "SdkBitness", string.Empty, GetPluginKey(field.PluginSettings.Properties, "SdkBitness", string.Empty));
				}

				// This call has no null-conditional, unlike the other browse lookups, so the
				// result of GetPluginKey is used directly.
				var enquiry_function = GetPluginKey(field.PluginSettings.Properties, "EnquiryFunction", string.Empty).ToUpperInvariant();
				// A missing enquiry function reads as empty and, like any unlisted value, becomes
				// BrowseModuleEntityLinks with its link modules copied.
				switch (enquiry_function)
				{
					case "CHOOSE NAR LINK FOR HP TRIM":
						field.ConnectorBrowseActionId = "BrowseNameRegisterLinks";
						SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "NarConfigPath", string.Empty, GetPluginKey(field.PluginSettings.Properties, "NarConfigPath", string.Empty));
						SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "NarDetails", string.Empty, GetPluginKey(field.PluginSettings.Properties, "NarDetails", string.Empty));
						break;
					case "LOOKUP VALUE":
						field.ConnectorBrowseActionId = "LookupModuleEntityData";
						SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "LookupQuery", string.Empty, GetPluginKey(field.PluginSettings.Properties, "LookupQuery", string.Empty));
						SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "ReturnField", string.Empty, GetPluginKey(field.PluginSettings.Properties, "ReturnField", string.Empty));
						break;
					case "CHOOSE LINKS":
					default:
						field.ConnectorBrowseActionId = "BrowseModuleEntityLinks";
						SetConnectorKey(field.ConnectorSettings, ConnectorID, "KfiBrowse", "LinkModules", string.Empty, GetPluginKey(field.PluginSettings.Properties, "LinkModules", string.Empty));
						break;
			    }

				field.PluginSettings.Clear();
			}
		}

		if (parent_meta.BuildVersion < 3353)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			// The match here is ordinal and ignores case. It looks for the records-manager id that
			// the step for builds before 3178 assigned.
			if (string.Equals(edrms_type, RECORDS_MANAGER_CONNECTOR_ID, StringComparison.OrdinalIgnoreCase))
			{
				// This maps the TRIM browse texts set below build 3178 to connector action ids. An
				// unlisted or empty mode becomes BrowseContainers.
				var browse_mode = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseMode", string.Empty)?.ToUpperInvariant();
				switch (browse_mode)
				{
					case "CLASSIFICATION":
						field.ConnectorBrowseActionId = "BrowseClassifications";
						break;
					case "RECORD ACTIONS":
						field.ConnectorBrowseActionId = "BrowseRecordActions";
						break;
					case "CONTAINER RECORD UI":
						field.ConnectorBrowseActionId = "BrowseContainerRecordUi";
						break;
					case "CONTAINERS BY QUERY":
						field.ConnectorBrowseActionId = "BrowseContainersByQuery";
						break;
					case "RETENTION SCHEDULES":
						field.ConnectorBrowseActionId = "BrowseRetentionSchedules";
						break;
					case "LOOKUP SET":
						field.ConnectorBrowseActionId = "BrowseLookupSetItems";
						break;
					case "RECORDS BY QUERY":
						field.ConnectorBrowseActionId = "BrowseRecordsByQuery";
						break;
					case "SECURITY CAVEATS":
						field.ConnectorBrowseActionId = "BrowseSecurityCaveats";
						break;
					case "CONTAINERS BY CLASSIFICATION":
						field.ConnectorBrowseActionId = "BrowseContainersByClassification";
						break;
					case "EXECUTE QUERY":
						field.ConnectorBrowseActionId = "LookupQuery";
						break;
					case "LOCATIONS":
						field.ConnectorBrowseActionId = "BrowseLocations";
						break;
					case "RECORD TYPES":
						field.ConnectorBrowseActionId = "BrowseRecordTypes";
						break;
					case "RECORDS":
						field.ConnectorBrowseActionId = "BrowseRecords";
						break;
					case "SECURITY LEVELS":
						field.ConnectorBrowseActionId = "BrowseSecurityLevels";
						break;
					case "WORKFLOW TEMPLATES":
						field.ConnectorBrowseActionId = "BrowseWorkflowTemplates";
						break;
					case "CONTAINERS":
					default:
						field.ConnectorBrowseActionId = "BrowseContainers";
						break;
			    }

				_logger.LogDebug($"Changed browse action id to '{field.ConnectorBrowseActionId}' for '{edrms_type}' connector");

				// The TRIM browse text is removed after mapping. The action id becomes the only
				// record of the chosen mode.
				RemoveConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseMode");
			}
		}

		// +++ End of builds
		#endregion

		#region new builds
        // +++ Process New builds all separated by 100 for each major number increase

        if (parent_meta.BuildVersion < 4000)
        {
	        // Mandatory OMR zones are made optional.
	        if (field.IsMandatory && field.RecognitionType == RecognitionTypes.UseZoneAsOmrZone)
	        {
		        field.IsMandatory = false;
	        }

	        // A true F3 flag gives StartOfField, and a false or missing flag gives NotAuto. The
	        // key is removed afterwards.
	        var kfi_auto_press_f3 = _config.GetSetting(section_name, $"IndexKfiAutoPressF3{suffix}", false);
	        field.AutoBrowseIntegration = kfi_auto_press_f3 ? AutoBrowseIntegrationWhen.StartOfField : AutoBrowseIntegrationWhen.NotAuto;
	        _config.RemoveSetting(section_name, $"IndexKfiAutoPressF3{suffix}");

            var discovery_engine = _config.GetSetting(section_name, $"DiscoveryEngine{suffix}", 0);
            // Legacy engine values 0 and 1 both become 0, and 2 becomes 1. Other values are left
            // unchanged.
            switch (discovery_engine)
            {
                case 0:
                case 1:
	                // The remapped number is written back to the same config key with
	                // SaveChangedSetting rather than onto the field. For example, a stored 2 is
	                // saved as 1, so anything that reads DiscoveryEngine later sees the new value.
	                _config.SaveChangedSetting(section_name, $"DiscoveryEngine{suffix}", 0, 0);
	                break;
                case 2: 
					_config.SaveChangedSetting(section_name, $"DiscoveryEngine{suffix}", 0, 1);
	                break;
            }
        }

        if (parent_meta.BuildVersion < 4003)
        {
            var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
            if (string.Equals(edrms_type, "SharePoint", StringComparison.CurrentCultureIgnoreCase))
            {
	            const string connector_id = "Microsoft.SharePoint.2016";
                _logger.LogDebug($"Remapping settings for '{edrms_type}' plugin to '{connector_id}' connector");

                // defaults
                field.ConnectorBrowseActionId = string.Empty;

                if (UsesAlternativeEdrms(field))
                {
                    field.AlternativeEdrms = connector_id;
                    // Site and authentication are read into locals first, so the
                    // online-credentials switch can change auth before it is written.
                    var site = GetPluginKey(field.PluginSettings.Properties, "Site", string.Empty);
                    var auth = GetPluginKey(field.PluginSettings.Properties, "AuthenticationMethod", string.Empty);
                    // The check is on ".sharepoint.com" with a leading dot, which is stricter than
                    // the step below build 3312.
                    if (auth.Equals("Claims-based", StringComparison.OrdinalIgnoreCase) && site.Contains(".sharepoint.com", StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.LogDebug("Changing SharePoint authentication method to 'SharePoint Online Credentials'");
                        auth = "SharePoint Online Credentials";
                    }

                    SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Site", string.Empty, site);
                    SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, GetPluginKey(field.PluginSettings.Properties, WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty));
                    SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Password", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Password", string.Empty));
                    SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "Domain", string.Empty, GetPluginKey(field.PluginSettings.Properties, "Domain", string.Empty));
                    SetConnectorKey(field.ConnectorSettings, connector_id, "Connection", "AuthenticationMethod", string.Empty, auth);
                }
                else
                {
                    edrms_type_text = connector_id;
                }

                SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "browse", string.Empty, GetPluginKey(field.PluginSettings.Properties, "browse", string.Empty));
                SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "lookup", string.Empty, GetPluginKey(field.PluginSettings.Properties, "lookup", string.Empty));
                SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "RootFolder", string.Empty, GetPluginKey(field.PluginSettings.Properties, "RootFolder", string.Empty));
                // As in the 2013 and 2016 remap, the browse keys are copied for both cases and
                // PluginSettings is then cleared.
                SetConnectorKey(field.ConnectorSettings, connector_id, "KfiBrowse", "UserGroup", string.Empty, GetPluginKey(field.PluginSettings.Properties, "UserGroup", string.Empty));

                field.PluginSettings.Clear();
            }
        }

		if (parent_meta.BuildVersion < 4008)
		{
			if (_config.SettingExists(section_name, $"ZoomInOnDynamicZone{suffix}"))
			{
				// ZoomInOnZone is set only when the legacy key exists. Otherwise the field keeps
				// its current value.
				field.ZoomInOnZone = _config.GetSetting(section_name, $"ZoomInOnDynamicZone{suffix}", false);
				_config.RemoveSetting(section_name, $"ZoomInOnDynamicZone{suffix}");
			}
		}

		if (parent_meta.BuildVersion < 4013)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			// The id is lowered, so these matches ignore case. Other connectors keep their secrets
			// unchanged.
			switch (edrms_type?.ToLowerInvariant())
			{
				case "box":
				case "dropbox":
				case "google.drive":
				case "microsoft.office365.outlook":
				case "microsoft.onedrive":
				{
					// the connector client secret was stored in clear text, so now it should be encrypted
					var cleartext_secret = GetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "ClientSecret", string.Empty);
					_logger.LogDebug($"Changing {edrms_type} Client Secret from cleartext to encrypted");
					// This runs only once per file, because the build check stops a value that is
					// already encrypted from being encrypted again.
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "ClientSecret", string.Empty, _config.EncryptValue(cleartext_secret));
					break;
				}
			}
		}

		if (parent_meta.BuildVersion < 4043)
		{
			_logger.LogDebug("Upgrading data source connection settings");
			// All three data sources are replaced wholesale. Any values they had before this step
			// are discarded.
			field.LookupDataSource = new DataSourceConnectionSettings();
			// A true OdbcViaLookup flag selects the CsvLookups connector, and anything else
			// selects Odbc. Every data source gets the QueryRows action.
			field.LookupDataSource.ConnectorId = _config.GetSetting(section_name, $"OdbcViaLookup{suffix}", false) ? "CsvLookups" : "Odbc";
			field.LookupDataSource.ConnectorActionId = "QueryRows";
			// The DSN, user id and password keys become DataSourceName, UserId and Password on the
			// new connection settings, each with an empty default.
			field.LookupDataSource.ConnectionSettings.SetValue("DataSourceName", string.Empty, _config.GetSetting(section_name, $"IndexKfiOdbcDSN{suffix}", string.Empty));
			field.LookupDataSource.ConnectionSettings.SetValue("UserId", string.Empty, _config.GetSetting(section_name, $"IndexKfiOdbcUserid{suffix}", string.Empty));
			field.LookupDataSource.ConnectionSettings.SetValue("Password", string.Empty, _config.GetSetting(section_name, $"IndexKfiOdbcPassword{suffix}", string.Empty));
			_config.RemoveSetting(section_name, $"OdbcViaLookup{suffix}");
			_config.RemoveSetting(section_name, $"IndexKfiOdbcDSN{suffix}");
			_config.RemoveSetting(section_name, $"IndexKfiOdbcPassword{suffix}");
			_config.RemoveSetting(section_name, $"IndexKfiOdbcUserid{suffix}");

			field.OutputDataSource = new DataSourceConnectionSettings();
			// The output data source follows the same pattern with its own key names and its own
			// via-lookup flag.
			field.OutputDataSource.ConnectorId = _config.GetSetting(section_name, $"OutputOdbcViaLookup{suffix}", false) ? "CsvLookups" : "Odbc";
			field.OutputDataSource.ConnectorActionId = "QueryRows";
			field.OutputDataSource.ConnectionSettings.SetValue("DataSourceName", string.Empty, _config.GetSetting(section_name, $"OutputOdbcDSN{suffix}", string.Empty));
			field.OutputDataSource.ConnectionSettings.SetValue("UserId", string.Empty, _config.GetSetting(section_name, $"OutputOdbcUserid{suffix}", string.Empty));
			field.OutputDataSource.ConnectionSettings.SetValue("Password", string.Empty, _config.GetSetting(section_name, $"OutputOdbcPassword{suffix}", string.Empty));
			_config.RemoveSetting(section_name, $"OutputOdbcViaLookup{suffix}");
			_config.RemoveSetting(section_name, $"OutputOdbcDSN{suffix}");
			_config.RemoveSetting(section_name, $"OutputOdbcPassword{suffix}");
			_config.RemoveSetting(section_name, $"OutputOdbcUserid{suffix}");

			field.ValidateDataSource = new DataSourceConnectionSettings();
			// The validation data source reads its flag from ValidateOdbcViaLookup and its
			// connection values from keys with the IndexKfiValidateOdbc prefix.
			field.ValidateDataSource.ConnectorId = _config.GetSetting(section_name, $"ValidateOdbcViaLookup{suffix}", false) ? "CsvLookups" : "Odbc";
			field.ValidateDataSource.ConnectorActionId = "QueryRows";
			field.ValidateDataSource.ConnectionSettings.SetValue("DataSourceName", string.Empty, _config.GetSetting(section_name, $"IndexKfiValidateOdbcDSN{suffix}", string.Empty));
			field.ValidateDataSource.ConnectionSettings.SetValue("UserId", string.Empty, _config.GetSetting(section_name, $"IndexKfiValidateOdbcUserid{suffix}", string.Empty));
			field.ValidateDataSource.ConnectionSettings.SetValue("Password", string.Empty, _config.GetSetting(section_name, $"IndexKfiValidateOdbcPassword{suffix}", string.Empty));
			_config.RemoveSetting(section_name, $"ValidateOdbcViaLookup{suffix}");
			_config.RemoveSetting(section_name, $"IndexKfiValidateOdbcDSN{suffix}");
			_config.RemoveSetting(section_name, $"IndexKfiValidateOdbcPassword{suffix}");
			_config.RemoveSetting(section_name, $"IndexKfiValidateOdbcUserid{suffix}");
		}

		if (parent_meta.BuildVersion < 4047)
		{
			// Files older than build 4047 keep the legacy input filter behaviour.
			field.UseLegacyInputFilters = true;
		}

		if (parent_meta.BuildVersion < 4051)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "NetDocuments", StringComparison.CurrentCultureIgnoreCase))
			{
				// Only the SearchWorkspaces action gets the new list and single-result defaults.
				if (string.Equals(field.ConnectorBrowseActionId, "SearchWorkspaces", StringComparison.CurrentCultureIgnoreCase))
				{
					// Each call passes the old default and then the new value. List display is
					// turned on, the search expects a single item, and the fallback shows the
					// available items.
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "DisplayAsList", "false",  "true");
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchResultType", "All Items", "Single Item");
					SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchFallbackAction", "Ignore", "Show Available Items");
				}
			}
		}

		if (parent_meta.BuildVersion < 4075)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "PrimeEcosystem", StringComparison.CurrentCultureIgnoreCase))
			{
				// QueryResultType and ExistingValueAction are set for every field on this
				// connector, whatever action it uses.
				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "QueryResultType", "First Item", "All Items");
				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "ExistingValueAction", "Keep Existing", "Replace Existing");

				// The pipe-separated legacy output fields become brace placeholders joined by
				// "||", with "{id}" appended. For example, "name | code" becomes
				// "{name}||{code}||{id}".
				var output_fields = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "OutputFormat", string.Empty)
						.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
						.Select(x => x.Trim()).Select(x => "{" + x + "}")
						.ToList();
				// "{id}" is always appended, so an empty OutputFormat gives "{id}" on its own.
				output_fields.Add("{id}");

				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "DisplayValueFormat", string.Empty, string.Join("||", output_fields) );
				// The hidden value is written as empty, with "{id}" as the default.
				SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "HiddenValueFormat", "{id}", string.Empty );

				// Each legacy action becomes a search action, and its SearchFilter becomes an
				// equality query on one property. For example, a job filter of 123 gives
				// jobNumber.eq("123"). An unlisted action keeps its id.
				switch (field.ConnectorBrowseActionId?.ToLowerInvariant())
				{
					case "kfijob":
						field.ConnectorBrowseActionId = "SearchJobs";
						var job_number = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchFilter", string.Empty);
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "QueryExpression", string.Empty, "jobNumber.eq(\"" + job_number + "\")");
						break;
					case "kfiworkorder":
						field.ConnectorBrowseActionId = "SearchWorkOrders";
						var wo_number = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchFilter", string.Empty);
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "QueryExpression", string.Empty, "label.eq(\"" + wo_number + "\")");
						break;
					case "kficontact":
						field.ConnectorBrowseActionId = "SearchContacts";
						var contact = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchFilter", string.Empty);
						// A contact filter of exactly 11 digits, once spaces are removed, is
						// treated as an ABN. Anything else is treated as an id. The stored query
						// keeps the original spacing.
						if (Regex.IsMatch(contact.Replace(" ", string.Empty), @"^\d{11}$"))
						{
							SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "QueryExpression", string.Empty, "abn.eq(\"" + contact + "\")");
						}
						else
						{
							SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "QueryExpression", string.Empty, "id.eq(\"" + contact + "\")");
						}
						break;
					case "kfiarinvoice":
						field.ConnectorBrowseActionId = "SearchArInvoices";
						var ar_number = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchFilter", string.Empty);
						SetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "QueryExpression", string.Empty, "invoiceNumber.eq(\"" + ar_number + "\")");
						break;
				}

				// SearchFilter and OutputFormat are removed for every action, including unlisted
				// ones, after all reads from them.
				RemoveConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "SearchFilter");
				RemoveConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "OutputFormat");
			}
		}

		if (parent_meta.BuildVersion < 4079)
		{
			var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
			if (string.Equals(edrms_type, "MFiles", StringComparison.CurrentCultureIgnoreCase))
			{
				// Every field on this connector gets the vault search action, which replaces any
				// other action id.
				field.ConnectorBrowseActionId = "SearchVaultObjects";
			}
		}

		if (parent_meta.BuildVersion < 4094)
		{
			// Grid, OCR, discovery and the listed ICR engines count as recommendation zones. The
			// && binds tighter than ||, so the ICR engine test applies only to ICR zones.
			var is_recommendation = field.IsGrid || field.RecognitionType is RecognitionTypes.UseZoneAsOcrZone or RecognitionTypes.UseZoneAsRecommendIcrZone || field.RecognitionType == RecognitionTypes.UseZoneAsIcrZone && field.IcrEngineType is IcrEngineTypes.ShinglNET or IcrEngineTypes.ShinglOffline;
			// For example, an ICR zone with any other engine is not a recommendation zone and
			// keeps its image settings, while every grid field qualifies whatever its recognition
			// type.
			if (is_recommendation)
			{
				// enable full color scan for recommendations
				if (field.ColourConversion == ColourConversions.NoConversion)
				{
					// Each enhancement is switched on only if it is currently off. A field that
					// already had one enabled keeps the values it chose.
					field.ColourConversion = ColourConversions.EnableImagePreprocessConversion;
					field.ColourRedStart = field.ColourGreenStart = field.ColourBlueStart = 1;
					field.ColourRedReplace = field.ColourGreenReplace = field.ColourBlueReplace = 0;
					// Channel values from 1 to 175 are replaced with 0 on each of red, green and
					// blue.
					field.ColourRedEnd = field.ColourGreenEnd = field.ColourBlueEnd = 175;
				}

                // enable remove lines
                if (field.EnableZoneRemoveLines == false)
                {
	                field.EnableZoneRemoveLines = true;
	                field.RemoveHLinesMinLength = field.RemoveVLinesMinLength = 64;
	                field.RemoveLinesCharacterRepairSize = -1;
	                field.RemoveLinesMinimumAspectRatio = 10;
                }

                // enable despeckle
                if (field.EnableZoneDespeckle == false)
                {
	                field.EnableZoneDespeckle = true;
	                field.ZoneDespecklePixels = 1;
                }

                // enable negate zone for grids if not set
                if (field is { IsGrid: true, NegateZone: NegateTypes.None })
                {
	                // A grid with no negation gets background colour replacement. Non-grid
	                // recommendation zones keep NegateTypes.None.
	                field.NegateZone = NegateTypes.ReplaceBackgroundColour;
                }
        	}
        }

        if (parent_meta.BuildVersion < 4107)
        {
	        // Remap index output selector with grid prompt to id
	        var default_prompt_index = _config.GetSetting(section_name, $"GridDefaultPromptOutputMap{suffix}", -1);
	        // The key is removed straight after the read, because the value is already held in a
	        // local.
	        _config.RemoveSetting(section_name, $"GridDefaultPromptOutputMap{suffix}");
	        // The legacy setting held a list position. A value of -1, or a position outside the
	        // list, gives the empty reference.
	        var default_prompt_item = default_prompt_index > -1 ? field.GridOutputDocuments.ElementAtOrDefault(default_prompt_index) : null;
	        // A matched output document is turned into a reference by ToNamedReference. For
	        // example, position 2 with only two outputs finds nothing and gives EmptyReference.
	        field.GridDefaultPromptOutput = default_prompt_item?.ToNamedReference() ?? NamedObjectReference<GridOutputDocumentConfiguration>.EmptyReference;

	        // ReSharper disable once InconsistentNaming
	        var i = 0;
	        foreach (var grid_field in field.GridInputDocuments)
	        {
		        // The input suffix depends on the document's position, so i has to advance in step
		        // with GridInputDocuments.
		        var input_suffix = GridInputDocumentSuffix(i, suffix);
		        // Each input document's legacy output position is mapped in the same way as the
		        // default prompt. A value of -1, or a position out of range, gives EmptyReference.
		        var output_index = _config.GetSetting(section_name, $"OutputDocumentIndex{input_suffix}", -1);
		        _config.RemoveSetting(section_name, $"OutputDocumentIndex{input_suffix}");
		        var output_doc = output_index > -1 ? field.GridOutputDocuments.ElementAtOrDefault(output_index) : null;
		        grid_field.OutputDocument = output_doc?.ToNamedReference() ?? NamedObjectReference<GridOutputDocumentConfiguration>.EmptyReference;
		        i++;
	        }
        }

        if (parent_meta.BuildVersion < 4126)
        {
	        var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
	        // There is no null guard here, unlike the switch below build 4013, so edrms_type must
	        // not be null at this point.
	        if (edrms_type.Equals("Ixlevan.Authority.Purchases", StringComparison.CurrentCultureIgnoreCase) ||
	            edrms_type.Equals("Ixlevan.Authority.Altitude", StringComparison.CurrentCultureIgnoreCase))
	        {
				// Percolate mode settings for the Ixlevan Authority Connector
				if (string.IsNullOrEmpty(field.ConnectorBrowseActionId))
				{
	                // The mode strings are matched exactly, including case, unlike most steps
	                // here. A missing mode defaults to the GST code search, and an unlisted mode
	                // gives an empty action id.
	                var browse_mode = GetConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseMode", "Select GST Code");
	                field.ConnectorBrowseActionId = browse_mode switch
	                {
		                "Select Creditor" => "SearchCreditors",
		                "Select GST Code" => "SearchGstCodes",
		                "Select Memo Type" => "SearchMemoTypes",
		                "Select Available Purchase Order" => "SearchAvailablePurchaseOrders",
		                "Select Available Purchase Order Line" => "SearchAvailablePurchaseOrderLines",
		                "Select Requisitioner" => "SearchRequisitioners",
		                "Select Held Status Code" => "SearchHeldStatusCodes",
		                "Select Invoice" => "SearchInvoices",
		                _ => string.Empty
	                };
					_logger.LogDebug($"Changed browse action id to '{field.ConnectorBrowseActionId}' for '{edrms_type}' connector");
					RemoveConnectorKey(field.ConnectorSettings, edrms_type, "KfiBrowse", "BrowseMode");
				}

				// Validation mode settings for the Ixlevan Authority Connector
                if (string.IsNullOrEmpty(field.ConnectorValidationActionId))
                {
					// Validation defaults to the invoice lookup when no mode is stored. The mode
					// key is removed after mapping only when no validation action id existed
					// before.
					var validation_mode = GetConnectorKey(field.ConnectorSettings, edrms_type, "ValidateValues", "LookupMode", "Select Invoice");
	                field.ConnectorValidationActionId = validation_mode switch
	                {
		                "Select Creditor" => "ValidateCreditor",
		                "Select GST Code" => "ValidateGstCode",
		                "Select Available Purchase Order" => "ValidateAvailablePurchaseOrder",
		                "Select Available Purchase Order Line" => "ValidateAvailablePurchaseOrderLine",
		                "Select Requisitioner" => "ValidateRequisitioner",
		                "Select Held Status Code" => "ValidateHeldStatusCode",
		                "Select Invoice" => "ValidateInvoice",
		                _ => string.Empty
	                };
					_logger.LogDebug($"Changed validation action id to '{field.ConnectorValidationActionId}' for '{edrms_type}' connector");
					RemoveConnectorKey(field.ConnectorSettings, edrms_type, "ValidateValues", "LookupMode");
				}
			}
        }

        if (parent_meta.BuildVersion < 4147)
        {
	        var edrms_type = UsesAlternativeEdrms(field) ? field.AlternativeEdrms : edrms_type_text;
	        if (string.Equals(edrms_type, "FinancialEdgeNxt", StringComparison.CurrentCultureIgnoreCase))
	        {
		        _logger.LogTrace($"Updating FinancialEdgeNxt connection settings");
		        // A missing client id reads as an empty string, which counts as the inbuilt
		        // registration.
		        var client_id = GetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "ClientId", string.Empty);
		        // An empty client id, or one equal to the marker value, means the inbuilt
		        // registration was used. Its id and secret keys are removed, and any other id is
		        // marked as Custom.
		        if (string.IsNullOrEmpty(client_id) || string.Equals(client_id, "YOUR_PREVIOUS_INBUILT_CLIENT_ID", StringComparison.CurrentCultureIgnoreCase))
		        { // previous built in client id/secret
			        SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "OAuthRegistration", "Inbuilt", "Inbuilt");
			        RemoveConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "ClientId");
			        RemoveConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "ClientSecret");
		        }
		        else
		        { // custom client id/secret
					SetConnectorKey(field.ConnectorSettings, edrms_type, "Connection", "OAuthRegistration", "Inbuilt", "Custom");
		        }
	        }
        }

        // The legacy binarise flag overrides any colour conversion set earlier, including the one
        // from the build 4094 step.
        if (parent_meta.BuildVersion < 5013 && _config.GetSetting(section_name, $"BinariseImage{suffix}", false))
        {
	        // The key is removed only when the flag is true. A false flag stays in the config.
	        field.ColourConversion = ColourConversions.BinariseCustomColours;
	        _config.RemoveSetting(section_name, $"BinariseImage{suffix}");
        }

        if (parent_meta.BuildVersion < 5016)
        {
	        var kfi_auto_press_submit = _config.GetSetting(section_name, $"IndexKfiAutoPressSubmitButton{suffix}", false);
	        // A true submit flag maps to AfterExtractionCompletes, and a false or missing flag
	        // maps to Never. The key is then removed.
	        field.AutoSubmitDocumentWhen = kfi_auto_press_submit ? AutoSubmitDocumentWhen.AfterExtractionCompletes : AutoSubmitDocumentWhen.Never;
	        _config.RemoveSetting(section_name, $"IndexKfiAutoPressSubmitButton{suffix}");
        }

		#endregion
		// All the changes made above reach the caller through the field and _config, both of which
		// outlive this call.
		return results;
	}
}
