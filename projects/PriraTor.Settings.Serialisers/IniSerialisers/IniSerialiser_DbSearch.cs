/*
 * Reads, writes and deletes database-search settings as flat keys in one INI section. Each key is
 * a fixed stem plus the caller's parent_suffix. Search-level values sit beside a
 * DbSearchColumnCount key, and each column's values use a longer suffix built from its index, so
 * the column list becomes numbered groups of keys. Saving first deletes stale trailing column
 * groups, using the count already stored, and then writes the new count; loading uses the stored
 * count to create and fill column objects. When the parent meta asks for an upgrade, older
 * comma-separated column keys are turned into column objects and then deleted, and nested column
 * results are merged into the caller's result.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    #region Database Search

    /// <summary>
    /// Writes each search-level value by passing its stem plus parent_suffix, the default from
    /// _defaultDbSearch and the current value to SaveChangedSetting. The column list is written
    /// partway through by the list overload, and its result is merged into the one returned.
    /// </summary>
    internal SerialiseResult Serialise(DbSearchConfiguration db_search,
    string parent_suffix, string section_name)
    {
        SerialiseResult result = new();

        _config.SaveChangedSetting(section_name, string.Concat("DbAllowMultiSelect", parent_suffix),
            _defaultDbSearch.AllowMultiSelect, db_search.AllowMultiSelect);
        _config.SaveChangedSetting(section_name, string.Concat("DbAllowEditCellValues", parent_suffix),
            _defaultDbSearch.AllowEditCellValues, db_search.AllowEditCellValues);
        _config.SaveChangedSetting(section_name, string.Concat("DbDateDelimiter", parent_suffix),
            _defaultDbSearch.DateDelimiter, db_search.DateDelimiter);
        _config.SaveChangedSetting(section_name, string.Concat("DB_ColumnDelimiter", parent_suffix),
            _defaultDbSearch.ColumnDelimiter, db_search.ColumnDelimiter);
        result.CombineWith(Serialise(db_search.Columns, parent_suffix, section_name));
        _config.SaveChangedSetting(section_name, string.Concat("HideLockedSearchCriteria", parent_suffix),
            _defaultDbSearch.HideLockedSearchCriteria, db_search.HideLockedSearchCriteria);
        _config.SaveChangedSetting(section_name, string.Concat("HideSearchCriteriaAndRunSearch", parent_suffix),
            _defaultDbSearch.HideSearchCriteriaAndRunSearch, db_search.HideSearchCriteriaAndRunSearch);
        _config.SaveChangedSetting(section_name, string.Concat("DB_MaxRows", parent_suffix),
            _defaultDbSearch.MaxRows, db_search.MaxRows);
        _config.SaveChangedSetting(section_name, string.Concat("DbResultsInSearchOrder", parent_suffix),
            _defaultDbSearch.ResultsInSearchOrder, db_search.ResultsInSearchOrder);
        _config.SaveChangedSetting(section_name, string.Concat("DbRowDelimiter", parent_suffix),
            _defaultDbSearch.RowDelimiter, db_search.RowDelimiter);
        _config.SaveChangedSetting(section_name, string.Concat("DB_SearchTitle", parent_suffix),
            _defaultDbSearch.SearchTitle, db_search.SearchTitle);

        return result;
    }

    /// <summary>
    /// Mirrors Serialise: each property is read from the same key, with the _defaultDbSearch value
    /// as the fallback. The stems here and in Serialise must stay identical, or saved values will
    /// not load back. parent_meta is passed down so the column list can run its upgrade.
    /// </summary>
    internal DeserialiseResult Deserialise(DbSearchConfiguration db_search, string parent_suffix,
        string section_name, PrimaryMetaSettings parent_meta)
    {
        DeserialiseResult result = new();

        db_search.AllowMultiSelect = _config.GetSetting(section_name, string.Concat("DbAllowMultiSelect", parent_suffix),
            _defaultDbSearch.AllowMultiSelect);
        db_search.AllowEditCellValues = _config.GetSetting(section_name, string.Concat("DbAllowEditCellValues", parent_suffix),
            _defaultDbSearch.AllowEditCellValues);
        db_search.DateDelimiter = _config.GetSetting(section_name, string.Concat("DbDateDelimiter", parent_suffix),
            _defaultDbSearch.DateDelimiter);
        db_search.ColumnDelimiter = _config.GetSetting(section_name, string.Concat("DB_ColumnDelimiter", parent_suffix),
            _defaultDbSearch.ColumnDelimiter);
        // The column overload adds to db_search.Columns in place and does not clear it first.
        result.CombineWith(Deserialise(db_search.Columns, parent_suffix, section_name, parent_meta));
        db_search.HideLockedSearchCriteria = _config.GetSetting(section_name, string.Concat("HideLockedSearchCriteria", parent_suffix),
            _defaultDbSearch.HideLockedSearchCriteria);
        db_search.HideSearchCriteriaAndRunSearch = _config.GetSetting(section_name, string.Concat("HideSearchCriteriaAndRunSearch", parent_suffix),
            _defaultDbSearch.HideSearchCriteriaAndRunSearch);
        db_search.MaxRows = _config.GetSetting(section_name, string.Concat("DB_MaxRows", parent_suffix),
            _defaultDbSearch.MaxRows);
        db_search.ResultsInSearchOrder = _config.GetSetting(section_name, string.Concat("DbResultsInSearchOrder", parent_suffix),
            _defaultDbSearch.ResultsInSearchOrder);
        db_search.RowDelimiter = _config.GetSetting(section_name, string.Concat("DbRowDelimiter", parent_suffix),
            _defaultDbSearch.RowDelimiter);
        db_search.SearchTitle = _config.GetSetting(section_name, string.Concat("DB_SearchTitle", parent_suffix),
            _defaultDbSearch.SearchTitle);

        return result;
    }

    /// <summary>
    /// Deletes every key this group writes, including all column groups. Columns go first because
    /// RemoveAllDbSearchColumns reads the stored DbSearchColumnCount to find them, and it removes
    /// that count key itself afterwards.
    /// </summary>
    private RemoveObjectResult RemoveDbSearch(string parent_suffix, string section_name)
    {
        RemoveObjectResult result = new();

        result.CombineWith(RemoveAllDbSearchColumns(parent_suffix, section_name));

        _config.RemoveSetting(section_name, string.Concat("DbAllowMultiSelect", parent_suffix));
        _config.RemoveSetting(section_name, string.Concat("DbAllowEditCellValues", parent_suffix));
        _config.RemoveSetting(section_name, string.Concat("DbDateDelimiter", parent_suffix));
        _config.RemoveSetting(section_name, string.Concat("DB_ColumnDelimiter", parent_suffix));
        _config.RemoveSetting(section_name, string.Concat("HideLockedSearchCriteria", parent_suffix));
        _config.RemoveSetting(section_name, string.Concat("HideSearchCriteriaAndRunSearch", parent_suffix));
        _config.RemoveSetting(section_name, string.Concat("DB_MaxRows", parent_suffix));
        _config.RemoveSetting(section_name, string.Concat("DbResultsInSearchOrder", parent_suffix));
        _config.RemoveSetting(section_name, string.Concat("DbRowDelimiter", parent_suffix));
        _config.RemoveSetting(section_name, string.Concat("DB_SearchTitle", parent_suffix));

        return result;
    }

    /// <summary>
    /// Column keys add "db" and the zero-based index after the parent suffix. For example,
    /// parent_suffix "_2" and index 3 give "_2db3", so the name key becomes "Name_2db3".
    /// </summary>
    private static string DbSearchColumnSettingsSuffix(int index, string parent_suffix)
    {
        return $"{parent_suffix}db{index}";
    }

    /// <summary>
    /// Writes one column group at position index. Enums are stored as their integer values, so
    /// renumbering an enum member changes what existing files load as.
    /// </summary>
    internal SerialiseResult Serialise(DbSearchColumnConfiguration column,
        int index, string parent_suffix, string section_name)
    {
        SerialiseResult result = new();
        string col_suffix = DbSearchColumnSettingsSuffix(index, parent_suffix);

        _config.SaveChangedSetting(section_name, string.Concat("AllowSearching", col_suffix),
            _defaultDbSearchColumn.AllowSearching, column.AllowSearching);
        _config.SaveChangedSetting(section_name, string.Concat("ColumnCase", col_suffix),
            (int)_defaultDbSearchColumn.ColumnCase, (int)column.ColumnCase);
        _config.SaveChangedSetting(section_name, string.Concat("ColumnType", col_suffix),
            (int)_defaultDbSearchColumn.ColumnType, (int)column.ColumnType);
        _config.SaveChangedSetting(section_name, string.Concat("DisplayName", col_suffix),
            _defaultDbSearchColumn.DisplayName, column.DisplayName);
        _config.SaveChangedSetting(section_name, string.Concat("IncludeInOutput", col_suffix),
            _defaultDbSearchColumn.IncludeInOutput, column.IncludeInOutput);
        _config.SaveChangedSetting(section_name, string.Concat("Name", col_suffix),
            _defaultDbSearchColumn.Name, column.Name);
        _config.SaveChangedSetting(section_name, string.Concat("PreviousOperator", col_suffix),
            _defaultDbSearchColumn.PreviousOperator, column.PreviousOperator);
        _config.SaveChangedSetting(section_name, string.Concat("PreviousSearch", col_suffix),
            _defaultDbSearchColumn.PreviousSearch, column.PreviousSearch);
        _config.SaveChangedSetting(section_name, string.Concat("SearchPosition", col_suffix),
            _defaultDbSearchColumn.SearchPosition, column.SearchPosition);
        _config.SaveChangedSetting(section_name, string.Concat("ShowInResults", col_suffix),
            _defaultDbSearchColumn.ShowInResults, column.ShowInResults);
        _config.SaveChangedSetting(section_name, string.Concat("State", col_suffix),
            (int)_defaultDbSearchColumn.State, (int)column.State);

        return result;
    }

    /// <summary>
    /// Reads one column group from the keys built for index into the given object, using each value
    /// of _defaultDbSearchColumn as the fallback.
    /// </summary>
    internal DeserialiseResult Deserialise(DbSearchColumnConfiguration column, int index,
        string parent_suffix, string section_name, PrimaryMetaSettings parent_meta)
    {
        DeserialiseResult result = new();
        string col_suffix = DbSearchColumnSettingsSuffix(index, parent_suffix);

        column.AllowSearching = _config.GetSetting(section_name, string.Concat("AllowSearching", col_suffix),
            _defaultDbSearchColumn.AllowSearching);
        // The stored int is cast straight back to the enum; C# accepts any integer in this cast,
        // including ones with no named member.
        column.ColumnCase = (DbCaseTypes)_config.GetSetting(section_name, string.Concat("ColumnCase", col_suffix),
            (int)_defaultDbSearchColumn.ColumnCase);
        column.ColumnType = (DbDataTypes)_config.GetSetting(section_name, string.Concat("ColumnType", col_suffix),
            (int)_defaultDbSearchColumn.ColumnType);
        column.DisplayName = _config.GetSetting(section_name, string.Concat("DisplayName", col_suffix),
            _defaultDbSearchColumn.DisplayName);
        column.IncludeInOutput = _config.GetSetting(section_name, string.Concat("IncludeInOutput", col_suffix),
            _defaultDbSearchColumn.IncludeInOutput);
        column.Name = _config.GetSetting(section_name, string.Concat("Name", col_suffix),
            _defaultDbSearchColumn.Name);
        column.PreviousOperator = _config.GetSetting(section_name, string.Concat("PreviousOperator", col_suffix),
            _defaultDbSearchColumn.PreviousOperator);
        column.PreviousSearch = _config.GetSetting(section_name, string.Concat("PreviousSearch", col_suffix),
            _defaultDbSearchColumn.PreviousSearch);
        column.SearchPosition = _config.GetSetting(section_name, string.Concat("SearchPosition", col_suffix),
            _defaultDbSearchColumn.SearchPosition);
        column.ShowInResults = _config.GetSetting(section_name, string.Concat("ShowInResults", col_suffix),
            _defaultDbSearchColumn.ShowInResults);
        column.State = (DbColumnStates)_config.GetSetting(section_name, string.Concat("State", col_suffix),
            (int)_defaultDbSearchColumn.State);

        return result;
    }

    /// <summary>
    /// Deletes the eleven per-column keys for one index and leaves the keys of other indexes alone.
    /// Both callers remove from the highest index down, so the remaining groups stay contiguous
    /// from 0 and the count key can still describe them.
    /// </summary>
    internal RemoveObjectResult RemoveDbSearchColumn(int index,
        string parent_suffix, string section_name)
    {
        RemoveObjectResult result = new();
        string col_suffix = DbSearchColumnSettingsSuffix(index, parent_suffix);

        _config.RemoveSetting(section_name, string.Concat("AllowSearching", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("ColumnCase", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("ColumnType", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("DisplayName", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("IncludeInOutput", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("Name", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("PreviousOperator", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("PreviousSearch", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("SearchPosition", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("ShowInResults", col_suffix));
        _config.RemoveSetting(section_name, string.Concat("State", col_suffix));

        return result;
    }

    internal SerialiseResult Serialise(List<DbSearchColumnConfiguration> columns, 
        string parent_suffix, string section_name)
    {
        SerialiseResult result = new();
        // The count key uses parent_suffix directly, not the per-column suffix, so it sits beside
        // the search-level keys.
        string cols_count_key = string.Concat("DbSearchColumnCount", parent_suffix);

        // The count must be read before it is overwritten below, because it says which
        // higher-index groups still exist in the file but no longer have a column.
        int old_cols_count = _config.GetSetting(section_name, cols_count_key, 0);
        // A null list counts as empty: every stored column group is removed, the count becomes 0
        // and the loop below writes nothing.
        int new_cols_count = columns?.Count ?? 0;
        // Example: a stored count of 5 with 3 columns removes indexes 4 and then 3, and the loop
        // below overwrites groups 0 to 2.
        while(old_cols_count > new_cols_count)
        {
            old_cols_count--;
            var column_result = RemoveDbSearchColumn(old_cols_count, parent_suffix, section_name);
            // Removal returns a different result type, so only its error messages are carried
            // over.
            result.ErrorMessages.AddRange(column_result.ErrorMessages);
        }
        // Zero is passed as the count's default, which matches the 0 fallback used when the count
        // is read.
        _config.SaveChangedSetting(section_name, cols_count_key, 0, new_cols_count);

        // Column i is always written to index i, so the stored order follows the list order.
        for(int i = 0; i < new_cols_count; i++)
        {
            result.CombineWith(Serialise(columns[i], i, parent_suffix, section_name));
        }

        return result;
    }

    /// <summary>
    /// Rebuilds the column list from DbSearchColumnCount: it appends that many new columns and then
    /// deserialises every entry by its list position. A missing count reads as 0 and adds nothing.
    /// </summary>
    internal DeserialiseResult Deserialise(List<DbSearchColumnConfiguration> columns,
        string parent_suffix, string section_name, PrimaryMetaSettings parent_meta)
    {
        DeserialiseResult result = new();
        
        string cols_count_key = string.Concat("DbSearchColumnCount", parent_suffix);
        int count = _config.GetSetting(section_name, cols_count_key, 0);
        // Enumerable.Range(0, count) yields count blank columns; a negative stored count makes
        // Range throw ArgumentOutOfRangeException.
        columns.AddRange(Enumerable.Range(0, count).Select(i => new DbSearchColumnConfiguration()));

        for(int i = 0; i < columns.Count; i++)
        {
            result.CombineWith(Deserialise(columns[i], i, parent_suffix, section_name, parent_meta));
        }

        // The upgrade runs after the normal read, so columns converted from old keys are appended
        // after any columns read through the count.
        if(parent_meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(columns, parent_suffix, section_name, parent_meta));
        }

        return result;
    }

    /// <summary>
    /// Walks from the highest index down to 0 and then drops the count key. With no count stored,
    /// the fallback 0 means the loop does nothing and only the count key is removed.
    /// </summary>
    private RemoveObjectResult RemoveAllDbSearchColumns(string parent_suffix, string section_name)
    {
        RemoveObjectResult result = new();
        string cols_count_key = string.Concat("DbSearchColumnCount", parent_suffix);

        int count = _config.GetSetting(section_name, cols_count_key, 0);
        for(int i = count - 1; i >= 0; i--)
        {
            result.CombineWith(RemoveDbSearchColumn(i, parent_suffix, section_name));
        }
        _config.RemoveSetting(section_name, cols_count_key);

        return result;
    }

    /// <summary>
    /// Turns column settings from before build 3174, which kept one comma-separated list per
    /// property, into column objects appended to columns, then deletes those old keys. The result
    /// is returned without additions.
    /// </summary>
    private DeserialiseResult UpgradeSettings(List<DbSearchColumnConfiguration> columns, string parent_suffix, 
        string section_name, PrimaryMetaSettings parent_meta)
    {
        DeserialiseResult result = new();

        _logger.LogDebug("Checking if any DB Search Column setting upgrades need to be " +
            "applied. Upgrading from {old_build_version} to {current_build}", 
            FormatBuildVersion(parent_meta.BuildVersion), PrimaryMetaSettings.CurrentBuildVersion);
        // Only files written before build 3174 are checked. Inside this branch the old keys are
        // deleted even when DB_ColumnNames is absent.
        if(parent_meta.BuildVersion < 3174)
        {
            // the old db settings where split columnwise rather than rowwise
            // eg DB_ColumnNames=field1,field2,field3 vs db_field1=field1,db_field1=field2

            if(_config.SettingExists(section_name, string.Concat("DB_ColumnNames", parent_suffix)))
            {
                // The names set the column count, and the other lists are padded to match it and
                // read by position. An empty names value still splits into one empty name, which
                // gives one column.
                string[] names = _config.GetSetting(section_name,
                    string.Concat("DB_ColumnNames", parent_suffix), string.Empty).Split(',');
                // Entries that fail to parse take the fallback, so an empty setting yields one
                // NoChange entry. For example, names "a,b,c" with cases "2" become
                // [(DbCaseTypes)2, NoChange, NoChange] after the padding below.
                List<DbCaseTypes> cases = _config.GetSetting(section_name,
                    string.Concat("DB_SearchableColumnsCase", parent_suffix), string.Empty)
                    .Split(',')
                    .Select(cc => int.TryParse(cc, out int i) ? (DbCaseTypes)i : DbCaseTypes.NoChange)
                    .ToList();
                List<DbDataTypes> types = _config.GetSetting(section_name,
                    string.Concat("DB_ColumnTypes", parent_suffix), string.Empty)
                    .Split(',')
                    .Select(ct => int.TryParse(ct, out int i) ? (DbDataTypes)i : DbDataTypes.Text)
                    .ToList();
                List<string> values = _config.GetSetting(section_name,
                    string.Concat("DB_ColumnDefaults", parent_suffix), string.Empty)
                    .Split(',').ToList();
                // The operator defaults are read through a list overload of GetSetting rather than
                // split here.
                List<string> operators = _config.GetSetting(section_name,
                    string.Concat("DB_OperatorDefaults", parent_suffix), new List<string>());
                // Padding makes every list at least as long as names, so indexing by i below stays
                // in range. Entries beyond the name count are ignored.
                if(cases.Count < names.Length)
                    cases.AddRange(Enumerable.Repeat(DbCaseTypes.NoChange, names.Length - cases.Count));
                if(types.Count < names.Length)
                    types.AddRange(Enumerable.Repeat(DbDataTypes.Text, names.Length - types.Count));
                if(values.Count < names.Length)
                    values.AddRange(Enumerable.Repeat(string.Empty, names.Length - values.Count));
                if(operators.Count < names.Length)
                    operators.AddRange(Enumerable.Repeat(string.Empty, names.Length - operators.Count));

                // These three lists hold column indexes and not flags. For example, "0,2" marks
                // columns 0 and 2. An entry that does not parse becomes -1, which marks no column.
                List<int> searchable = _config.GetSetting(section_name,
                    string.Concat("DB_SearchableColumns", parent_suffix), string.Empty)
                    .Split(',')
                    .Select(n => int.TryParse(n, out int i) ? i : -1).ToList();
                List<int> display = _config.GetSetting(section_name,
                    string.Concat("DB_DisplayColumns", parent_suffix), string.Empty)
                    .Split(',')
                    .Select(n => int.TryParse(n, out int i) ? i : -1).ToList();
                // DB_SearchableColumns drives AllowSearching, DB_DisplayColumns drives
                // ShowInResults, and DB_ReturnColumns drives IncludeInOutput in the loop below.
                List<int> view = _config.GetSetting(section_name,
                    string.Concat("DB_ReturnColumns", parent_suffix), string.Empty)
                    .Split(',')
                    .Select(n => int.TryParse(n, out int i) ? i : -1).ToList();

                // Each name becomes one column built from the entries at the same position. A flag
                // is set only when that column's index appears in the matching list, so with
                // DB_DisplayColumns "1" only column 1 gets ShowInResults.
                for(int i = 0; i < names.Length; i++)
                {
                    var column = new DbSearchColumnConfiguration();
                    column.Name = names[i];
                    column.ColumnCase = cases[i];
                    column.ColumnType = types[i];
                    column.PreviousSearch = values[i];
                    column.PreviousOperator = operators[i];
                    column.AllowSearching = searchable.Contains(i);
                    column.ShowInResults = display.Contains(i);
                    column.IncludeInOutput = view.Contains(i);
                    // Converted columns are appended after any columns loaded from the count key.
                    // They are not written under the new keys here; that happens only when the
                    // list is next serialised.
                    columns.Add(column);
                }
            }

            // remove these old keys
            _config.RemoveSetting(section_name, string.Concat("DB_ColumnNames", parent_suffix));
            _config.RemoveSetting(section_name, string.Concat("DB_SearchableColumnsCase", parent_suffix));
            _config.RemoveSetting(section_name, string.Concat("DB_ColumnTypes", parent_suffix));
            _config.RemoveSetting(section_name, string.Concat("DB_ColumnDefaults", parent_suffix));
            _config.RemoveSetting(section_name, string.Concat("DB_OperatorDefaults", parent_suffix));
            _config.RemoveSetting(section_name, string.Concat("DB_SearchableColumns", parent_suffix));
            _config.RemoveSetting(section_name, string.Concat("DB_DisplayColumns", parent_suffix));
            _config.RemoveSetting(section_name, string.Concat("DB_ReturnColumns", parent_suffix));
        }

        return result;
    }

    #endregion
}
