/*
 * Stores a string dictionary as numbered keys under a prefix: "<prefix>.KeyCount", plus
 * "<prefix>.KeyName<i>" and "<prefix>.KeyValue<i>" for i from 0. Serialise removes stale numbered
 * pairs left by a longer earlier save, then rewrites every pair. Deserialise reads back as many
 * pairs as the stored count gives and unescapes each value. RemoveSettings deletes the pairs and
 * then the count. GetValue and SetValue work on the dictionary in memory and keep an entry only
 * while it differs from its default.
 */
using System.Collections.Generic;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

internal class DictionarySerialiser
{
	private static string GetCountKey(string setting_prefix) { return setting_prefix + ".KeyCount"; }
	private static string GetItemNameKey(string setting_prefix, int index) { return $"{setting_prefix}.KeyName{index}"; }
	private static string GetItemValueKey(string setting_prefix, int index) { return $"{setting_prefix}.KeyValue{index}"; }

	internal static SerialiseResult Serialise(IDictionary<string, string> dictionary, string setting_prefix, string section_name, IConfigFile config)
	{
		var result = new SerialiseResult();

		// REMOVE ENTRIES BEYOND THE CURRENT COUNT
		var count = config.GetSetting(section_name, GetCountKey(setting_prefix), 0);
		// Counts down from the stored count. For example, a file with KeyCount 5 and a dictionary
		// of 3 entries loses indices 4 and 3, and indices 0 to 2 are then overwritten below.
		while (count > dictionary.Count)
		{
			count--;
			config.RemoveSetting(section_name, GetItemNameKey(setting_prefix, count));
			config.RemoveSetting(section_name, GetItemValueKey(setting_prefix, count));
		}

		// SAVE NEW ENTRIES - THAT ARE CHANGED FROM THE FILE
		config.SaveChangedSetting(section_name, GetCountKey(setting_prefix), 0, dictionary.Count);
		// Indices follow the dictionary's enumeration order, so a given name may sit at a
		// different index after each save.
		var index = 0;
		foreach (var key_value in dictionary)
		{
			config.SaveSetting(section_name, GetItemNameKey(setting_prefix, index), key_value.Key);
			// Only values are escaped, and Deserialise unescapes only values; names are stored as
			// they are.
			config.SaveSetting(section_name, GetItemValueKey(setting_prefix, index), IniSerialiser.EscapeText(key_value.Value));
			index++;
		}

		return result;
	}



	internal static DeserialiseResult Deserialise(IDictionary<string, string> dictionary, string setting_prefix, string section_name, IConfigFile config)
	{
		var result = new DeserialiseResult();

		var count = config.GetSetting(section_name, GetCountKey(setting_prefix), 0);
		for (var index = 0; index < count; index++)
		{
			// Each pair has its own try, so a duplicate name (Add throws) is recorded as an error
			// and the remaining pairs still load.
			try
			{
				var name = config.GetSetting(section_name, GetItemNameKey(setting_prefix, index), string.Empty) ?? string.Empty;
				var value = config.GetSetting(section_name, GetItemValueKey(setting_prefix, index), string.Empty) ?? string.Empty;

				dictionary.Add(name, IniSerialiser.UnescapeText(value));
			}
			catch (System.Exception ex)
			{
				result.ErrorMessages.Add(ex.Message);
			}
		}

		return result;
	}

	/// <summary>
	/// The count key itself is removed as well.
	/// </summary>
	internal static RemoveObjectResult RemoveSettings(string setting_prefix, string section_name, IConfigFile config)
	{
		var result = new RemoveObjectResult();

		var count = config.GetSetting(section_name, GetCountKey(setting_prefix), 0);
		// Removes pairs from the highest index down to 0, recording any failure and carrying on,
		// before the count key is removed last.
		while (count > 0)
		{
			count--;

			try
			{
				config.RemoveSetting(section_name, GetItemNameKey(setting_prefix, count));
				config.RemoveSetting(section_name, GetItemValueKey(setting_prefix, count));
			}
			catch (System.Exception ex)
			{
				result.ErrorMessages.Add(ex.Message);
			}
		}

		try
		{
			config.RemoveSetting(section_name, GetCountKey(setting_prefix));
		}
		catch (System.Exception ex)
		{
			result.ErrorMessages.Add(ex.Message);
		}

		return result;
	}

	public static string GetValue(IDictionary<string, string> dictionary, string name, string default_value)
	{
		return dictionary.TryGetValue(name, out var value) ? value : default_value;
	}

	public static void SetValue(IDictionary<string, string> dictionary, string name, string default_value, string value)
	{
		// Null and empty count as equal. A value equal to the default removes the entry, so the
		// dictionary holds only non-default settings.
		if ((value ?? string.Empty) != (default_value ?? string.Empty))
		{
			dictionary[name] = value ?? string.Empty;
		}
		else
		{
			if (dictionary.ContainsKey(name))
			{
				dictionary.Remove(name);
			}
		}
	}
}
