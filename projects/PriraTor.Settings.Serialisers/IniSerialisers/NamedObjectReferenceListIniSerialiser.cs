/*
 * Stores a list of NamedObjectReference as two parallel list settings, one holding names and one
 * holding Uids. Serialise writes each list only where it differs from the list taken from the
 * default references. Deserialise reads both lists and pairs them by index into new references.
 */
using System.Collections.Generic;
using System.Linq;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
	internal sealed class NamedObjectReferenceListIniSerialiser
	{
		private readonly IConfigFile _config;
		/// <summary>
		/// One shared instance is returned for every null or empty input, so a null list and an
		/// empty list serialise the same way.
		/// </summary>
		private readonly List<string> _emptyList;

		public NamedObjectReferenceListIniSerialiser(IConfigFile config)
		{
			_config = config;
			_emptyList = new List<string>();
		}

		public void Serialise<T>(
			string section_name,
			string names_key,
			string ids_key,
			List<NamedObjectReference<T>> default_value,
			List<NamedObjectReference<T>> object_references)
		{
			// The casts select the IList<string> overload of SaveChangedSetting.
			_config.SaveChangedSetting(section_name, names_key, (IList<string>)ExtractNames(default_value), (IList<string>)ExtractNames(object_references));
			_config.SaveChangedSetting(section_name, ids_key, (IList<string>)ExtractIds(default_value), (IList<string>)ExtractIds(object_references));
		}

		private List<string> ExtractNames<T>(List<NamedObjectReference<T>> values)
		{
			return values == null || values.Count == 0 ? _emptyList : values.Select(r => r.Name).ToList();
		}

		private List<string> ExtractIds<T>(List<NamedObjectReference<T>> values)
		{
			return values == null || values.Count == 0 ? _emptyList : values.Select(r => r.Uid).ToList();
		}

		public List<NamedObjectReference<T>> Deserialise<T>(string section_name, string names_key, string ids_key,
			List<NamedObjectReference<T>> default_value)
		{
			var names = _config.GetSetting(section_name, names_key, (IList<string>)ExtractNames(default_value)) ?? new List<string>();
			var ids = _config.GetSetting(section_name, ids_key, (IList<string>)ExtractIds(default_value)) ?? new List<string>();

			// Uses the longer list, padding the shorter one with empty strings. For example, 3
			// names and 2 ids give 3 references, and the third has an empty Uid. Null elements
			// also become empty strings.
			var count = System.Math.Max(names.Count, ids.Count);
			var results = new List<NamedObjectReference<T>>();
			for (var i = 0; i < count; i++)
			{
				var name = i >= names.Count ? string.Empty : names[i] ?? string.Empty;
				var id = i >= ids.Count ? string.Empty : ids[i] ?? string.Empty;
				results.Add(new NamedObjectReference<T>()
				{
					Name = name,
					Uid = id
				});
			}

			return results;
		}
	}
}
