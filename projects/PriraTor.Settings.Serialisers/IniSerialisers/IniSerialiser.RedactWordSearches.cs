/*
 * Stores a list of redact word searches in one ini section as numbered groups of keys, with a
 * count key telling how many groups exist. Each entry's keys share a prefix built from its index,
 * and the shared connector routines store its connector settings under the same prefix. Saving
 * deletes groups beyond the new count, then writes the count and every entry. Loading creates that
 * many blank entries and fills each by index. When the parent metadata needs an upgrade, a legacy
 * pipe-delimited list key is converted into entries and then deleted.
 */
using PriraTor.Configuration.Models;
using PriraTor.Configuration.Serialisers;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
	/// <summary>
	/// Index 2 gives "RedactWordSearch2.", so that entry's colour lives under
	/// "RedactWordSearch2.Colour".
	/// </summary>
	private static string RedactWordSearchSettingsPrefix(int index)
	{
		return $"RedactWordSearch{index}.";
	}

	/// <summary>
	/// Colour, Pages and Trigger are written as their int values and read back by casting, so the
	/// numeric values of those enums are what the file holds.
	/// </summary>
	internal SerialiseResult Serialise(RedactWordSearchConfiguration word_search, int index, string section_name)
	{
		var result = new SerialiseResult();

		var prefix = RedactWordSearchSettingsPrefix(index);

		// Save the settings object into the ini file
		_config.SaveChangedSetting(section_name, $"{prefix}Colour", (int)_defaultRedactWordSearch.Colour, (int)word_search.Colour);
		_config.SaveChangedSetting(section_name, $"{prefix}ConnectorActionId", _defaultRedactWordSearch.ConnectorActionId, word_search.ConnectorActionId);
		_config.SaveChangedSetting(section_name, $"{prefix}ConnectorId", _defaultRedactWordSearch.ConnectorId, word_search.ConnectorId);
		_config.SaveChangedSetting(section_name, $"{prefix}IsRegex", _defaultRedactWordSearch.IsRegex, word_search.IsRegex);
		_config.SaveChangedSetting(section_name, $"{prefix}Name", _defaultRedactWordSearch.Name, word_search.Name);
		_config.SaveChangedSetting(section_name, $"{prefix}Pages", (int)_defaultRedactWordSearch.Pages, (int)word_search.Pages);
		_config.SaveChangedSetting(section_name, $"{prefix}ReasonCode", _defaultRedactWordSearch.ReasonCode, word_search.ReasonCode);
		_config.SaveChangedSetting(section_name, $"{prefix}SearchText", _defaultRedactWordSearch.SearchText, word_search.SearchText);
		_config.SaveChangedSetting(section_name, $"{prefix}Trigger", (int)_defaultRedactWordSearch.Trigger, (int)word_search.Trigger);

		result.CombineWith(SerialiseConnectorSettings(word_search.ConnectorSettings, prefix, section_name));

		return result;
	}

	internal DeserialiseResult Deserialise(RedactWordSearchConfiguration word_search, int index, string section_name, PrimaryMetaSettings parent_meta)
	{
		var result = new DeserialiseResult();

		var prefix = RedactWordSearchSettingsPrefix(index);

		// The stored int is cast straight to the enum, so a number outside the defined members is
		// kept as it is.
		word_search.Colour = (RedactColour)_config.GetSetting(section_name, $"{prefix}Colour", (int)_defaultRedactWordSearch.Colour);
		word_search.ConnectorActionId = _config.GetSetting(section_name, $"{prefix}ConnectorActionId", _defaultRedactWordSearch.ConnectorActionId);
		word_search.ConnectorId = _config.GetSetting(section_name, $"{prefix}ConnectorId", _defaultRedactWordSearch.ConnectorId);
		word_search.IsRegex = _config.GetSetting(section_name, $"{prefix}IsRegex", _defaultRedactWordSearch.IsRegex);
		word_search.Name = _config.GetSetting(section_name, $"{prefix}Name", _defaultRedactWordSearch.Name);
		word_search.Pages = (RedactPages)_config.GetSetting(section_name, $"{prefix}Pages", (int)_defaultRedactWordSearch.Pages);
		word_search.ReasonCode = _config.GetSetting(section_name, $"{prefix}ReasonCode", _defaultRedactWordSearch.ReasonCode);
		word_search.SearchText = _config.GetSetting(section_name, $"{prefix}SearchText", _defaultRedactWordSearch.SearchText);
		word_search.Trigger = (RedactTriggers)_config.GetSetting(section_name, $"{prefix}Trigger", (int)_defaultRedactWordSearch.Trigger);

		result.CombineWith(DeserialiseConnectorSettings(word_search.ConnectorSettings, prefix, section_name, parent_meta));

		return result;
	}

	private RemoveObjectResult RemoveRedactWordSearch(int index, string section_name)
	{
		var result = new RemoveObjectResult();

		var prefix = RedactWordSearchSettingsPrefix(index);

		_config.RemoveSetting(section_name, $"{prefix}Colour");
		// ConnectionSettingsLocation is cleared here although the serialiser above never writes
		// it, so any value already stored under that key is removed too.
		_config.RemoveSetting(section_name, $"{prefix}ConnectionSettingsLocation");
		_config.RemoveSetting(section_name, $"{prefix}ConnectorActionId");
		_config.RemoveSetting(section_name, $"{prefix}ConnectorId");
		_config.RemoveSetting(section_name, $"{prefix}IsRegex");
		_config.RemoveSetting(section_name, $"{prefix}Name");
		_config.RemoveSetting(section_name, $"{prefix}Pages");
		_config.RemoveSetting(section_name, $"{prefix}ReasonCode");
		_config.RemoveSetting(section_name, $"{prefix}SearchText");
		_config.RemoveSetting(section_name, $"{prefix}Trigger");
		// Connector settings sit under the same prefix and are cleared by the shared connector
		// routine.
		result.CombineWith(RemoveConnectorSettings(prefix, section_name));

		return result;
	}

	/// <summary>
	/// Example: a stored count of 5 and a list of 3 removes groups 4 and then 3, counting down,
	/// then saves 3 and rewrites groups 0 to 2. A null list counts as 0, which removes every group
	/// and skips the write loop.
	/// </summary>
	internal SerialiseResult Serialise(List<RedactWordSearchConfiguration> word_searches, string section_name)
	{
		var result = new SerialiseResult();

		// RedactWordSearch items
		const string count_name = "RedactWordSearchCount";
		var old_item_count = _config.GetSetting(section_name, count_name, 0);
		var new_item_count = word_searches?.Count ?? 0;

		while (old_item_count > new_item_count)
		{
			old_item_count--;
			var remove_result = RemoveRedactWordSearch(old_item_count, section_name);
			// Only the error messages from each removal are copied into the result.
			result.ErrorMessages.AddRange(remove_result.ErrorMessages);
		}

		_config.SaveChangedSetting(section_name, count_name, 0, new_item_count);

		for (var index = 0; index < new_item_count; index++)
		{
			result.CombineWith(Serialise(word_searches[index], index, section_name));
		}

		return result;
	}

	internal DeserialiseResult Deserialise(List<RedactWordSearchConfiguration> word_searches, string section_name, PrimaryMetaSettings parent_meta)
	{
		var result = new DeserialiseResult();

		// Read the total number of word_searches
		const string count_name = "RedactWordSearchCount";
		var item_count = _config.GetSetting(section_name, count_name, 0);
		// Blank entries are appended, not substituted. The loop below reads by position from 0, so
		// the list is expected to be empty on entry; otherwise its existing entries receive the
		// first stored groups.
		word_searches.AddRange(Enumerable.Range(0, item_count).Select(i => new RedactWordSearchConfiguration()));

		for (var index = 0; index < word_searches.Count; index++)
		{
			result.CombineWith(Deserialise(word_searches[index], index, section_name, parent_meta));
		}

		// Legacy entries are converted after the numbered groups are read, so they land after them
		// in the list.
		if (parent_meta.NeedsUpgrade)
		{
			result.CombineWith(UpgradeSettings(word_searches, section_name, parent_meta));
		}

		return result;
	}

	/// <summary>
	/// Removes groups from count-1 down to 0 and then the count key itself. A missing count reads
	/// as 0, and then only the count key is removed.
	/// </summary>
	private RemoveObjectResult RemoveAllRedactWordSearchs(string section_name)
	{
		var result = new RemoveObjectResult();

		// RedactWordSearch items
		const string count_name = "RedactWordSearchCount";
		var old_item_count = _config.GetSetting(section_name, count_name, 0);

		while (old_item_count > 0)
		{
			old_item_count--;
			result.CombineWith(RemoveRedactWordSearch(old_item_count, section_name));
		}

		_config.RemoveSetting(section_name, count_name);

		return result;
	}

	private DeserialiseResult UpgradeSettings(List<RedactWordSearchConfiguration> word_searches, string section_name, PrimaryMetaSettings parent_meta)
	{
		var result = new DeserialiseResult();

		try
		{
			_logger.LogDebug($"Checking if any RedactWordSearch setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");
			// Below build 3241 the searches were held in one list setting named
			// RedactWordSearches. Each non-empty element is converted and appended, and the whole
			// key is removed afterwards.
			if (parent_meta.BuildVersion < 3241)
			{
				//Migrate legacy RedactWordSearches setting if needed
				var legacy_redact_words_searches = _config.GetSetting(section_name, "RedactWordSearches", (IList<string>)new List<string>()).Where(s => !string.IsNullOrEmpty(s)).ToList();
				foreach (var legacy_redactItem in legacy_redact_words_searches)
				{
					// A legacy element has the form pages|colour|text|reason, and fields after the
					// fourth are ignored. For example, "all|red|\d{4}|R1" becomes Pages All,
					// Colour Red, SearchText "\d{4}" marked as a regex, and ReasonCode "R1".
					var items = legacy_redactItem.Split('|');
					// Names follow the list length at that moment, so with two searches already
					// loaded the next converted one is called "Word Search 3".
					if (items.Length > 3)
					{
						//Build redact word search item from legacy item
						RedactWordSearchConfiguration redactWordSearch = new()
						{
							Name = $"Word Search {word_searches.Count + 1}",
						};

						// Matching is case-insensitive, and an unmatched value leaves the property
						// at the default of a new RedactWordSearchConfiguration.
						switch (items[0].ToLower())
						{
							case "current":
								redactWordSearch.Pages = RedactPages.Current;
								break;
							case "all":
								redactWordSearch.Pages = RedactPages.All;
								break;
						}

						switch (items[1].ToLower())
						{
							case "black":
								redactWordSearch.Colour = RedactColour.Black;
								break;
							case "blue":
								redactWordSearch.Colour = RedactColour.Blue;
								break;
							case "cyan":
								redactWordSearch.Colour = RedactColour.Cyan;
								break;
							case "green":
								redactWordSearch.Colour = RedactColour.Green;
								break;
							case "magenta":
								redactWordSearch.Colour = RedactColour.Magenta;
								break;
							case "red":
								redactWordSearch.Colour = RedactColour.Red;
								break;
							case "white":
								redactWordSearch.Colour = RedactColour.White;
								break;
							case "yellow":
								redactWordSearch.Colour = RedactColour.Yellow;
								break;
						}

						redactWordSearch.SearchText = items[2];
						// The text is treated as a regex whenever it contains a backslash or '['.
						redactWordSearch.IsRegex = items[2].Contains('\\') || items[2].Contains('[');

						redactWordSearch.ReasonCode = items[3];

						redactWordSearch.Trigger = RedactTriggers.None;

						word_searches.Add(redactWordSearch);
					}
					else
					{
						// An element with fewer than four fields is logged and dropped, but the
						// legacy key is still removed after the loop.
						_logger.LogWarning("Invalid number of components in redact words search: " + legacy_redactItem);
					}
				}

				//Remove legacy setting after migrating
				_config.RemoveSetting(section_name, "RedactWordSearches");
			}
		}
		catch (Exception ex)
		{
			// Any exception is logged and its message returned in the result. Because the removal
			// sits inside the try, the legacy key then stays in the file.
			_logger.LogError("{ex}", ex);
			result.ErrorMessages.Add(ex.Message);
		}

		return result;
	}
}
