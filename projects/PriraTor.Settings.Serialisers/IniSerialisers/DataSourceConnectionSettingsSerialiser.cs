/*
 * Reads, writes and removes a DataSourceConnectionSettings object as flat keys in one section of
 * an IConfigFile, with each key name built by the caller's formatter. Serialise writes ConnectorId
 * and ConnectorActionId only where they differ from a default-constructed instance. It hands the
 * connection profile reference and the two setting dictionaries to their own serialisers and
 * merges the results they return. Deserialise gives the reference and both dictionaries fresh
 * objects before filling them, then runs an upgrade step when the parent metadata asks for one.
 * RemoveSettings deletes the same set of keys.
 */
using PriraTor.Collections.Extensions;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
	internal class DataSourceConnectionSettingsSerialiser
	{
		/// <summary>
		/// A single shared default instance that acts as the baseline for SaveChangedSetting and as
		/// the fallback value for GetSetting, so writing and reading agree on what "unchanged"
		/// means.
		/// </summary>
		private static readonly DataSourceConnectionSettings _defaultDataSourceConnectionSettings = new();

		internal static SerialiseResult Serialise(DataSourceConnectionSettings data_source_connection,
			FormatSettingNameDelegate setting_name_formatter, string section_name, IConfigFile config)
		{
			var result = new SerialiseResult();

			// SAVE CHANGED SETTINGS
			config.SaveChangedSetting(section_name, setting_name_formatter("ConnectorId"),
				_defaultDataSourceConnectionSettings.ConnectorId, data_source_connection.ConnectorId);

			// The reference serialiser gets the same formatter with no extra prefix, so its keys
			// sit beside ConnectorId in the section.
			result.CombineWith(ConnectionProfileReferenceSerialiser.Serialise(data_source_connection.ConnectionProfileReference, setting_name_formatter, section_name, config));

			config.SaveChangedSetting(section_name, setting_name_formatter("ConnectorActionId"),
				_defaultDataSourceConnectionSettings.ConnectorActionId, data_source_connection.ConnectorActionId);

			// Each dictionary gets its own prefix, so its keys come out as the formatted
			// "ConnectionSettings" name plus ".KeyCount", ".KeyName0" and so on, and the two
			// dictionaries cannot collide.
			result.CombineWith(DictionarySerialiser.Serialise(data_source_connection.ConnectionSettings, setting_name_formatter("ConnectionSettings"), section_name, config));

			result.CombineWith(DictionarySerialiser.Serialise(data_source_connection.ActionSettings, setting_name_formatter("ActionSettings"), section_name, config));

			return result;
		}


		internal static DeserialiseResult Deserialise(DataSourceConnectionSettings data_source_connection, FormatSettingNameDelegate setting_name_formatter, string section_name, PrimaryMetaSettings parent_meta, IConfigFile config)
		{
			var result = new DeserialiseResult();

			data_source_connection.ConnectorId = config.GetSetting(section_name, setting_name_formatter("ConnectorId"), _defaultDataSourceConnectionSettings.ConnectorId);
			// Assigning a new object inside the argument means entries from an earlier load are
			// dropped rather than merged with what the file holds.
			result.CombineWith(ConnectionProfileReferenceSerialiser.Deserialise(data_source_connection.ConnectionProfileReference = new ConnectionProfileReference(), setting_name_formatter, section_name, config));
			data_source_connection.ConnectorActionId = config.GetSetting(section_name, setting_name_formatter("ConnectorActionId"), _defaultDataSourceConnectionSettings.ConnectorActionId);
			// Fresh ConnectorSettings objects are needed because DictionarySerialiser.Deserialise
			// uses Add, which would throw on a name already present from a previous load.
			result.CombineWith(DictionarySerialiser.Deserialise(data_source_connection.ConnectionSettings = new ConnectorSettings(), setting_name_formatter("ConnectionSettings"), section_name, config));
			result.CombineWith(DictionarySerialiser.Deserialise(data_source_connection.ActionSettings = new ConnectorSettings(), setting_name_formatter("ActionSettings"), section_name, config));

			// The upgrade runs only after every field has been loaded, so it sees the values read
			// from the file.
			if (parent_meta.NeedsUpgrade)
			{
				result.CombineWith(UpgradeSettings(data_source_connection, setting_name_formatter, section_name, parent_meta));
			}

			return result;
		}

		private static DeserialiseResult UpgradeSettings(DataSourceConnectionSettings data_source_connection, FormatSettingNameDelegate setting_name_formatter, string section_name,
			PrimaryMetaSettings parent_meta)
		{
			var result = new DeserialiseResult();

			return result;
		}

		internal static RemoveObjectResult RemoveSettings(FormatSettingNameDelegate setting_name_formatter, string section_name, IConfigFile config)
		{
			var result = new RemoveObjectResult();

			config.RemoveSetting(section_name, setting_name_formatter("ConnectorId"));

			config.RemoveSetting(section_name, setting_name_formatter("ConnectorActionId"));

			ConnectionProfileReferenceSerialiser.RemoveSettings(setting_name_formatter, section_name, config);
			DictionarySerialiser.RemoveSettings(setting_name_formatter("ConnectionSettings"), section_name, config);
			DictionarySerialiser.RemoveSettings(setting_name_formatter("ActionSettings"), section_name, config);

			return result;
		}
	}
}
