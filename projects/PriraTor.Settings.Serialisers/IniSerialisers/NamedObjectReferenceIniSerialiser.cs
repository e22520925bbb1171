/*
 * Writes and reads a NamedObjectReference as two keys, one for its name and one for its Uid, in a
 * section of the config file supplied at construction. Serialise saves each key only where it
 * differs from the given default. Deserialise falls back to the default's value for each key on
 * its own and returns a new reference, so the name and the Uid can come from different sources.
 */
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
	internal sealed class NamedObjectReferenceIniSerialiser
	{
		private readonly IConfigFile _config;

		public NamedObjectReferenceIniSerialiser(IConfigFile config)
		{
			_config = config;
		}

		public void Serialise<T>(string section_name, string name_key, string id_key, NamedObjectReference<T> default_value, NamedObjectReference<T> object_reference)
		{
			_config.SaveChangedSetting(section_name, name_key, default_value.Name, object_reference.Name);
			_config.SaveChangedSetting(section_name, id_key, default_value.Uid, object_reference.Uid);
		}

		public NamedObjectReference<T> Deserialise<T>(string section_name, string name_key, string id_key,
			NamedObjectReference<T> default_value)
		{
			var name = _config.GetSetting(section_name, name_key, default_value.Name);
			var uid = _config.GetSetting(section_name, id_key, default_value.Uid);
			return new NamedObjectReference<T>()
			{
				Name = name,
				Uid = uid
			};
		}
	}
}
