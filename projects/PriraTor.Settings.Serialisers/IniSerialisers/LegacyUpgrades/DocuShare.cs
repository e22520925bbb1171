/*
 * Moves legacy DocuShare keys in a job or upload section into the plugin property set and then
 * deletes the old keys. Each method acts only when its legacy server URL key exists, and the key
 * names differ between the two: "DocuShareServerUrl" and "DocuShareUser" for jobs,
 * "DocuShareServerURL" and "DocuShareUserId" for uploads. The job upgrade copies the connection
 * settings, the global-connection flag, the output settings and three custom-field groups. The
 * upload upgrade copies only the connection settings. Since the trigger key is removed at the end,
 * running an upgrade again on the same section does nothing.
 */
using System;
using Microsoft.Extensions.Logging;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers.LegacyUpgrades;

internal class DocuShare
{
	/// <summary>
	/// Assigned to the job's IntegrationType or the upload's EdrmsTab, and compared with the global
	/// "EdrmsIntegrationType" setting to decide whether the global connection applies.
	/// </summary>
	internal const string DOCUSHARE_PLUGIN_NAME = "DocuShare";

	/// <summary>
	/// Connection property names written by both upgrade methods.
	/// </summary>
	internal const string CONNECTION_PARAM_ID_SERVER = "Server";
	internal const string CONNECTION_PARAM_ID_DOMAIN = "Domain";
	internal const string CONNECTION_PARAM_ID_USERNAME = "Username";
	internal const string CONNECTION_PARAM_ID_PASSWORD = "Password";
	internal const string CONNECTION_PARAM_ID_PROXY_ADDRESS = "ProxyAddress";

	/// <summary>
	/// Output property names are numbered 1 to 3, while the legacy keys they come from are numbered
	/// 0 to 2.
	/// </summary>
	private const string OUTPUT_PARAM_ID_OBJECT_TYPE = "ObjectType";
	private const string OUTPUT_PARAM_ID_DEFAULT_COLLECTION = "DefaultCollection";
	private const string OUTPUT_PARAM_ID_AUTO_SAVE = "AutoSaveDocument";
	private const string OUTPUT_PARAM_ID_FIELD_NAME1 = "CustomFieldName1";
	private const string OUTPUT_PARAM_ID_FIELD_TYPE1 = "CustomFieldType1";
	private const string OUTPUT_PARAM_ID_FIELD_VALUE1 = "CustomFieldDefaultValues1";
	private const string OUTPUT_PARAM_ID_FIELD_MAXLENGTH1 = "CustomFieldMaxLength1";
	private const string OUTPUT_PARAM_ID_FIELD_MANDATORY1 = "CustomFieldMandatory1";
	private const string OUTPUT_PARAM_ID_FIELD_NAME2 = "CustomFieldName2";
	private const string OUTPUT_PARAM_ID_FIELD_TYPE2 = "CustomFieldType2";
	private const string OUTPUT_PARAM_ID_FIELD_VALUE2 = "CustomFieldDefaultValues2";
	private const string OUTPUT_PARAM_ID_FIELD_MAXLENGTH2 = "CustomFieldMaxLength2";
	private const string OUTPUT_PARAM_ID_FIELD_MANDATORY2 = "CustomFieldMandatory2";
	private const string OUTPUT_PARAM_ID_FIELD_NAME3 = "CustomFieldName3";
	private const string OUTPUT_PARAM_ID_FIELD_TYPE3 = "CustomFieldType3";
	private const string OUTPUT_PARAM_ID_FIELD_VALUE3 = "CustomFieldDefaultValues3";
	private const string OUTPUT_PARAM_ID_FIELD_MAXLENGTH3 = "CustomFieldMaxLength3";
	private const string OUTPUT_PARAM_ID_FIELD_MANDATORY3 = "CustomFieldMandatory3";

	internal const string KFI_PARAM_ID_BROWSE_FOLDER = "BrowseFolder";
	internal const string KFI_PARAM_ID_CREATE_FOLDER = "CreateFolder";
	internal const string KFI_PARAM_ID_PREPEND_FILE = "PrependFile";
	internal const string KFI_PARAM_ID_APPEND_FILE = "AppendFile";
	internal const string KFI_PARAM_ID_REPLACE_FILE = "ReplaceFile";

	internal const string KFI_PARAM_ID_BROWSE_LOOKUP_FIELD = "BrowseLookupField";
	internal const string KFI_PARAM_ID_LOOKUP_FIELD = "LookupField";
	internal const string KFI_PARAM_ID_PARENT_FOLDER = "ParentFolder";
	internal const string KFI_PARAM_ID_SEARCH_RETURN_TYPE = "SearchReturnType";

	/// <summary>
	/// Any exception is logged rather than thrown to the caller.
	/// </summary>
	internal static void UpgradeDocuShareJobSettings(JobConfiguration job, string section_name, IConfigFile config, ILogger logger)
	{
		try
		{
			// The server URL key is the trigger. Removing it at the end is what stops a second
			// conversion.
			if (config.SettingExists(section_name, "DocuShareServerUrl"))
			{
				logger.LogDebug("Converting Job DocuShare settings to DocuShare plugin");
				// Set before any values are read, so it stays set even if a later step throws.
				job.IntegrationType = DOCUSHARE_PLUGIN_NAME;

				var domain = config.GetSetting(section_name, "DocuShareDomain", string.Empty);
				var username = config.GetSetting(section_name, "DocuShareUser", string.Empty);

				if (string.IsNullOrEmpty(domain) && username.Contains('\\'))
				{
					var user_array = username.Split(new char[] { '\\' }, 2);
					domain = user_array[0];
					username = user_array[1];
				}

				// Connection (Also shared with 'Destination Integration Server')
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_SERVER, string.Empty, config.GetSetting(section_name, "DocuShareServerUrl", string.Empty));
				// Domain and username come from the split above, not straight from the file.
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_DOMAIN, string.Empty, domain);
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_USERNAME, string.Empty, username);
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_PASSWORD, string.Empty, config.GetSetting(section_name, "DocuSharePassword", string.Empty));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, CONNECTION_PARAM_ID_PROXY_ADDRESS, string.Empty, config.GetSetting(section_name, "DocuShareProxyAddress", string.Empty));

				// Case-insensitive with the current culture. The fallback "(None)" never matches,
				// so a missing global setting means no global connection.
				var use_global_connection = string.Equals(config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), DOCUSHARE_PLUGIN_NAME, StringComparison.CurrentCultureIgnoreCase);
				// The flag is saved in both cases against a default of false, unlike the upload
				// upgrade, which writes only true.
				config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, use_global_connection);

				// Output Tab
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_OBJECT_TYPE, string.Empty, config.GetSetting(section_name, "DocuShareObjectType", string.Empty));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_DEFAULT_COLLECTION, string.Empty, config.GetSetting(section_name, "DefaultDocuShareCollection", string.Empty));
				// Legacy booleans become the strings "CheckBox:Checked" or "CheckBox:Unchecked"; a
				// missing key counts as unchecked.
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_AUTO_SAVE, string.Empty, config.GetSetting(section_name, "DocuShareAutoSave", false) ? "CheckBox:Checked" : "CheckBox:Unchecked");
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_NAME1, string.Empty, config.GetSetting(section_name, "DocushareCustomName0", string.Empty));
				// Legacy index 0 maps to field 1. A missing type becomes "String" and a missing
				// max length becomes "0".
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_TYPE1, string.Empty, config.GetSetting(section_name, "DocushareCustomType0", "String"));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_VALUE1, string.Empty, config.GetSetting(section_name, "DocushareCustomDefaults0", string.Empty));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_MAXLENGTH1, string.Empty, config.GetSetting(section_name, "DocushareCustomLength0", "0"));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_MANDATORY1, string.Empty, config.GetSetting(section_name, "MandatoryDocushareCustomField0", false) ? "CheckBox:Checked" : "CheckBox:Unchecked");
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_NAME2, string.Empty, config.GetSetting(section_name, "DocushareCustomName1", string.Empty));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_TYPE2, string.Empty, config.GetSetting(section_name, "DocushareCustomType1", "String"));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_VALUE2, string.Empty, config.GetSetting(section_name, "DocushareCustomDefaults1", string.Empty));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_MAXLENGTH2, string.Empty, config.GetSetting(section_name, "DocushareCustomLength1", "0"));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_MANDATORY2, string.Empty, config.GetSetting(section_name, "MandatoryDocushareCustomField1", false) ? "CheckBox:Checked" : "CheckBox:Unchecked");
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_NAME3, string.Empty, config.GetSetting(section_name, "DocushareCustomName2", string.Empty));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_TYPE3, string.Empty, config.GetSetting(section_name, "DocushareCustomType2", "String"));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_VALUE3, string.Empty, config.GetSetting(section_name, "DocushareCustomDefaults2", string.Empty));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_MAXLENGTH3, string.Empty, config.GetSetting(section_name, "DocushareCustomLength2", "0"));
				IniSerialiser.SetPluginKey(job.PluginSettings.Properties, OUTPUT_PARAM_ID_FIELD_MANDATORY3, string.Empty, config.GetSetting(section_name, "MandatoryDocushareCustomField2", false) ? "CheckBox:Checked" : "CheckBox:Unchecked");

				// Delete settings that may interfere with this plugin
				config.RemoveSetting(section_name, "DocuShareDomain");
				// Removal comes after every read; removing earlier would lose the values being
				// copied. The global "EdrmsIntegrationType" in the Settings section is left in
				// place.
				config.RemoveSetting(section_name, "DocuShareUser");
				config.RemoveSetting(section_name, "DocuShareServerUrl");
				config.RemoveSetting(section_name, "DocuSharePassword");
				config.RemoveSetting(section_name, "DocuShareProxyAddress");
				config.RemoveSetting(section_name, "DocuShareObjectType");
				config.RemoveSetting(section_name, "DefaultDocuShareCollection");
				config.RemoveSetting(section_name, "DocuShareAutoSave");
				config.RemoveSetting(section_name, "DocushareCustomName0");
				config.RemoveSetting(section_name, "DocushareCustomType0");
				config.RemoveSetting(section_name, "DocushareCustomDefaults0");
				config.RemoveSetting(section_name, "DocushareCustomLength0");
				config.RemoveSetting(section_name, "MandatoryDocushareCustomField0");
				config.RemoveSetting(section_name, "DocushareCustomName1");
				config.RemoveSetting(section_name, "DocushareCustomType1");
				config.RemoveSetting(section_name, "DocushareCustomDefaults1");
				config.RemoveSetting(section_name, "DocushareCustomLength1");
				config.RemoveSetting(section_name, "MandatoryDocushareCustomField1");
				config.RemoveSetting(section_name, "DocushareCustomName2");
				config.RemoveSetting(section_name, "DocushareCustomType2");
				config.RemoveSetting(section_name, "DocushareCustomDefaults2");
				config.RemoveSetting(section_name, "DocushareCustomLength2");
				config.RemoveSetting(section_name, "MandatoryDocushareCustomField2");
			}
		}
		catch (Exception ex)
		{
			// Changes made before the exception, such as properties already set or keys already
			// removed, are not rolled back.
			logger.LogError("{ex}", ex);
		}
	}

	/// <summary>
	/// Has no try/catch, so exceptions reach the caller. Only connection settings are converted.
	/// </summary>
	internal static void UpgradeDocuShareUploadSettings(UploadConfiguration upload, string section_name, IConfigFile config, ILogger logger)
	{
		if (config.SettingExists(section_name, "DocuShareServerURL"))
		{
			logger.LogDebug("Converting Upload DocuShare settings to DocuShare plugin");
			upload.EdrmsTab = DOCUSHARE_PLUGIN_NAME;

			var domain = config.GetSetting(section_name, "DocuShareDomain", string.Empty);
			var username = config.GetSetting(section_name, "DocuShareUserId", string.Empty);

			// Here a whitespace-only domain also counts as missing, so the username is split in
			// that case too.
			if (string.IsNullOrWhiteSpace(domain) && username.Contains('\\'))
			{
				var user_array = username.Split(new char[] { '\\' }, 2);
				domain = user_array[0];
				username = user_array[1];
			}

			IniSerialiser.SetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_SERVER, string.Empty, config.GetSetting(section_name, "DocuShareServerURL", string.Empty));
			IniSerialiser.SetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_DOMAIN, string.Empty, domain);
			IniSerialiser.SetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_USERNAME, string.Empty, username);
			IniSerialiser.SetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_PASSWORD, string.Empty, config.GetSetting(section_name, "DocuSharePassword", string.Empty));
			IniSerialiser.SetPluginKey(upload.PluginSettings.Properties, CONNECTION_PARAM_ID_PROXY_ADDRESS, string.Empty, config.GetSetting(section_name, "DocuShareProxyAddress", string.Empty));

			// Compares with the invariant culture and writes the flag only when it is true.
			// Otherwise the section is left as it was.
			if (string.Equals(config.GetSetting("Settings", "EdrmsIntegrationType", "(None)"), DOCUSHARE_PLUGIN_NAME, StringComparison.InvariantCultureIgnoreCase))
			{
				config.SaveChangedSetting(section_name, "PluginUseGlobalConnection", false, true);
			}

			// Delete settings that may interfere with this plugin
			config.RemoveSetting(section_name, "DocuShareDomain");
			// Only the five connection keys are removed.
			config.RemoveSetting(section_name, "DocuShareUserId");
			config.RemoveSetting(section_name, "DocuShareServerURL");
			config.RemoveSetting(section_name, "DocuSharePassword");
			config.RemoveSetting(section_name, "DocuShareProxyAddress");
		}
	}
}
