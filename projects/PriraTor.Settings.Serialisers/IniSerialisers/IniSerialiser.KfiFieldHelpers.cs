/*
 * Helpers for the INI serialiser's KFI field sections: a check on a field's AlternativeEdrms
 * value, a one-way upgrade that rewrites a legacy TrimQueryString setting into lookup-query and
 * result-format settings, and removal of indexed or default KFI field sections. The upgrade reads,
 * writes and deletes keys through _config under a caller-supplied section name and key suffix.
 * Removing an indexed field resolves its section name, then hands off to an overload taking the
 * index as a string.
 */
using System;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// True only when AlternativeEdrms is non-empty and is not "(none)", compared ignoring
        /// case.
        /// </summary>
        private static bool UsesAlternativeEdrms(PriraTor.Configuration.Models.KfiFieldConfiguration field)
        {
            return
                !String.IsNullOrEmpty(field.AlternativeEdrms)
             && !String.Equals(field.AlternativeEdrms, "(none)", StringComparison.CurrentCultureIgnoreCase);
        }

        private void UpgradeTrimQueryStringSetting(
            PriraTor.Configuration.Models.KfiFieldConfiguration @field,
            String suffix, String section_name )
        {
            // Any exception is logged and swallowed; if it happens before RemoveSetting, the old
            // TrimQueryString key stays in place.
            try
            {
                // Upgrade any old TrimQueryString settings to the new format
                // Old: <<TRIM:Record="GARROLOR_RECORD_URI":Field="Blah">>
                //
                // New (lookoup field)   : Record/Number/GARROLOR_RECORD_NUMBER
                //                         Record/Uri   /GARROLOR_RECORD_URI
                //                         Record/Title /GARROLOR_RECORD_TITLE
                // New (result template) : {Blah}
                string query_string = _config.GetSetting(section_name, "TrimQueryString" + suffix, String.Empty);
                _logger.LogDebug("Upgrading TrimQueryString setting, existing value = " + query_string);
                String new_garrolor_fieldname = String.Empty;
                String new_garrolor_query     = query_string;
                // Read the GARROLOR field name for the TrimQueryString result formula
                string garrolor_fieldname_regex = @"<<TRIM:(Record|Location)=""([^""]+)"":Field=""([^""]+)"">>";
                // Group 1 is the object type, group 2 the URI and group 3 the field name; only the
                // first match sets the lookup field. Example: <<TRIM:Record="5":Field="Title">>
                // gives lookup "Record/Number/5" and result format "{Title}".
                System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(query_string, garrolor_fieldname_regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (matches.Count > 0)
                {
                    System.Text.RegularExpressions.Match match = matches[0];
                    String object_type = match.Groups[1].Value;
                    String object_uri  = match.Groups[2].Value;
                    // The regex only admits Record or Location, so one branch always runs; the
                    // type keeps its input casing in the saved value.
                    if ( String.Equals(object_type, "RECORD", StringComparison.InvariantCultureIgnoreCase))
                    {
                        new_garrolor_fieldname = object_type + "/Number/" + object_uri;
                    }
                    else if (String.Equals(object_type, "LOCATION", StringComparison.InvariantCultureIgnoreCase))
                    {
                        new_garrolor_fieldname = object_type + "/Uri/" + object_uri;
                    }
                    // Every tag in the string is replaced by its field name in braces, and any
                    // surrounding text is kept.
                    new_garrolor_query = System.Text.RegularExpressions.Regex.Replace(new_garrolor_query, garrolor_fieldname_regex, "{$3}");
                }
                // With no matching tag nothing new is saved, yet the old key is still removed
                // below.
                if ( ! String.IsNullOrEmpty(new_garrolor_fieldname))
                {
                    _logger.LogDebug("TrimObjectLookupQuery = " + new_garrolor_fieldname);
                    _config.SaveChangedSetting (section_name, "TrimObjectLookupQuery" + suffix, String.Empty, new_garrolor_fieldname);
                    _logger.LogDebug("TrimQueryResultFormat = " + new_garrolor_query);
                    _config.SaveChangedSetting(section_name, "TrimQueryResultFormat" + suffix, String.Empty, new_garrolor_query);
                }
                // Delete the old GARROLOR query string
                _config.RemoveSetting(section_name, "TrimQueryString" + suffix);
            }
            catch (Exception ex1)
            {
                _logger.LogError("{ex}", ex1);
            }
        }

        // kfi_name is so we can test for the field name existing.
        // (some serialisers must save the file each time SetValue() is called, which causes serious slowness
        // when deleting lots of kfi fields.)
        private RemoveObjectResult RemoveKfiField(int index, String kfi_name)
        {
            String section_name = KfiFieldSectionName(index, kfi_name);
            String index_string = index.ToString();
            // The index is passed as text alongside the resolved section name.
            return RemoveKfiField(index_string, section_name);
        }

        private RemoveObjectResult RemoveDefaultKfiField(String kfi_name)
        {
            RemoveObjectResult result = new();
            String section_name = DefaultKfiFieldSectionName(kfi_name);
            // The whole section goes; the returned result is the freshly constructed default.
            _config.DeleteSection(section_name);
            return result;
        }
    }
}
