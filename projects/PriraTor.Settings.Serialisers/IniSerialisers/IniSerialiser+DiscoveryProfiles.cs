/*
 * Reads, writes, removes and upgrades IniSerialiser's list of discovery profiles. The list is
 * stored in an INI section as a Count key plus per-index keys under a prefix built from the parent
 * suffix. Serialise trims surplus indices from the top, saves the new count and writes each
 * profile. Deserialise appends one empty profile per stored count, fills each one by index and,
 * when the parent meta asks for it, runs the list-level upgrade. Upgrades are gated on the stored
 * build number: the list pass turns flat keys named with the parent suffix into new profiles and
 * deletes those keys, and the per-profile pass rewrites regex newlines, reads renamed keys,
 * re-encrypts the ODBC password and builds the lookup data source. All setting access goes through
 * the shared _config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.Abstractions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Applies build-gated fixes to one already-read profile, using the per-profile key prefix for
    /// any raw key it still needs. Each gate is independent, so an old file can pass several in
    /// order. For example, build 3500 skips the regex rewrite (not below 3181), then reads the
    /// skip-word list, re-encrypts the password (3300 to 4033) and builds the lookup source (below
    /// 4043).
    /// </summary>
    private DeserialiseResult UpgradeSettings(DiscoveryProfileConfiguration discovery_profile, string prefix, string section_name, PrimaryMetaSettings parent_meta)
    {
        var result = new DeserialiseResult();

        _logger.LogDebug($"Checking if any Discovery Profile setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");
        
        // Every regex-bearing property goes through UpgradeLegacyNewLineRegex. That method returns
        // an empty string for null or empty input and the original text if it throws, so these
        // assignments never leave a property null.
        if (parent_meta.BuildVersion < 3181)
        {
            _logger.LogDebug("Upgrading new line character in regexes to \\n");
            discovery_profile.TargetWordFindRegex = UpgradeLegacyNewLineRegex(discovery_profile.TargetWordFindRegex);
            discovery_profile.SkipRegex = UpgradeLegacyNewLineRegex(discovery_profile.SkipRegex);
            // The count is read once and the loop steps by two, so only even-index entries (0, 2,
            // 4, …) are rewritten; odd-index entries stay exactly as stored. A null list gives a
            // count of zero and the loop does not run.
            var input_replace_regex_count = discovery_profile.InputReplaceRegex?.Count ?? 0;
            for (var i = 0; i < input_replace_regex_count; i += 2)
            {
                discovery_profile.InputReplaceRegex[i] = UpgradeLegacyNewLineRegex(discovery_profile.InputReplaceRegex[i]);
            }

            var output_replace_regex_count = discovery_profile.OutputReplaceRegex?.Count ?? 0;
            for (var i = 0; i < output_replace_regex_count; i += 2)
            {
                discovery_profile.OutputReplaceRegex[i] = UpgradeLegacyNewLineRegex(discovery_profile.OutputReplaceRegex[i]);
            }

            // Compared with true so that a null or false flag both skip the rewrite; plain search
            // terms are left untouched because they are not parsed as regexes.
            if (discovery_profile.UseSearchTermsAsRegex == true)
            {
                discovery_profile.SearchTerms = UpgradeLegacyNewLineRegex(discovery_profile.SearchTerms);
            }
        }
        
        if (parent_meta.BuildVersion < 4028)
        {
            // Rebuilds the list from the raw comma-separated key rather than any list value read
            // earlier. If GetSetting yields its empty-string default, Split returns one empty
            // element, so the list then holds a single empty string rather than being empty.
            discovery_profile.SkipWordsContaining = _config.GetSetting(section_name, prefix + "SkipWordsContainingStrings", string.Empty)?.Split(',')?.ToList() ?? new List<string>();
        }
        
        // Only builds 3300 to 4033 get this step. The plain value is read with GetSetting and
        // saved through SaveChangedEncryptedSetting, with SecretSetting.Empty as the old value, so
        // the same key is written back in encrypted form.
        if (parent_meta.BuildVersion is >= 3300 and < 4034)
        {
            var discovery_odbc_password = _config.GetSetting(section_name, prefix + "DiscoveryOdbcPassword", string.Empty);
            _config.SaveChangedEncryptedSetting(section_name, prefix + "DiscoveryOdbcPassword", SecretSetting.Empty, new SecretSetting(discovery_odbc_password));
        }

        if (parent_meta.BuildVersion < 4043)
        {
            // Replaces any existing LookupDataSource with a fresh one populated from the separate
            // legacy DSN, user id, password and via-lookup keys under this profile's prefix.
            discovery_profile.LookupDataSource = new DataSourceConnectionSettings();
            // A true DiscoveryOdbcViaLookup selects the CsvLookups connector; false or a missing
            // key (default false) selects Odbc. Both use the QueryRows action.
            discovery_profile.LookupDataSource.ConnectorId = _config.GetSetting(section_name, prefix + "DiscoveryOdbcViaLookup", false) ? "CsvLookups" : "Odbc";
            discovery_profile.LookupDataSource.ConnectorActionId = "QueryRows";
            discovery_profile.LookupDataSource.ConnectionSettings.SetValue("DataSourceName", string.Empty, _config.GetSetting(section_name, prefix + "DiscoveryOdbcDSN", string.Empty));
            discovery_profile.LookupDataSource.ConnectionSettings.SetValue("UserId", string.Empty, _config.GetSetting(section_name, prefix + "DiscoveryOdbcUserid", string.Empty));
            // This runs after the encryption step above for builds 3300 to 4033, and reads the
            // password key through the encrypted getter.
            discovery_profile.LookupDataSource.ConnectionSettings.SetValue("Password", string.Empty, (string)_config.GetEncryptedSetting(section_name, prefix + "DiscoveryOdbcPassword", SecretSetting.Empty));
        }

        // Nothing in this method adds to the result, so callers always receive an empty
        // DeserialiseResult from it.
        return result;
    }

    /// <summary>
    /// Rewrites the text sequence backslash, backslash, n or N into one real newline character,
    /// together with an optional trailing space or \s and an optional ?, * or + after it. Example:
    /// Total\\n *(\d+) becomes Total, a newline, then (\d+). A single \n, a lone backslash and all
    /// other characters are copied unchanged.
    /// </summary>
    private string UpgradeLegacyNewLineRegex(string legacy_regex)
    {
        try
        {
            // Null and empty both map to string.Empty, so callers never get null back.
            if(string.IsNullOrEmpty(legacy_regex))
                return string.Empty;

            // The quick check is case-insensitive, so \N also passes. Text without \n anywhere is
            // returned as is, and the doubled-backslash handling below only applies to text that
            // passes this check.
            if(legacy_regex.Contains(@"\n", StringComparison.CurrentCultureIgnoreCase) == false)
                return legacy_regex;

            var sb = new StringBuilder();
            // The index is advanced by hand inside the loop to consume the whole matched sequence.
            // The for-loop's own increment then moves past the last consumed character.
            for (var i = 0; i < legacy_regex.Length; i++)
            {
                // Only a backslash can start a rewrite; any other character falls to the final
                // else and is copied.
                var c = legacy_regex[i];
                // find "\" or "\\" or "\\n" or "\n "
                if (c == '\\')
                {
                    // "\\n"
                    if ((i + 1) < legacy_regex.Length && legacy_regex[i + 1] == '\\')
                    {
                        // i now points at the second backslash. If no n or N follows, the code
                        // falls through to append a single backslash, so any other doubled
                        // backslash, such as \\d, becomes one backslash, as in \d.
                        i++;
                        // "\\n"
                        if ((i + 1) < legacy_regex.Length)
                        {
                            // "\\n" or "\\N"
                            if(legacy_regex[i + 1] is 'n' or 'N')
                            {
                                // i now points at the n. The two branches below optionally swallow
                                // either a space or a \s, each with an optional quantifier, so
                                // both \\n * and \\n\s+ collapse to one newline.
                                i++;
                                // "\\n ?" or "\\n *" or "\\n +" or "\\N ?" or "\\N *" or "\\N +"
                                if ((i + 1) < legacy_regex.Length && legacy_regex[i + 1] == ' ')
                                {
                                    // The space is consumed even when no quantifier follows it, so
                                    // \\n followed by a space and a letter also loses the space.
                                    i++;
                                    // "\\n ?" or "\\n *" or "\\n +" or "\\N ?" or "\\N *" or "\\N +"
                                    if ((i + 1) < legacy_regex.Length && (legacy_regex[i + 1] is '?' or '*' or '+'))
                                    {
                                        // Skip next character but keep replacing "\\n*"  with "\n"
                                        i++;
                                    }
                                }
                                // "\\n\\s*?" "\\n\\s*" "\\n\\s+" "\\N\\s*?" "\\N\\s*" "\\N\\s+"
                                else if ((i + 2) < legacy_regex.Length && legacy_regex[i + 1] == '\\' && legacy_regex[i + 2] == 's')
                                {
                                    // skip "\\s"
                                    i += 2;
                                    // let's check for a postfix ?*+
                                    if ((i + 1) < legacy_regex.Length)
                                    {
                                        // Only one quantifier character is consumed. In \\n\s*?
                                        // the ? is left over and is copied as ordinary text on the
                                        // next iteration.
                                        if (legacy_regex[i + 1] is '?' or '*' or '+')
                                        {
                                            // Skip next character but keep replacing "\\n*" or "\\n\\s*" with "\n"
                                            i++;
                                        }
                                    }

                                    // Yes we'll lose the ending of '\\s' but it just become a regular
                                    // "\n"
                                }
                                // Whatever was consumed, the output gets exactly one newline, and
                                // continue skips the fallback append below.
                                sb.Append('\n');
                                continue;
                            }                            
                        }
                        // Reached when a doubled backslash is not followed by n or N, including
                        // when it ends the string; one backslash is emitted for the pair.
                        sb.Append('\\');
                    }
                    else
                        sb.Append(c);
                }
                else                
                    sb.Append(c);                
            }
            // Reached only when the loop completes without throwing.
            return sb.ToString();
        }
        catch (Exception ex)
        {            
            // Any exception is logged and the method falls through to return the unmodified input,
            // so a failed rewrite never loses the stored regex.
            _logger.LogError("{ex}", ex);
        }
        // Failed to upgrade so return the original text;
        return legacy_regex;
    }

    /// <summary>
    /// Deletes every per-index key of one profile, then its nested lookup-data-source keys. The key
    /// list has to cover every key the per-profile Serialise writes; a key missing from it stays in
    /// the section after the profile is gone and could be read back if that index is reused.
    /// </summary>
    private RemoveObjectResult RemoveDiscoveryProfile(int index,string parent_prefix, string section_name)
    {
        var result = new RemoveObjectResult();
        string prefix = DiscoveryProfileSettingPrefix(index, parent_prefix);
        _config.RemoveSetting(section_name, prefix + "ActionType");
        _config.RemoveSetting(section_name, prefix + "BusinessNumberValidationType");
        _config.RemoveSetting(section_name, prefix + "ComparisonType");
        _config.RemoveSetting(section_name, prefix + "DiscoveryCustomSearchArea");
        _config.RemoveSetting(section_name, prefix + "DiscoveryDateFrom");
        _config.RemoveSetting(section_name, prefix + "DiscoveryDateTo");
        _config.RemoveSetting(section_name, prefix + "DiscoveryInvoiceItemTaxRatePercentage");
        _config.RemoveSetting(section_name, prefix + "DiscoveryInvoiceItemType");
        _config.RemoveSetting(section_name, prefix + "LookupDataSourceType");
        _config.RemoveSetting(section_name, prefix + "DiscoveryOdbcSQLStatement");
        _config.RemoveSetting(section_name, prefix + "DiscoverySearchArea");
        _config.RemoveSetting(section_name, prefix + "DiscoverySubstituteOdbcMatchWithColumn");
        _config.RemoveSetting(section_name, prefix + "Enabled");
        _config.RemoveSetting(section_name, prefix + "InputReplaceRegex");
        _config.RemoveSetting(section_name, prefix + "LeftOperand");
        _config.RemoveSetting(section_name, prefix + "LocateWordsFromBottom");
        _config.RemoveSetting(section_name, prefix + "MinimumNumberOfGapCharacters");
        _config.RemoveSetting(section_name, prefix + "Name");
        _config.RemoveSetting(section_name, prefix + "NumericRangeValidationMaximum");
        _config.RemoveSetting(section_name, prefix + "NumericRangeValidationMinimum");
        _config.RemoveSetting(section_name, prefix + "OutputReplaceRegex");
        _config.RemoveSetting(section_name, prefix + "PartialSearchMatch");
        _config.RemoveSetting(section_name, prefix + "PopulateDiscoverySearchStringsUsingODBC");
        _config.RemoveSetting(section_name, prefix + "RebuildDiscoveryOdbcLookupList");
        _config.RemoveSetting(section_name, prefix + "RemoveWordsMatching");
        _config.RemoveSetting(section_name, prefix + "ResultIncludesFoundSearchTerms");
        _config.RemoveSetting(section_name, prefix + "ResultWordsStopAtGap");
        _config.RemoveSetting(section_name, prefix + "RightOperand");
        _config.RemoveSetting(section_name, prefix + "SearchTerms");
        _config.RemoveSetting(section_name, prefix + "SearchType");
        _config.RemoveSetting(section_name, prefix + "SkipRegex");
        _config.RemoveSetting(section_name, prefix + "SkipWordsContainingStrings");
        _config.RemoveSetting(section_name, prefix + "TargetReturnLineCount");
        _config.RemoveSetting(section_name, prefix + "TargetReturnType");
        _config.RemoveSetting(section_name, prefix + "TargetReturnWordCount");
        _config.RemoveSetting(section_name, prefix + "TargetWordContains");
        _config.RemoveSetting(section_name, prefix + "TargetWordContentContains");
        _config.RemoveSetting(section_name, prefix + "TargetWordDataType");
        _config.RemoveSetting(section_name, prefix + "TargetWordFindRegex");
        _config.RemoveSetting(section_name, prefix + "TargetWordInstanceNumberDesign");
        _config.RemoveSetting(section_name, prefix + "TargetWordInstanceNumberRuntime");
        _config.RemoveSetting(section_name, prefix + "TargetWordMaximumHeight");
        _config.RemoveSetting(section_name, prefix + "TargetWordMaximumLength");
        _config.RemoveSetting(section_name, prefix + "TargetWordMinimumHeight");
        _config.RemoveSetting(section_name, prefix + "TargetWordMinimumLength");
        _config.RemoveSetting(section_name, prefix + "TargetWordSearchDirection");
        _config.RemoveSetting(section_name, prefix + "TargetWordUseFindRegex");
        _config.RemoveSetting(section_name, prefix + "TargetWordValidationRegex");
        _config.RemoveSetting(section_name, prefix + "UseDiscoveryOdbcSearchStringsAsRegex");
        _config.RemoveSetting(section_name, prefix + "UseInputReplaceRegex");
        _config.RemoveSetting(section_name, prefix + "UseOcrTextForLeftOperand");
        _config.RemoveSetting(section_name, prefix + "UseOutputReplaceRegex");
        _config.RemoveSetting(section_name, prefix + "UseSearchTermsAsRegex");
        _config.RemoveSetting(section_name, prefix + "UseSkipRegex");
        _config.RemoveSetting(section_name, prefix + "WordPositionDataTypeOption");
        _config.RemoveSetting(section_name, prefix + "WordPositionMaxLength");
        _config.RemoveSetting(section_name, prefix + "WordPositionMinLength");
        _config.RemoveSetting(section_name, prefix + "WordPositionSearchNumberLimit");
        _config.RemoveSetting(section_name, prefix + "WordPositionYOption");
        // The nested settings use the profile prefix plus .LookupDataSource. as their own prefix
        // and are removed by the data-source serialiser against the same _config, with its result
        // merged into this one.
        result.CombineWith(DataSourceConnectionSettingsSerialiser.RemoveSettings(SettingNameFormatters.CreatePrefix(prefix + ".LookupDataSource."), section_name, _config));
        return result;
    }

    /// <summary>
    /// Writes the whole list so that the file ends up with exactly as many indexed profiles as the
    /// list. Surplus stored profiles are deleted first, then the count is saved, then each profile
    /// is written under its position index.
    /// </summary>
    internal SerialiseResult Serialise(List<DiscoveryProfileConfiguration> discovery_profiles, string parent_suffix, string section_name)
    {
        var result = new SerialiseResult();
        var discovery_profiles_prefix = DiscoveryProfilesSettingPrefix(parent_suffix);

        var count_setting_name = discovery_profiles_prefix + "Count";
        var count = _config.GetSetting(section_name, count_setting_name, 0);
        // A null list counts as zero: every stored profile is removed, the count is saved as 0 and
        // nothing is written.
        var discovery_profile_count = discovery_profiles?.Count ?? 0;

        // Removes from the highest stored index downwards. For example, 5 stored and 3 in the list
        // removes indices 4 then 3, leaving 0 to 2 to be overwritten below.
        while (count > discovery_profile_count)
        {
            // Too many match entries in the config file,
            // remove the red headed step children
            count -= 1;
            var removeResult = RemoveDiscoveryProfile(count, discovery_profiles_prefix, section_name);
            // Only the error messages of each removal are copied into the serialise result, not
            // the whole removal result.
            result.ErrorMessages.AddRange(removeResult.ErrorMessages);
        }

        // Saved after the trimming so the Count key always matches the list length. 0 is passed as
        // the default value for the changed-setting check.
        _config.SaveChangedSetting(section_name, count_setting_name, 0, discovery_profile_count);

        for (var i = 0; i < discovery_profile_count; i++)
        {
            // Profiles are written by list position, so reordering the list moves each profile's
            // settings to a different index prefix.
            result.CombineWith(Serialise(discovery_profiles[i], i, discovery_profiles_prefix, section_name));
        }
        
        return result;
    }

    /// <summary>
    /// Fills a caller-supplied list, which must not be null, from the stored Count and per-index
    /// keys. The upgrade then runs after every profile has been read, so it can see and extend the
    /// complete list.
    /// </summary>
    internal DeserialiseResult Deserialise(List<DiscoveryProfileConfiguration> discovery_profiles, string parent_suffix, string section_name, PrimaryMetaSettings parent_meta)
    {
        var result = new DeserialiseResult();

        var discovery_profiles_default_prefix = DiscoveryProfilesSettingPrefix(parent_suffix);

        var discovery_profiles_setting_name = discovery_profiles_default_prefix + "Count";
        var discovery_profiles_setting_count = _config.GetSetting(section_name, discovery_profiles_setting_name, 0);

        // Appends one default profile per stored count. A missing Count key gives 0, so no
        // profiles are appended.
        discovery_profiles.AddRange(Enumerable.Range(0, discovery_profiles_setting_count).Select(_ => new DiscoveryProfileConfiguration()));

        // The loop runs over the whole list, not just the appended part, so any entries already in
        // the list are also filled from the keys at their position index.
        for (var i = 0; i < discovery_profiles.Count; i++)
        {            
            result.CombineWith(Deserialise(discovery_profiles[i], i, discovery_profiles_default_prefix, section_name, parent_meta));
        }

        // The list-level upgrade may append new profiles after the stored ones; it is passed the
        // parent suffix, not the per-profile prefix.
        if (parent_meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(discovery_profiles, parent_suffix, section_name, parent_meta));
        }

        return result;
    }

    /// <summary>
    /// Deletes every stored profile of this list, from the highest index down to 0, and then the
    /// Count key itself, so nothing of the list stays in the section.
    /// </summary>
    private RemoveObjectResult RemoveAllDiscoveryProfiles(string parent_suffix, string section_name)
    {
        var result = new RemoveObjectResult();

        var discovery_profiles_prefix = DiscoveryProfilesSettingPrefix(parent_suffix);

        var count_setting_name = discovery_profiles_prefix + "Count";
        var count = _config.GetSetting(section_name, count_setting_name, 0);

        // A missing or zero Count means no profile keys are removed, but the Count key is still
        // deleted below.
        while (count > 0)
        {
            // Too many match entries in the config file,
            // remove the red headed step children
            count -= 1;
            result.CombineWith(RemoveDiscoveryProfile(count, discovery_profiles_prefix, section_name));
        }

        // Removed last, after all indexed keys, using the same name that Serialise writes.
        _config.RemoveSetting(section_name, count_setting_name);
        return result;
    }

    /// <summary>
    /// For files older than build 3174, converts flat settings named with the parent suffix into
    /// new discovery profiles appended to the list, then deletes all those flat keys. Up to five
    /// profiles can be created, always in this order: invoice item, content search, simple search,
    /// term search, position search. The list itself is not written back here.
    /// </summary>
    private DeserialiseResult UpgradeSettings(List<DiscoveryProfileConfiguration> discovery_profiles, string parent_suffix, string section_name, PrimaryMetaSettings parent_meta)
    {
        var result = new DeserialiseResult();

        _logger.LogDebug($"Checking if any Discovery Profiles setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

        // Every read below happens before the removals at the end of this block, so the legacy
        // values are captured before they are deleted.
        if (parent_meta.BuildVersion < 3174)
        {
            // The invoice item profile is created only for mode 1, and it is always enabled.
            if (_config.GetSetting(section_name, "DiscoveryInvoiceItemMode" + parent_suffix, 0) == 1)
            {
                _logger.LogDebug("Adding discovery profile for legacy invoice item search settings");
                var invoice_item_profile = new DiscoveryProfileConfiguration();
                invoice_item_profile.Name = "Invoice Item";
                invoice_item_profile.SearchType = DiscoverySearchTypes.InvoiceItemSearch;
                invoice_item_profile.Enabled = true;
                CopyLegacySearchAreaSettings(invoice_item_profile, parent_suffix, section_name);
                CopyLegacyInvoiceItemSearchSettings(invoice_item_profile, parent_suffix, section_name);
                CopyLegacyValidationSettings(invoice_item_profile, parent_suffix, section_name);
                discovery_profiles.Add(invoice_item_profile);
            }

            // Created when option 2 is selected or a find regex exists. A stored regex with a
            // different option still gives a profile, so the data is kept, but that profile is
            // disabled.
            if (_config.GetSetting(section_name, "TargetWordStringSearchOption" + parent_suffix, 0) == 2 || !string.IsNullOrEmpty(_config.GetSetting(section_name, "TargetWordFindRegex" + parent_suffix, string.Empty)))
            {
                _logger.LogDebug("Adding discovery profile for legacy content search settings");
                var content_search_profile = new DiscoveryProfileConfiguration();
                content_search_profile.Name = "Content Search";
                content_search_profile.SearchType = DiscoverySearchTypes.ContentSearch;
                // Enabled only when the string-search option is 2. The same key read with option 1
                // decides the simple search profile below, so at most one of these two starts
                // enabled.
                content_search_profile.Enabled = _config.GetSetting(section_name, "TargetWordStringSearchOption" + parent_suffix, 0) == 2;
                CopyLegacySearchAreaSettings(content_search_profile, parent_suffix, section_name);
                CopyLegacyContentSearchSettings(content_search_profile, parent_suffix, section_name);
                CopyLegacyValidationSettings(content_search_profile, parent_suffix, section_name);
                discovery_profiles.Add(content_search_profile);
            }

            // Same rule as the content search profile: option 1 or non-empty content text creates
            // it, and only option 1 enables it.
            if (_config.GetSetting(section_name, "TargetWordStringSearchOption" + parent_suffix, 0) == 1 || !string.IsNullOrEmpty(_config.GetSetting(section_name, "TargetWordContentContains" + parent_suffix, string.Empty)))
            {
                _logger.LogDebug("Adding discovery profile for legacy simple search settings");
                var simple_search_profile = new DiscoveryProfileConfiguration();
                simple_search_profile.Name = "Simple Search";
                simple_search_profile.SearchType = DiscoverySearchTypes.SimpleSearch;
                simple_search_profile.Enabled = _config.GetSetting(section_name, "TargetWordStringSearchOption" + parent_suffix, 0) == 1;
                // Uses the list count before the Add below, which is the index this profile will
                // occupy. With one stored profile and an added content search profile, the count
                // is 2, so the ODBC keys are written under index 2's prefix.
                var target_setting_name_formatter = SettingNameFormatters.CreatePrefix(DiscoveryProfileSettingPrefix(discovery_profiles.Count, DiscoveryProfilesSettingPrefix(parent_suffix)));
                CopyLegacySearchAreaSettings(simple_search_profile, parent_suffix, section_name);
                CopyLegacySimpleSearchSettings(simple_search_profile, SettingNameFormatters.CreateSuffix(parent_suffix), target_setting_name_formatter, section_name);
                CopyLegacyValidationSettings(simple_search_profile, parent_suffix, section_name);
                discovery_profiles.Add(simple_search_profile);
            }

            // Uses the separate target-search option key. A non-empty SearchTerms value alone
            // creates the profile, but leaves it disabled.
            if (_config.GetSetting(section_name, "TargetWordTargetSearchOption" + parent_suffix, 0) == 1 || !string.IsNullOrEmpty(_config.GetSetting(section_name, "SearchTerms" + parent_suffix, string.Empty)))
            {
                _logger.LogDebug("Adding discovery profile for legacy search term settings");
                var term_search_profile = new DiscoveryProfileConfiguration();
                term_search_profile.Name = "Term Search";
                term_search_profile.SearchType = DiscoverySearchTypes.TermSearch;
                term_search_profile.Enabled = _config.GetSetting(section_name, "TargetWordTargetSearchOption" + parent_suffix, 0) == 1;
                CopyLegacySearchAreaSettings(term_search_profile, parent_suffix, section_name);
                CopyLegacyTermSearchSettings(term_search_profile, parent_suffix, section_name);
                CopyLegacyValidationSettings(term_search_profile, parent_suffix, section_name);
                discovery_profiles.Add(term_search_profile);
            }

            // The position search profile is created only for option 1 and is always enabled; no
            // other key triggers it.
            if (_config.GetSetting(section_name, "PositionSearchOption" + parent_suffix, 0) == 1)
            {
                _logger.LogDebug("Adding discovery profile for legacy position search settings");
                var position_search_profile = new DiscoveryProfileConfiguration();
                position_search_profile.Name = "Position Search";
                position_search_profile.SearchType = DiscoverySearchTypes.PositionSearch;
                position_search_profile.Enabled = true;
                CopyLegacySearchAreaSettings(position_search_profile, parent_suffix, section_name);
                CopyLegacyPositionSearchSettings(position_search_profile, parent_suffix, section_name);
                CopyLegacyValidationSettings(position_search_profile, parent_suffix, section_name);
                discovery_profiles.Add(position_search_profile);
            }

            // These removals run for every file below build 3174, whether or not any profile was
            // created, so legacy values that did not create a profile are deleted as well.
            _config.RemoveSetting(section_name, "BusinessNumberValidationType" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryCustomSearchArea" + parent_suffix);
            _config.RemoveSetting(section_name, "PartialSearchMatch" + parent_suffix);
            _config.RemoveSetting(section_name, "ResultWordsStopAtGap" + parent_suffix);
            _config.RemoveSetting(section_name, "LocateWordsFromBottom" + parent_suffix);
            _config.RemoveSetting(section_name, "MinimumNumberOfGapCharacters" + parent_suffix);
            _config.RemoveSetting(section_name, "ResultIncludesFoundSearchTerms" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetReturnWordCount" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordInstanceNumberDesign" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordInstanceNumberRuntime" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordMinimumLength" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordMaximumLength" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordMinimumHeight" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordMaximumHeight" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetReturnLineCount" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordContains" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordContentContains" + parent_suffix);
            _config.RemoveSetting(section_name, "RemoveWordsMatching" + parent_suffix);
            _config.RemoveSetting(section_name, "SkipWordsContainingStrings" + parent_suffix);
            _config.RemoveSetting(section_name, "PositionSearchOption" + parent_suffix);
            _config.RemoveSetting(section_name, "WordPositionYOption" + parent_suffix);
            _config.RemoveSetting(section_name, "WordPositionSearchNumberLimit" + parent_suffix);
            _config.RemoveSetting(section_name, "WordPositionDataTypeOption" + parent_suffix);
            _config.RemoveSetting(section_name, "WordPositionMinLength" + parent_suffix);
            _config.RemoveSetting(section_name, "WordPositionMaxLength" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryDateFrom" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryDateTo" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryInvoiceItemMode" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryInvoiceItemType" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryInvoiceItemTaxRatePercentage" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryOdbcDSN" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryOdbcPassword" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryOdbcSQLStatement" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryOdbcUserid" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoveryOdbcViaLookup" + parent_suffix);
            _config.RemoveSetting(section_name, "RebuildDiscoveryOdbcLookupList" + parent_suffix);
            _config.RemoveSetting(section_name, "UseDiscoveryOdbcSearchStringsAsRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "DiscoverySubstituteOdbcMatchWithColumn" + parent_suffix);
            _config.RemoveSetting(section_name, "SearchZoneSize" + parent_suffix);
            _config.RemoveSetting(section_name, "SearchTerms" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordStringSearchOption" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordTargetSearchOption" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordInputReplaceRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordFindRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordSkipRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordUseInputReplaceRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordOutputReplaceRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordUseFindRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordUseSkipRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordUseOutputReplaceRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordSearchDirection" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordDataType" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetReturnType" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordValidationRegex" + parent_suffix);
            _config.RemoveSetting(section_name, "PopulateDiscoverySearchStringsUsingODBC" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetLineLocation" + parent_suffix);
            _config.RemoveSetting(section_name, "TargetWordLocation" + parent_suffix);
        }

        return result;
    }

    /// <summary>
    /// Loads the custom search area and the search area type from the flat legacy keys. An
    /// exception is logged and the profile keeps whatever was set before the failure, and the
    /// caller still adds it to the list.
    /// </summary>
    private void CopyLegacySearchAreaSettings(DiscoveryProfileConfiguration discovery_profile, string parent_suffix, string section_name)
    {
        try
        {
            // The default profile's area is serialised with the config's culture so that a missing
            // key deserialises to that default through the same parser.
            var default_custom_search_area = SerialiseDiscoveryCustomSearchArea(_defaultDiscoveryProfile, _config.CultureInfo);
            DeserialiseDiscoveryCustomSearchArea(discovery_profile, _config.GetSetting(section_name, "DiscoveryCustomSearchArea" + parent_suffix, default_custom_search_area), _config.CultureInfo);
            // The stored integer is cast straight to DiscoveryAreas, and a missing key gives 0.
            discovery_profile.DiscoverySearchArea = (DiscoveryAreas)_config.GetSetting(section_name, "SearchZoneSize" + parent_suffix, 0);
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }
    }

    /// <summary>
    /// Reads the simple-search fields through the source formatter built from the parent suffix.
    /// The ODBC connection values are not placed on the profile; they are copied to the keys
    /// produced by the target formatter, which is the new profile's index prefix.
    /// </summary>
    private void CopyLegacySimpleSearchSettings(DiscoveryProfileConfiguration discovery_profile, FormatSettingNameDelegate source_setting_name_formatter, FormatSettingNameDelegate target_setting_name_formatter, string section_name)
    {
        try
        {
            // The stored marker text is swapped for Environment.NewLine, and the null-conditional
            // keeps a null read from throwing.
            discovery_profile.TargetWordContentContains = _config.GetSetting(section_name, source_setting_name_formatter("TargetWordContentContains"), string.Empty)?.Replace("\\0x13", System.Environment.NewLine);
            discovery_profile.PopulateDiscoverySearchStringsUsingODBC = _config.GetSetting(section_name, source_setting_name_formatter("PopulateDiscoverySearchStringsUsingODBC"), false);
            // The SQL statement uses a different stored marker from the content text above, and it
            // is likewise replaced with Environment.NewLine.
            discovery_profile.DiscoveryOdbcSQLStatement = _config.GetSetting(section_name, source_setting_name_formatter("DiscoveryOdbcSQLStatement"), string.Empty)?.Replace("\\013", System.Environment.NewLine);
            discovery_profile.RebuildDiscoveryOdbcLookupList = (OdbcLookupTypes)_config.GetSetting(section_name, source_setting_name_formatter("RebuildDiscoveryOdbcLookupList"), 0);
            discovery_profile.DiscoverySubstituteOdbcMatchWithColumn = _config.GetSetting(section_name, source_setting_name_formatter("DiscoverySubstituteOdbcMatchWithColumn"), string.Empty);
            discovery_profile.UseDiscoveryOdbcSearchStringsAsRegex = _config.GetSetting(section_name, source_setting_name_formatter("UseDiscoveryOdbcSearchStringsAsRegex"), false);

            // All four values are read before any is written, so the copies all come from the
            // legacy source keys.
            var discovery_odbc_dsn = _config.GetSetting(section_name, source_setting_name_formatter("DiscoveryOdbcDSN"), string.Empty);
            var discovery_odbc_password = _config.GetEncryptedSetting(section_name, source_setting_name_formatter("DiscoveryOdbcPassword"), SecretSetting.Empty);
            var discovery_odbc_userid = _config.GetSetting(section_name, source_setting_name_formatter("DiscoveryOdbcUserid"), string.Empty);
            var discovery_odbc_via_lookup = _config.GetSetting(section_name, source_setting_name_formatter("DiscoveryOdbcViaLookup"), false);

            _config.SaveChangedSetting(section_name, target_setting_name_formatter("DiscoveryOdbcDSN"), string.Empty, discovery_odbc_dsn);
            _config.SaveChangedSetting(section_name, target_setting_name_formatter("DiscoveryOdbcUserid"), string.Empty, discovery_odbc_userid);
            // The password is read through the encrypted getter and saved through the encrypted
            // setter, so it stays encrypted under the new key. SecretSetting.Empty is the
            // unchanged default.
            _config.SaveChangedEncryptedSetting(section_name, target_setting_name_formatter("DiscoveryOdbcPassword"), SecretSetting.Empty, new SecretSetting((string)discovery_odbc_password));
            _config.SaveChangedSetting(section_name, target_setting_name_formatter("DiscoveryOdbcViaLookup"), false, discovery_odbc_via_lookup);
        }
        catch (Exception ex)
        {
            // A failure here is only logged, so later copies may be skipped while the profile is
            // still added.
            _logger.LogError("{ex}", ex);
        }
    }

    /// <summary>
    /// Maps the flat content-search keys, several with a TargetWord prefix in their legacy names,
    /// onto the profile's find, replace and skip regex settings, its instance numbers and its
    /// bottom-up flag.
    /// </summary>
    private void CopyLegacyContentSearchSettings(DiscoveryProfileConfiguration discovery_profile, string parent_suffix, string section_name)
    {
        try
        {
            discovery_profile.TargetWordUseFindRegex = _config.GetSetting(section_name, "TargetWordUseFindRegex" + parent_suffix, false);
            discovery_profile.TargetWordFindRegex = _config.GetSetting(section_name, "TargetWordFindRegex" + parent_suffix, string.Empty)?.Replace("\\0x13", System.Environment.NewLine);
            discovery_profile.UseInputReplaceRegex = _config.GetSetting(section_name, "TargetWordUseInputReplaceRegex" + parent_suffix, false);
            // Both replace lists default to a new empty list, so a missing key never leaves them
            // null.
            discovery_profile.InputReplaceRegex = _config.GetSetting(section_name, "TargetWordInputReplaceRegex" + parent_suffix, (IList<string>)new List<string>());
            discovery_profile.UseOutputReplaceRegex = _config.GetSetting(section_name, "TargetWordUseOutputReplaceRegex" + parent_suffix, false);
            discovery_profile.OutputReplaceRegex = _config.GetSetting(section_name, "TargetWordOutputReplaceRegex" + parent_suffix, (IList<string>)new List<string>());
            discovery_profile.UseSkipRegex = _config.GetSetting(section_name, "TargetWordUseSkipRegex" + parent_suffix, false);
            // The skip regex is read as a multi-line setting, while the find regex above uses
            // marker replacement for its newlines.
            discovery_profile.SkipRegex = _config.GetMultiLineSetting(section_name, "TargetWordSkipRegex" + parent_suffix, string.Empty);
            discovery_profile.TargetWordInstanceNumberDesign = _config.GetSetting(section_name, "TargetWordInstanceNumberDesign" + parent_suffix, 0);
            discovery_profile.TargetWordInstanceNumberRuntime = _config.GetSetting(section_name, "TargetWordInstanceNumberRuntime" + parent_suffix, 0);
            discovery_profile.LocateWordsFromBottom = _config.GetSetting(section_name, "LocateWordsFromBottom" + parent_suffix, false);
        }
        catch (Exception ex)
        {
            // An exception is logged and swallowed, so properties after the failing read keep
            // their default values.
            _logger.LogError("{ex}", ex);
        }
    }
}
