/*
 * Keeps named configuration collections and their metadata keys in step with the ini store through
 * the shared _config object. For a collection, the section holds a semicolon-joined list of names
 * under names_key. Each name is written, read or removed by a per-type routine chosen from seven
 * configuration types, and any other type raises NotImplementedException. Saving removes entries
 * that dropped out of the stored list, rewrites the list and then writes each item; loading builds
 * one object per stored name and fills it by that name. The metadata methods handle build version,
 * uid and two dates, and move date keys from older names when the stored build is below 3300.
 */
using PriraTor.Configuration.Models;
using PriraTor.Configuration.Serialisers;
using PriraTor.Settings.NodaTime;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
	/// <summary>
	/// Old names come from the stored list, so only names written by an earlier save can be
	/// removed. For example, a stored "A;B;C" with the collection now holding A and C gives
	/// additional_names ["B"]: B's settings are removed and "A;C" is saved.
	/// </summary>
	internal SerialiseResult Serialise<T>(PrimaryConfigurationCollection<T> collection, string section_name, string names_key)
		where T : class, IPrimaryConfigurationObject<T>
	{
		var result = new SerialiseResult();

		// Save list of object names
		var new_names = collection.Select(x => x.Name).ToArray();
		// Blank segments, such as the one after a trailing ';', are dropped, and a missing key
		// yields the empty default and so no old names.
		var old_names = (_config.GetSetting(section_name, names_key, string.Empty)?.Split(';') ?? []).Cast<string>().Where(x => !string.IsNullOrWhiteSpace(x)).Cast<string>();
		// Except yields distinct names, so a name listed twice in the store is removed once.
		var additional_names = old_names.Except(new_names).ToList();

		// Remove items named in the second list, but not the first
		var type = typeof(T);
		// The remover is chosen from T alone, before anything is written, so an unsupported T
		// throws here without touching the store.
		if (type == typeof(ConnectionProfileConfiguration))
		{
			additional_names.ForEach(x => RemoveConnectionProfile(x));
		}
		else if (type == typeof(JobConfiguration))
		{
			additional_names.ForEach(x => RemoveJob(x));
		}
		else if (type == typeof(KfiConfiguration))
		{
			additional_names.ForEach(x => RemoveKfi(x));
		}
		else if (type == typeof(UploadConfiguration))
		{
			additional_names.ForEach(x => RemoveUpload(x));
		}
		else if (type == typeof(RouteConfiguration))
		{
			additional_names.ForEach(x => RemoveRoute(x));
		}
		else if (type == typeof(ReportConfiguration))
		{
			additional_names.ForEach(x => RemoveReport(x));
		}
		else if (type == typeof(BarcodePrintTemplateConfiguration))
		{
			additional_names.ForEach(x => RemoveBarcode(x));
		}
		else
		{
			throw new NotImplementedException($"No remover specified for {type.FullName}");
		}

		// Save current list of names
		_config.SaveSetting(section_name, names_key, string.Join(";", new_names));

		// Serialise whole collection, now that the extra items no longer exist
		foreach (var x in collection)
		{
			// Each item is dispatched by its runtime type and its result merged into one
			// SerialiseResult. By the time an unknown type throws here, the new name list has
			// already been saved.
			if (x is ConnectionProfileConfiguration connectionProfile)
			{
				result.CombineWith(Serialise(connectionProfile));
			}
			else if (x is JobConfiguration job)
			{
				result.CombineWith(Serialise(job));
			}
			else if (x is KfiConfiguration kfi)
			{
				result.CombineWith(Serialise(kfi));
			}
			else if (x is UploadConfiguration upload)
			{
				result.CombineWith(Serialise(upload));
			}
			else if (x is RouteConfiguration route)
			{
				result.CombineWith(Serialise(route));
			}
			else if (x is ReportConfiguration report)
			{
				result.CombineWith(Serialise(report));
			}
			else if (x is BarcodePrintTemplateConfiguration barcode)
			{
				result.CombineWith(Serialise(barcode));
			}
			else
			{
				throw new NotImplementedException($"No serialiser specified for {type.FullName}");
			}
		}

		return result;
	}

	/// <summary>
	/// Objects start with only Name set, which is why T needs the new() constraint, and each is
	/// then filled from the store by that name. They are added to collection only after every one
	/// has loaded, so an exception part-way leaves the collection unchanged, and a missing or empty
	/// names key adds nothing.
	/// </summary>
	internal DeserialiseResult Deserialise<T>(PrimaryConfigurationCollection<T> collection, string section_name, string names_key)
		where T : class, IPrimaryConfigurationObject<T>, new()
	{
		var result = new DeserialiseResult();

		// Load collection, the minimum information is required at this stage
		var names = _config.GetSetting(section_name, names_key, string.Empty)?
			.Split(';')
			.Where(name => !string.IsNullOrWhiteSpace(name))
			.Select(name => new T { Name = name })
			.ToList();
		names ??= [];

		foreach (var item in names)
		{
			if (item is ConnectionProfileConfiguration connectionProfile)
			{
				result.CombineWith(Deserialise(connectionProfile, connectionProfile.Name));
			}
			else if (item is JobConfiguration job)
			{
				result.CombineWith(Deserialise(job, job.Name));
			}
			else if (item is KfiConfiguration kfi)
			{
				result.CombineWith(Deserialise(kfi, kfi.Name));
			}
			else if (item is UploadConfiguration upload)
			{
				result.CombineWith(Deserialise(upload, upload.Name));
			}
			else if (item is RouteConfiguration route)
			{
				result.CombineWith(Deserialise(route, route.Name));
			}
			else if (item is ReportConfiguration report)
			{
				result.CombineWith(Deserialise(report, report.Name));
			}
			else if (item is BarcodePrintTemplateConfiguration barcode)
			{
				result.CombineWith(Deserialise(barcode, barcode.Name));
			}
			else
			{
				throw new NotImplementedException($"No deserialiser specified for {typeof(T).FullName}");
			}
		}

		// Save collection
		collection.AddRange(names);

		return result;
	}

	/// <summary>
	/// Removes every object whose name is in this section's stored list, using the same per-type
	/// removers as Serialise&lt;T&gt;. The names key is read but not altered, and a fresh
	/// RemoveObjectResult is returned.
	/// </summary>
	private RemoveObjectResult RemoveAll<T>(string section_name, string names_key)
		where T : IPrimaryConfigurationObject
	{
		var result = new RemoveObjectResult();

		// Load collection, the minimum information is required at this stage
		var names = _config.GetSetting(section_name, names_key, string.Empty)?.Split(';').Where(name => !string.IsNullOrWhiteSpace(name)).ToList();
		names ??= [];

		var type = typeof(T);
		if (type == typeof(ConnectionProfileConfiguration))
		{
			names.ForEach(o => RemoveConnectionProfile(o));
			return result;
		}
		if (type == typeof(JobConfiguration))
		{
			names.ForEach(o => RemoveJob(o));
			return result;
		}
		if (type == typeof(KfiConfiguration))
		{
			names.ForEach(o => RemoveKfi(o));
			return result;
		}
		if (type == typeof(UploadConfiguration))
		{
			names.ForEach(o => RemoveUpload(o));
			return result;
		}
		if (type == typeof(RouteConfiguration))
		{
			names.ForEach(o => RemoveRoute(o));
			return result;
		}
		if (type == typeof(ReportConfiguration))
		{
			names.ForEach(o => RemoveReport(o));
			return result;
		}
		if (type == typeof(BarcodePrintTemplateConfiguration))
		{
			names.ForEach(o => RemoveBarcode(o));
			return result;
		}

		throw new NotImplementedException($"No remover specified for {type.FullName}");
	}

	/// <summary>
	/// Each key is named after its property and saved together with the matching value from
	/// _defaultMeta, and the two dates go through the date-specific save.
	/// </summary>
	internal SerialiseResult Serialise(PrimaryMetaSettings meta, string section_name)
	{
		var result = new SerialiseResult();

		_config.SaveChangedSetting(section_name, nameof(meta.BuildVersion), _defaultMeta.BuildVersion, meta.BuildVersion);
		_config.SaveChangedSetting(section_name, nameof(meta.Uid), _defaultMeta.Uid, meta.Uid);
		_config.SaveChangedDateSetting(section_name, nameof(meta.Created), _defaultMeta.Created, meta.Created);
		_config.SaveChangedDateSetting(section_name, nameof(meta.Modified), _defaultMeta.Modified, meta.Modified);

		return result;
	}

	internal DeserialiseResult Deserialise(PrimaryMetaSettings meta, string section_name)
	{
		var result = new DeserialiseResult();

		// Stored values are read only if the section exists, and each falls back to _defaultMeta
		// when its key is missing.
		if (_config.SectionExists(section_name))
		{
			// Load extra meta settings - not existing name or settings_location
			meta.BuildVersion = _config.GetSetting(section_name, nameof(meta.BuildVersion), _defaultMeta.BuildVersion);
			meta.Uid = _config.GetSetting(section_name, nameof(meta.Uid), _defaultMeta.Uid);
			meta.Created = _config.GetDateSetting(section_name, nameof(meta.Created), _defaultMeta.Created);
			meta.Modified = _config.GetDateSetting(section_name, nameof(meta.Modified), _defaultMeta.Modified);

			// The upgrade runs after the current keys are read, so legacy date keys can replace
			// the values just loaded.
			if (meta.NeedsUpgrade)
			{
				result.CombineWith(UpgradeSettings(meta, section_name));
			}
		}
		else
		{
			// A missing section is treated as a new object, so all four values come from
			// PrimaryMetaSettings.Now() rather than from the defaults.
			var now = PrimaryMetaSettings.Now();
			meta.BuildVersion = now.BuildVersion;
			meta.Uid = now.Uid;
			meta.Created = now.Created;
			meta.Modified = now.Modified;
		}

		return result;
	}

	private DeserialiseResult UpgradeSettings(PrimaryMetaSettings meta, string section_name)
	{
		var result = new DeserialiseResult();

		// Example: a stored BuildVersion of 3250 with a CreatedUtc key takes Created from that
		// key, falling back to the value already loaded, and then deletes both legacy keys. From
		// 3300 on nothing changes, and BuildVersion itself is not updated here.
		if (meta.BuildVersion < 3300)
		{
			// Before BuildVersion 3300 the dates were stored under the CreatedUtc and ModifiedUtc keys
			meta.Created = _config.GetDateSetting(section_name, "CreatedUtc", meta.Created);
			meta.Modified = _config.GetDateSetting(section_name, "ModifiedUtc", meta.Modified);
			_config.RemoveSetting(section_name, "CreatedUtc");
			_config.RemoveSetting(section_name, "ModifiedUtc");
		}

		return result;
	}

	/// <summary>
	/// Clears the four metadata keys under the same names Serialise writes and leaves other keys in
	/// the section alone.
	/// </summary>
	private RemoveObjectResult RemoveMeta(PrimaryMetaSettings meta, string section_name)
	{
		var result = new RemoveObjectResult();

		_config.RemoveSetting(section_name, nameof(meta.BuildVersion));
		_config.RemoveSetting(section_name, nameof(meta.Uid));
		_config.RemoveSetting(section_name, nameof(meta.Created));
		_config.RemoveSetting(section_name, nameof(meta.Modified));

		return result;
	}
}
