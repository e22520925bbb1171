/*
 * Reads, writes and removes the INI settings for a KFI's list of fields and its list of index
 * files, as one part of the IniSerialiser class. Each list's length is stored as a count key;
 * saving reads the previous count first, removes the entries beyond the new length, then writes
 * the new count and each entry. Fields are addressed by position and kfi name and grouped into
 * sections of FIELDS_PER_INI_SECTION each, while index files share one section with every key
 * suffixed by the entry's index. Loading appends blank entries up to the stored count, fills each
 * from _config with _defaultKfiIndexFile values as fallbacks, and applies version-based upgrades
 * when parent_meta asks for them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Environment.Windows;
using PriraTor.Primitives;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Saves a KFI's field list: the count goes in section_name, while each field is written
    /// through the per-field overload keyed by its position and kfi_name.
    /// </summary>
    internal SerialiseResult Serialise(List<KfiFieldConfiguration> fields, string section_name, string kfi_name)
    {
        var result = new SerialiseResult();
        // The old count must be read before the new count is saved below; otherwise the trailing
        // fields left over from a longer list could no longer be found and removed.
        var old_count = _config.GetSetting(section_name, "FieldCount", 0);
        if (old_count > fields.Count)
        {
            // Only the error messages from the removal are copied into the serialise result, since
            // the removal returns a different result type.
            var sub_result = RemoveTrailingKfiFields(fields.Count, old_count, kfi_name);
            result.ErrorMessages.AddRange(sub_result.ErrorMessages);
        }

        _config.SaveChangedSetting(section_name, "FieldCount", 0, fields.Count);
        for (var i = 0; i < fields.Count; i++)
        {
            // Fields are written by list position, so field i always lands at index i, matching
            // the numbering used by RemoveTrailingKfiFields.
            result.CombineWith(Serialise(fields[i], i, kfi_name));
        }

        return result;
    }

    /// <summary>
    /// Loads a KFI's field list by appending one new KfiFieldConfiguration per stored field and
    /// filling each in turn. The loop covers the whole list, so the caller is expected to pass an
    /// empty list for indices to line up.
    /// </summary>
    internal DeserialiseResult Deserialise(List<KfiFieldConfiguration> fields, string section_name, string kfi_name,
        PrimaryMetaSettings parent_meta)
    {
        var result = new DeserialiseResult();

        var field_count = _config.GetSetting(section_name, "FieldCount", 0);
        // Files from builds before 3300 kept the field count under KFI_IndexCount; it is read from
        // there, rewritten as FieldCount and the old key removed, so the file is migrated in place
        // while loading.
        if (parent_meta.BuildVersion < 3300)
        {
            //fix upgraded kfi files
            field_count = _config.GetSetting(section_name, "KFI_IndexCount", 0);
            _config.SaveChangedSetting(section_name, "FieldCount", 0, field_count);
            _config.RemoveSetting(section_name, "KFI_IndexCount");
        }

        // A missing FieldCount gives 0 here, so Enumerable.Range yields nothing and no fields are
        // added.
        fields.AddRange(Enumerable.Range(0, field_count).Select(i => new KfiFieldConfiguration()));

        for (var i = 0; i < fields.Count; i++)
        {
            result.CombineWith(Deserialise(fields[i], i, kfi_name, parent_meta));
        }

        return result;
    }

    /// <summary>
    /// Removes fields new_count to old_count - 1. Fields in a partly kept section are removed one
    /// by one, and every later section is deleted whole. For a section size of 10, new 13 and old
    /// 35: fields 13 to 19 are removed singly, then the sections starting at 20 and 30 are deleted.
    /// </summary>
    private RemoveObjectResult RemoveTrailingKfiFields(int new_count, int old_count, string kfi_name)
    {
        var result = new RemoveObjectResult();
        // Nothing to remove when the list did not shrink; this also covers the case old_count <=
        // new_count.
        if (old_count - new_count < 1)
        {
            return result;
        }

        var i = new_count;
        // Stops at the first section boundary; when new_count already sits on one (including 0),
        // this loop does no work and all trailing sections are deleted below.
        for (; i < old_count && i % FIELDS_PER_INI_SECTION != 0; i++)
        {
            result.CombineWith(RemoveKfiField(i, kfi_name));
        }

        // i is now a multiple of FIELDS_PER_INI_SECTION, so each step names the first field of a
        // section and KfiFieldSectionName yields that section's name.
        for (; i < old_count; i += FIELDS_PER_INI_SECTION)
        {
            var section_name = KfiFieldSectionName(i, kfi_name);
            _config.DeleteSection(section_name);
        }

        return result;
    }

    /// <summary>
    /// Deletes every field section for field_count fields by stepping from 0 in blocks of
    /// FIELDS_PER_INI_SECTION; a count of 0 deletes nothing.
    /// </summary>
    private RemoveObjectResult RemoveFieldSections(int field_count, string kfi_name)
    {
        var result = new RemoveObjectResult();
        for (var i = 0; i < field_count; i += FIELDS_PER_INI_SECTION)
        {
            var section_name = KfiFieldSectionName(i, kfi_name);
            _config.DeleteSection(section_name);
        }

        return result;
    }

    /// <summary>
    /// Writes one index file's settings into section_name, appending the index as digits to each
    /// key, so index 2 gives "Name2", "Enabled2" and so on. Each call also passes the matching
    /// _defaultKfiIndexFile value next to the current one.
    /// </summary>
    internal SerialiseResult Serialise(KfiIndexFileConfiguration index_file, int index, string section_name)
    {
        var result = new SerialiseResult();

        var suffix = index.ToString();

        _config.SaveChangedSetting(section_name, "CombinedOutput" + suffix, _defaultKfiIndexFile.CombinedOutput,
            index_file.CombinedOutput);
        _config.SaveChangedSetting(section_name, "CsvApplyQuotes" + suffix, _defaultKfiIndexFile.CsvApplyQuotes,
            index_file.CsvApplyQuotes);
        _config.SaveChangedMultiLineSetting(section_name, "CsvDataFormat" + suffix,
            _defaultKfiIndexFile.CsvDataFormat, index_file.CsvDataFormat);
        _config.SaveChangedSetting(section_name, "CsvFixedWidth" + suffix, _defaultKfiIndexFile.CsvFixedWidth,
            index_file.CsvFixedWidth);
        _config.SaveChangedMultiLineSetting(section_name, "CsvFooterFormat" + suffix,
            _defaultKfiIndexFile.CsvFooterFormat, index_file.CsvFooterFormat);
        _config.SaveChangedSetting(section_name, "CsvGroupSeparator" + suffix,
            _defaultKfiIndexFile.CsvGroupSeparator, index_file.CsvGroupSeparator);
        _config.SaveChangedMultiLineSetting(section_name, "CsvHeaderFormat" + suffix,
            _defaultKfiIndexFile.CsvHeaderFormat, index_file.CsvHeaderFormat);
        _config.SaveChangedSetting(section_name, "CsvLegacyRuntimeFixes" + suffix,
            _defaultKfiIndexFile.CsvLegacyRuntimeFixes, index_file.CsvLegacyRuntimeFixes);
        _config.SaveChangedMultiLineSetting(section_name, "CsvLineItemsFormat" + suffix,
            _defaultKfiIndexFile.CsvLineItemsFormat, index_file.CsvLineItemsFormat);
        _config.SaveChangedSetting(section_name, "CsvLineItemsItem" + suffix,
            _defaultKfiIndexFile.CsvLineItemsItem, index_file.CsvLineItemsItem);
        _config.SaveChangedSetting(section_name, "CsvLinkFooter" + suffix, _defaultKfiIndexFile.CsvLinkFooter,
            index_file.CsvLinkFooter);
        _config.SaveChangedSetting(section_name, "CsvLinkHeader" + suffix, _defaultKfiIndexFile.CsvLinkHeader,
            index_file.CsvLinkHeader);
        _config.SaveChangedSetting(section_name, "CsvLinkLineItems" + suffix,
            _defaultKfiIndexFile.CsvLinkLineItems, index_file.CsvLinkLineItems);
        _config.SaveChangedSetting(section_name, "CsvOutputData" + suffix, _defaultKfiIndexFile.CsvOutputData,
            index_file.CsvOutputData);
        _config.SaveChangedSetting(section_name, "CsvOutputFooter" + suffix, _defaultKfiIndexFile.CsvOutputFooter,
            index_file.CsvOutputFooter);
        _config.SaveChangedSetting(section_name, "CsvOutputHeader" + suffix, _defaultKfiIndexFile.CsvOutputHeader,
            index_file.CsvOutputHeader);
        _config.SaveChangedSetting(section_name, "CsvOutputLineItems" + suffix,
            _defaultKfiIndexFile.CsvOutputLineItems, index_file.CsvOutputLineItems);
        _config.SaveChangedSetting(section_name, "CsvSeparator" + suffix, _defaultKfiIndexFile.CsvSeparator,
            index_file.CsvSeparator);
        _config.SaveChangedSetting(section_name, "CsvShowColumns" + suffix, _defaultKfiIndexFile.CsvShowColumns,
            index_file.CsvShowColumns);
        _config.SaveChangedSetting(section_name, "CsvUseHeaderAsUploadFieldNames" + suffix,
            _defaultKfiIndexFile.CsvUseHeaderAsUploadFieldNames, index_file.CsvUseHeaderAsUploadFieldNames);
        _config.SaveChangedSetting(section_name, "CustomName" + suffix, _defaultKfiIndexFile.CustomName,
            index_file.CustomName);
        _config.SaveChangedSetting(section_name, "Enabled" + suffix, _defaultKfiIndexFile.Enabled,
            index_file.Enabled);
        _config.SaveChangedSetting(section_name, "FileExtension" + suffix, _defaultKfiIndexFile.FileExtension,
            index_file.FileExtension);
        // Enums are stored as their int values, and Deserialise casts them back the same way.
        _config.SaveChangedSetting(section_name, "FileType" + suffix, (int)_defaultKfiIndexFile.FileType,
            (int)index_file.FileType);
        _config.SaveChangedSetting(section_name, "IgnoreSubFolders" + suffix,
            _defaultKfiIndexFile.IgnoreSubFolders, index_file.IgnoreSubFolders);
        _config.SaveChangedSetting(section_name, "Name" + suffix, _defaultKfiIndexFile.Name, index_file.Name);
        _config.SaveChangedMultiLineSetting(section_name, "Notes" + suffix, _defaultKfiIndexFile.Notes,
            index_file.Notes);
        _config.SaveChangedPathSetting(section_name, "OutputFolder" + suffix, _defaultKfiIndexFile.OutputFolder,
            index_file.OutputFolder);
        _config.SaveChangedSetting(section_name, "SaveBackup" + suffix, _defaultKfiIndexFile.SaveBackup,
            index_file.SaveBackup);
        _config.SaveChangedSetting(section_name, "TextEncoding" + suffix, (int)_defaultKfiIndexFile.TextEncoding,
            (int)index_file.TextEncoding);
        _config.SaveChangedSetting(section_name, "UseCustomFormat" + suffix,
            _defaultKfiIndexFile.UseCustomFormat, index_file.UseCustomFormat);
        _config.SaveChangedSetting(section_name, "UseCustomName" + suffix, _defaultKfiIndexFile.UseCustomName,
            index_file.UseCustomName);
        _config.SaveChangedSetting(section_name, "XmlExcludeBlankFields" + suffix,
            _defaultKfiIndexFile.XmlExcludeBlankFields, index_file.XmlExcludeBlankFields);
        _config.SaveChangedSetting(section_name, "XmlFormat" + suffix, _defaultKfiIndexFile.XmlFormat,
            index_file.XmlFormat);
        _config.SaveChangedSetting(section_name, "XmlImportSourceXPath" + suffix,
            _defaultKfiIndexFile.XmlImportSourceXPath, index_file.XmlImportSourceXPath);
        _config.SaveChangedSetting(section_name, "XmlImportTargetXPath" + suffix,
            _defaultKfiIndexFile.XmlImportTargetXPath, index_file.XmlImportTargetXPath);

        // The condition's settings share the same section and use a suffix built from the index
        // string.
        result.CombineWith(Serialise(index_file.Condition, SettingNameFormatters.CreateSuffix(suffix), section_name));

        return result;
    }

    /// <summary>
    /// Loads one index file from section_name by reading each suffixed key with the matching
    /// _defaultKfiIndexFile value as the fallback, mirroring the key names written by Serialise.
    /// </summary>
    internal DeserialiseResult Deserialise(KfiIndexFileConfiguration index_file, int index, string section_name,
        PrimaryMetaSettings parent_meta)
    {
        var result = new DeserialiseResult();

        var suffix = index.ToString();
        index_file.CombinedOutput = _config.GetSetting(section_name, "CombinedOutput" + suffix,
            _defaultKfiIndexFile.CombinedOutput);
        index_file.CsvApplyQuotes = _config.GetSetting(section_name, "CsvApplyQuotes" + suffix,
            _defaultKfiIndexFile.CsvApplyQuotes);
        index_file.CsvDataFormat = _config.GetMultiLineSetting(section_name, "CsvDataFormat" + suffix,
            _defaultKfiIndexFile.CsvDataFormat);
        index_file.CsvFixedWidth = _config.GetSetting(section_name, "CsvFixedWidth" + suffix,
            _defaultKfiIndexFile.CsvFixedWidth);
        index_file.CsvFooterFormat = _config.GetMultiLineSetting(section_name, "CsvFooterFormat" + suffix,
            _defaultKfiIndexFile.CsvFooterFormat);
        index_file.CsvGroupSeparator = _config.GetSetting(section_name, "CsvGroupSeparator" + suffix,
            _defaultKfiIndexFile.CsvGroupSeparator);
        index_file.CsvHeaderFormat = _config.GetMultiLineSetting(section_name, "CsvHeaderFormat" + suffix,
            _defaultKfiIndexFile.CsvHeaderFormat);
        index_file.CsvLegacyRuntimeFixes = _config.GetSetting(section_name, "CsvLegacyRuntimeFixes" + suffix,
            _defaultKfiIndexFile.CsvLegacyRuntimeFixes);
        index_file.CsvLineItemsFormat = _config.GetMultiLineSetting(section_name, "CsvLineItemsFormat" + suffix,
            _defaultKfiIndexFile.CsvLineItemsFormat);
        index_file.CsvLineItemsItem = _config.GetSetting(section_name, "CsvLineItemsItem" + suffix,
            _defaultKfiIndexFile.CsvLineItemsItem);
        index_file.CsvLinkFooter = _config.GetSetting(section_name, "CsvLinkFooter" + suffix,
            _defaultKfiIndexFile.CsvLinkFooter);
        index_file.CsvLinkHeader = _config.GetSetting(section_name, "CsvLinkHeader" + suffix,
            _defaultKfiIndexFile.CsvLinkHeader);
        index_file.CsvLinkLineItems = _config.GetSetting(section_name, "CsvLinkLineItems" + suffix,
            _defaultKfiIndexFile.CsvLinkLineItems);
        index_file.CsvOutputData = _config.GetSetting(section_name, "CsvOutputData" + suffix,
            _defaultKfiIndexFile.CsvOutputData);
        index_file.CsvOutputFooter = _config.GetSetting(section_name, "CsvOutputFooter" + suffix,
            _defaultKfiIndexFile.CsvOutputFooter);
        index_file.CsvOutputHeader = _config.GetSetting(section_name, "CsvOutputHeader" + suffix,
            _defaultKfiIndexFile.CsvOutputHeader);
        index_file.CsvOutputLineItems = _config.GetSetting(section_name, "CsvOutputLineItems" + suffix,
            _defaultKfiIndexFile.CsvOutputLineItems);
        index_file.CsvSeparator = _config.GetSetting(section_name, "CsvSeparator" + suffix,
            _defaultKfiIndexFile.CsvSeparator);
        index_file.CsvShowColumns = _config.GetSetting(section_name, "CsvShowColumns" + suffix,
            _defaultKfiIndexFile.CsvShowColumns);
        index_file.CsvUseHeaderAsUploadFieldNames = _config.GetSetting(section_name,
            "CsvUseHeaderAsUploadFieldNames" + suffix, _defaultKfiIndexFile.CsvUseHeaderAsUploadFieldNames);
        index_file.CustomName =
            _config.GetSetting(section_name, "CustomName" + suffix, _defaultKfiIndexFile.CustomName);
        index_file.Enabled = _config.GetSetting(section_name, "Enabled" + suffix, _defaultKfiIndexFile.Enabled);
        index_file.FileExtension = _config.GetSetting(section_name, "FileExtension" + suffix,
            _defaultKfiIndexFile.FileExtension);
        // Any stored int is cast to IndexFileTypes as is; C# enum casts do not check the value
        // against the enum's members.
        index_file.FileType = (IndexFileTypes)_config.GetSetting(section_name, "FileType" + suffix,
            (int)_defaultKfiIndexFile.FileType);
        index_file.IgnoreSubFolders = _config.GetSetting(section_name, "IgnoreSubFolders" + suffix,
            _defaultKfiIndexFile.IgnoreSubFolders);
        index_file.Name = _config.GetSetting(section_name, "Name" + suffix, _defaultKfiIndexFile.Name);
        index_file.Notes = _config.GetMultiLineSetting(section_name, "Notes" + suffix, _defaultKfiIndexFile.Notes);
        index_file.OutputFolder = _config.GetPathSetting(section_name, "OutputFolder" + suffix,
            _defaultKfiIndexFile.OutputFolder, _logger);
        index_file.SaveBackup = _config.GetSetting(section_name, "SaveBackup" + suffix,
            _defaultKfiIndexFile.SaveBackup);
        index_file.TextEncoding = (IndexFileEncoding)_config.GetSetting(section_name, "TextEncoding" + suffix,
            (int)_defaultKfiIndexFile.TextEncoding);
        index_file.UseCustomFormat = _config.GetSetting(section_name, "UseCustomFormat" + suffix,
            _defaultKfiIndexFile.UseCustomFormat);
        index_file.UseCustomName = _config.GetSetting(section_name, "UseCustomName" + suffix,
            _defaultKfiIndexFile.UseCustomName);
        index_file.XmlExcludeBlankFields = _config.GetSetting(section_name, "XmlExcludeBlankFields" + suffix,
            _defaultKfiIndexFile.XmlExcludeBlankFields);
        index_file.XmlFormat = _config.GetSetting(section_name, "XmlFormat" + suffix,
            _defaultKfiIndexFile.XmlFormat);
        index_file.XmlImportSourceXPath = _config.GetSetting(section_name, "XmlImportSourceXPath" + suffix,
            _defaultKfiIndexFile.XmlImportSourceXPath);
        index_file.XmlImportTargetXPath = _config.GetSetting(section_name, "XmlImportTargetXPath" + suffix,
            _defaultKfiIndexFile.XmlImportTargetXPath);

        // A fresh condition object is created before it is filled, so nothing from a previous
        // condition on this index file carries over.
        index_file.Condition = new KfiIndexFileConditionConfiguration();
        result.CombineWith(Deserialise(index_file.Condition, SettingNameFormatters.CreateSuffix(suffix), section_name,
            parent_meta));

        // The upgrade runs after every value has been read, so the values it sets override the
        // ones just loaded.
        if (parent_meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(index_file, suffix, section_name, parent_meta));
        }

        return result;
    }

    /// <summary>
    /// Applies per-entry upgrades by build version. For builds before 3343, TextEncoding is read
    /// again with 0 as the fallback instead of the default's value, so a file without the key gets
    /// enum value 0 rather than _defaultKfiIndexFile.TextEncoding.
    /// </summary>
    private DeserialiseResult UpgradeSettings(KfiIndexFileConfiguration index_file, string suffix,
        string section_name, PrimaryMetaSettings parent_meta)
    {
        var result = new DeserialiseResult();
        if (parent_meta.BuildVersion < 3343)
        {
            //classic indexer did not support text encoding setting
            index_file.TextEncoding = (IndexFileEncoding)_config.GetSetting(section_name, "TextEncoding" + suffix, 0);
        }

        return result;
    }

    /// <summary>
    /// Removes one index file's suffixed keys from section_name, then its condition's keys, using
    /// the same suffix scheme as Serialise.
    /// </summary>
    private RemoveObjectResult RemoveKfiIndexFile(int index, string section_name)
    {
        var result = new RemoveObjectResult();
        var suffix = index.ToString();
        _config.RemoveSetting(section_name, "CombinedOutput" + suffix);
        _config.RemoveSetting(section_name, "CsvApplyQuotes" + suffix);
        _config.RemoveSetting(section_name, "CsvDataFormat" + suffix);
        _config.RemoveSetting(section_name, "CsvFixedWidth" + suffix);
        _config.RemoveSetting(section_name, "CsvFooterFormat" + suffix);
        _config.RemoveSetting(section_name, "CsvGroupSeparator" + suffix);
        _config.RemoveSetting(section_name, "CsvHeaderFormat" + suffix);
        _config.RemoveSetting(section_name, "CsvLegacyRuntimeFixes" + suffix);
        _config.RemoveSetting(section_name, "CsvLineItemsFormat" + suffix);
        _config.RemoveSetting(section_name, "CsvLineItemsItem" + suffix);
        _config.RemoveSetting(section_name, "CsvLinkFooter" + suffix);
        _config.RemoveSetting(section_name, "CsvLinkHeader" + suffix);
        _config.RemoveSetting(section_name, "CsvLinkLineItems" + suffix);
        _config.RemoveSetting(section_name, "CsvOutputData" + suffix);
        _config.RemoveSetting(section_name, "CsvOutputFooter" + suffix);
        _config.RemoveSetting(section_name, "CsvOutputHeader" + suffix);
        _config.RemoveSetting(section_name, "CsvOutputLineItems" + suffix);
        _config.RemoveSetting(section_name, "CsvSeparator" + suffix);
        _config.RemoveSetting(section_name, "CsvShowColumns" + suffix);
        _config.RemoveSetting(section_name, "CsvUseHeaderAsUploadFieldNames" + suffix);
        _config.RemoveSetting(section_name, "CustomName" + suffix);
        _config.RemoveSetting(section_name, "Enabled" + suffix);
        _config.RemoveSetting(section_name, "FileExtension" + suffix);
        _config.RemoveSetting(section_name, "FileType" + suffix);
        _config.RemoveSetting(section_name, "IgnoreSubFolders" + suffix);
        _config.RemoveSetting(section_name, "Name" + suffix);
        _config.RemoveSetting(section_name, "Notes" + suffix);
        _config.RemoveSetting(section_name, "OutputFolder" + suffix);
        _config.RemoveSetting(section_name, "SaveBackup" + suffix);
        _config.RemoveSetting(section_name, "TextEncoding" + suffix);
        _config.RemoveSetting(section_name, "UseCustomFormat" + suffix);
        _config.RemoveSetting(section_name, "UseCustomName" + suffix);
        _config.RemoveSetting(section_name, "XmlExcludeBlankFields" + suffix);
        _config.RemoveSetting(section_name, "XmlFormat" + suffix);

        result.CombineWith(RemoveKfiIndexFileCondition(SettingNameFormatters.CreateSuffix(suffix), section_name));

        return result;
    }

    /// <summary>
    /// Saves the index file list under section_name. A null list counts as 0 entries, so the old
    /// entries are removed and no entry is written.
    /// </summary>
    internal SerialiseResult Serialise(List<KfiIndexFileConfiguration> index_files, string section_name)
    {
        var result = new SerialiseResult();

        var key = INDEX_FILE_COUNT_KEY;
        // 1 is the fallback count, the same one used when loading, so a file without the key is
        // treated as holding one index file.
        var old_count = _config.GetSetting(section_name, key, 1);
        var count = index_files?.Count ?? 0;
        // Entries are removed from the highest index down. With an old count of 4 and a new count
        // of 2, indices 3 and then 2 are removed, and the loop ends when old_count reaches 2.
        while (old_count > count)
        {
            old_count--;
            var sub_result = RemoveKfiIndexFile(old_count, section_name);
            result.ErrorMessages.AddRange(sub_result.ErrorMessages);
        }

        // The count is saved after the removals and before the entries, with 1 passed as the
        // default, matching the fallback used on reads.
        _config.SaveChangedSetting(section_name, key, 1, count);
        for (var i = 0; i < count; i++)
        {
            // index_files cannot be null here, because a null list gives a count of 0 and the loop
            // body never runs.
            result.CombineWith(Serialise(index_files[i], i, section_name));
        }

        return result;
    }

    /// <summary>
    /// Loads the index file list. A missing count key gives 1, so one index file built from default
    /// values is created. The list is appended to and the loop covers its whole length, so it is
    /// expected to be empty on entry.
    /// </summary>
    internal DeserialiseResult Deserialise(List<KfiIndexFileConfiguration> index_files, string section_name,
        PrimaryMetaSettings parent_meta)
    {
        var result = new DeserialiseResult();

        var key = INDEX_FILE_COUNT_KEY;
        var count = _config.GetSetting(section_name, key, 1);
        index_files.AddRange(Enumerable.Range(0, count).Select(i => new KfiIndexFileConfiguration()));

        for (var i = 0; i < index_files.Count; i++)
        {
            result.CombineWith(Deserialise(index_files[i], i, section_name, parent_meta));
        }

        // The list-level upgrade runs only after every entry has been loaded and given its own
        // upgrade, so it sees the finished entries.
        if (parent_meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(index_files, section_name, parent_meta));
        }

        return result;
    }

    /// <summary>
    /// Removes every index file under section_name, from the highest index down, and then the count
    /// key itself.
    /// </summary>
    private RemoveObjectResult RemoveAllKfiIndexFiles(string section_name)
    {
        var result = new RemoveObjectResult();
        var key = INDEX_FILE_COUNT_KEY;
        // As when loading, a missing count key is read as 1 here, so index 0 is removed.
        // The count key itself is removed afterwards either way.
        var count = _config.GetSetting(section_name, key, 1);
        while (count > 0)
        {
            count--;
            result.CombineWith(RemoveKfiIndexFile(count, section_name));
        }

        _config.RemoveSetting(section_name, key);

        return result;
    }
}
