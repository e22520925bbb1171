using PriraTor.Configuration.Abstractions;
using PriraTor.Primitives;
using PriraTor.Settings.Serialisers.Abstractions;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Extracts objective setting values from indexed field settings and removes them
        /// Used for legacy settings that were stored per-field
        /// </summary>
        /// <param name="key">The setting key prefix (e.g., "IndexObjectiveBrowseButtonType")</param>
        /// <param name="section_name">The INI section name</param>
        /// <returns>The last non-empty value found, or null</returns>
        private string? ExtractKfiLegacyObjectiveSettingFromFields(string key, string section_name)
        {
            string? value = null;
            int index = 0;
            string indexed_key = $"{key}{index}";

            // Indices are scanned from 0 upward and the scan stops at the first missing index, so
            // a gap leaves every later indexed key in place.
            while (_config.SettingExists(section_name, indexed_key))
            {
                string temp_value = _config.GetSetting(section_name, indexed_key, string.Empty);
                // Blank values never replace an earlier one, so the result is the value at the
                // highest index that is not blank; it stays null when the first indexed key is
                // missing or every value is blank.
                if (!string.IsNullOrWhiteSpace(temp_value))
                {
                    value = temp_value;
                }
                // Each indexed key is removed whether or not its value was kept, so a second call
                // for the same key finds nothing and returns null.
                _config.RemoveSetting(section_name, indexed_key);
                index++;
                indexed_key = $"{key}{index}";
            }

            return value;
        }

        private void UpdateMissingLegacyEdrms(string kfi_name)
        {
            string section_name = KfiSectionName(kfi_name);

            // already have a value so
            if (_config.SettingExists(section_name, "EdrmsIntegrationType"))
                return;


            // The flag is true when "IndexName0" is present in the profile section; the per-field
            // keys are then read from the profile section itself, otherwise from the zone section
            // that holds field i.
            bool has_legacy_fields = _config.SettingExists(section_name, "IndexName0");
            string new_value = string.Empty;
            // A missing or zero FieldCount skips the loop, and no integration type is saved.
            int field_count = _config.GetSetting(section_name, "FieldCount", 0);

            // use the first match wins
            for (int i = 0; i < field_count; i++)
            {
                // Zone sections hold FIELDS_PER_INI_SECTION fields each, so field i maps to the
                // section that KfiFieldSectionName gives for i; the key suffix is still the
                // overall field index.
                var target_section = has_legacy_fields ? section_name : KfiFieldSectionName(i, kfi_name);
                string target_index = i.ToString();

                if (_config.GetSetting(target_section, $"IndexBrowseDocushareFolder{target_index}", false))
                    new_value = "DocuShare";

                else if (_config.GetSetting(target_section, $"IndexCreateDocushareFolder{target_index}", false))
                    new_value = "DocuShare";

                else if (_config.GetSetting(target_section, $"IndexReplaceDocushareFile{target_index}", false))
                    new_value = "DocuShare";

                else if (_config.GetSetting(target_section, $"IndexPrependDocushareFile{target_index}", false))
                    new_value = "DocuShare";

                else if (_config.GetSetting(target_section, $"IndexAppendDocushareFile{target_index}", false))
                    new_value = "DocuShare";

                else if (_config.GetSetting(target_section, $"IndexTRIMBrowseButtonType{target_index}", 0) > 0)
                    new_value = "TRIM Context"; 

                else if (_config.GetSetting(target_section, $"IndexObjectiveBrowseButtonType{target_index}", 0) > 0)
                    new_value = "Objective";

                else if (_config.GetSetting(target_section, $"IndexWorkSite8XBrowseButtonType{target_index}", 0) > 0)
                    new_value = WORKSITE_PLUGIN_NAME;
                // return on first match
                if (!string.IsNullOrEmpty(new_value))
                {
                    // The type is saved only once a match is found; fields after the matching one
                    // are never read.
                    _config.SaveSetting(section_name, "EdrmsIntegrationType",new_value);
                    return;
                }
            }
        }

        /// <summary>
        /// Removes the KFI entry and all of its related sections
        /// </summary>
        /// <param name="kfi_name">Name of the KFI entry to remove</param>
        /// <returns></returns>
        private RemoveObjectResult RemoveKfi(string kfi_name)
        {
            RemoveObjectResult result = new RemoveObjectResult();
            string section_name = KfiSectionName(kfi_name);
            // FieldCount is read before any removal because the profile section is deleted last
            // and the field sections are found from this count.
            int count = _config.GetSetting(section_name, "FieldCount", 0);

            // field zones for documents
            result.CombineWith(RemoveFieldSections(count, kfi_name));

            // default field for documents
            result.CombineWith(RemoveDefaultKfiField(kfi_name));

            // omr value lookups
            result.CombineWith(RemoveAllKfiOmrGroups(section_name));

            // template page definitions for super detection
            result.CombineWith(RemoveAllKfiTemplatePages(section_name));

            // The profile section goes last, after the sections that hang off it.
            _config.DeleteSection(section_name);
            return result;
        }

        /// <summary>
        /// Gets the the index field section name
        /// </summary>
        /// <param name="index">The index into the field list of this KFI</param>
        /// <param name="kfi_name">The KFI object name</param>
        /// <returns>The INI section name</returns>
        private static string KfiFieldSectionName(int index, string kfi_name) => $"KFI_{kfi_name}_Zones{(index >= FIELDS_PER_INI_SECTION ? (index / FIELDS_PER_INI_SECTION).ToString() : string.Empty)}";
        

        /// <summary>
        /// Gets the name of the default field section for editing classificaion
        /// </summary>
        /// <param name="kfi_name">The KFI object name</param>
        /// <returns>The INI section name</returns>
        private static string DefaultKfiFieldSectionName(string kfi_name) => $"KFI_{kfi_name}_Defaults";

    }
}
