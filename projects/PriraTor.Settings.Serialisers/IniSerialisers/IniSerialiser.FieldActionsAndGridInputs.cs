/*
 * Reads and writes enhance profiles, field process actions, grid input columns and grid input
 * documents as flat keys in an INI-style settings store held in _config. Each list is stored as a
 * count, or for profiles as a ';'-joined name list, plus one group of keys per element, with the
 * element's index folded into a key suffix. Writing a list first deletes the key groups of
 * elements past the new count, then writes the new count and each element. Reading a list creates
 * that many new objects and fills each from its indexed keys. A document's columns, connection
 * profile, data source and page stats nest under the document's own suffix, and documents from
 * older builds are migrated after they are read.
 */
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.Abstractions;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    #region EnhanceProfiles serialisation

    /// <summary>
    /// Writes the profile name list and each profile for the section derived from parent_name. A
    /// null list is treated as empty: it clears every stored profile and writes an empty name list.
    /// </summary>
    internal SerialiseResult Serialise(List<EnhanceProfileConfiguration> profiles, string parent_name)
    {
        SerialiseResult result = new();

        // The same section is used by Deserialise and the remove methods, so all of them see the
        // same name list.
        string section_name = EnhanceProfileSettingsSection(parent_name);

        // The old count is taken from the stored name list, not from a count key. Empty parts are
        // dropped, so a stored "A;;B" counts as 2, and an empty or missing value counts as 0
        // because splitting "" yields one empty part.
        int old_profiles_count = _config
            .GetSetting(section_name, ENHANCEMENTPROFILENAMES_SETTING, string.Empty)
            .Split(';')
            .Count(n => !string.IsNullOrEmpty(n));
        int new_profiles_count = profiles?.Count ?? 0;

        // Shrinking deletes the key groups of the highest indices first. With 5 stored profiles
        // and 3 new ones, indices 4 and 3 are removed and indices 0–2 are later overwritten.
        // Without this step, keys for index 3 and above would stay in the file after the list
        // shrank.
        while (old_profiles_count > new_profiles_count)
        {
            old_profiles_count--;
            // Only the error messages of each removal are copied into the serialise result.
            RemoveObjectResult remove_result = RemoveEnhanceProfile(old_profiles_count, parent_name);
            result.ErrorMessages.AddRange(remove_result.ErrorMessages);
        }

        // Names are joined with ';', so the read side recovers them only if no name contains ';'
        // and none is empty.
        string profile_names_string = string.Join(';', profiles?.Select(p => p.Name) ?? Array.Empty<string>());
        // The empty string is passed as the default alongside the joined names, the same value
        // Deserialise uses as its fallback.
        _config.SaveChangedSetting(section_name, ENHANCEMENTPROFILENAMES_SETTING, string.Empty, profile_names_string);

        // Profiles are written by position, so the index used here is the one Deserialise pairs
        // with each name when it reads them back.
        for (int index = 0; index < new_profiles_count; index++)
        {
            result.CombineWith(Serialise(profiles[index], index, parent_name));
        }

        return result;
    }

    /// <summary>
    /// Rebuilds profiles from the stored name list. One new profile is appended to the caller's
    /// list per non-empty name, then each is filled from its index.
    /// </summary>
    internal DeserialiseResult Deserialise(
        List<EnhanceProfileConfiguration> profiles,
        string parent_name,
        PrimaryMetaSettings parent_meta
    )
    {
        DeserialiseResult result = new();

        string section_name = EnhanceProfileSettingsSection(parent_name);

        // Uses the same split-and-drop-empty rule as Serialise, so the number of profiles created
        // matches the count the writer computed.
        List<string> profile_names = _config
            .GetSetting(section_name, ENHANCEMENTPROFILENAMES_SETTING, string.Empty)
            .Split(';')
            .Where(n => !string.IsNullOrEmpty(n))
            .ToList();

        // Each profile gets only its Name here. Every other setting comes from the indexed read in
        // the loop below.
        profiles.AddRange(profile_names.Select(name => new EnhanceProfileConfiguration { Name = name }));

        for (int i = 0; i < profiles.Count; i++)
        {
            result.CombineWith(Deserialise(profiles[i], i, parent_name, parent_meta));
        }

        return result;
    }

    /*
     * Not currently used, but left in as this is how this would work if we decide to remove all config when, for example,
     * niceifying settings.
     */
    // ReSharper disable once UnusedMember.Local
    private RemoveObjectResult RemoveAllEnhanceProfiles(string parent_suffix, string parent_name)
    {
        RemoveObjectResult result = new();

        string section_name = EnhanceProfileSettingsSection(parent_name);

        // Counts stored profiles the same way Serialise does, so the same index range is removed.
        int old_profiles_count = _config
            .GetSetting(section_name, ENHANCEMENTPROFILENAMES_SETTING, string.Empty)
            .Split(';')
            .Count(n => !string.IsNullOrEmpty(n));

        // Removes indices from count-1 down to 0. The name-list key is deleted only after all of
        // them, so the list never names a profile whose keys are already gone.
        while (old_profiles_count > 0)
        {
            old_profiles_count--;
            result.CombineWith(RemoveEnhanceProfile(old_profiles_count, parent_name));
        }

        _config.RemoveSetting(section_name, ENHANCEMENTPROFILENAMES_SETTING);

        return result;
    }

    #endregion

    #region FieldProcessActions serialisation

    /// <summary>
    /// Builds a per-action key suffix by appending "fa" and the index to the parent suffix. For
    /// example, parent "id0c2" and index 1 give "id0c2fa1", so the key becomes
    /// "ActionTypeid0c2fa1".
    /// </summary>
    private static string FieldProcessActionSuffix(string parent_suffix, int index) =>
        $"{parent_suffix}fa{index}";

    /// <summary>
    /// Writes one action's seven fields under section_name, each key being the field name plus the
    /// suffix. Each call passes the matching value from _defaultFieldProcessAction alongside the
    /// action's value. Nothing here adds to the result.
    /// </summary>
    internal SerialiseResult Serialise(
        FieldProcessActionConfiguration field_action,
        int index,
        string parent_suffix,
        string section_name
    )
    {
        SerialiseResult result = new();

        string suffix = FieldProcessActionSuffix(parent_suffix, index);

        // Enum fields are stored as their integer values. Deserialise casts those integers back to
        // the enum types.
        _config.SaveChangedSetting(
            section_name,
            "ActionType" + suffix,
            (int)_defaultFieldProcessAction.ActionType,
            (int)field_action.ActionType
        );

        _config.SaveChangedSetting(
            section_name,
            "ComparisonType" + suffix,
            (int)_defaultFieldProcessAction.ComparisonType,
            (int)field_action.ComparisonType
        );

        _config.SaveChangedSetting(
            section_name,
            "LeftSourceIndex" + suffix,
            _defaultFieldProcessAction.LeftSourceIndex,
            field_action.LeftSourceIndex
        );

        _config.SaveChangedSetting(
            section_name,
            "LeftStaticValue" + suffix,
            _defaultFieldProcessAction.LeftStaticValue,
            field_action.LeftStaticValue
        );

        _config.SaveChangedSetting(
            section_name,
            "LogicalOperator" + suffix,
            (int)_defaultFieldProcessAction.LogicalOperator,
            (int)field_action.LogicalOperator
        );

        _config.SaveChangedSetting(
            section_name,
            "RightSourceIndex" + suffix,
            _defaultFieldProcessAction.RightSourceIndex,
            field_action.RightSourceIndex
        );

        _config.SaveChangedSetting(
            section_name,
            "RightStaticValue" + suffix,
            _defaultFieldProcessAction.RightStaticValue,
            field_action.RightStaticValue
        );

        return result;
    }

    /// <summary>
    /// Fills an existing action from the same seven keys Serialise writes. Each read passes the
    /// _defaultFieldProcessAction value as its fallback argument. parent_meta is accepted but not
    /// used in this method.
    /// </summary>
    internal DeserialiseResult Deserialise(
        FieldProcessActionConfiguration field_action,
        int index,
        string parent_suffix,
        string section_name,
        PrimaryMetaSettings parent_meta
    )
    {
        DeserialiseResult result = new();

        string suffix = FieldProcessActionSuffix(parent_suffix, index);

        // The integer stored for the key is cast straight back to FieldActionTypes.
        field_action.ActionType = (FieldActionTypes)_config.GetSetting(
            section_name,
            "ActionType" + suffix,
            (int)_defaultFieldProcessAction.ActionType
        );

        field_action.ComparisonType = (ProcessActionComparisons)_config.GetSetting(
            section_name,
            "ComparisonType" + suffix,
            (int)_defaultFieldProcessAction.ComparisonType
        );

        field_action.LeftSourceIndex = _config.GetSetting(
            section_name,
            "LeftSourceIndex" + suffix,
            _defaultFieldProcessAction.LeftSourceIndex
        );

        field_action.LeftStaticValue = _config.GetSetting(
            section_name,
            "LeftStaticValue" + suffix,
            _defaultFieldProcessAction.LeftStaticValue
        );

        field_action.LogicalOperator = (ProcessActionLogicalOperators)_config.GetSetting(
            section_name,
            "LogicalOperator" + suffix,
            (int)_defaultFieldProcessAction.LogicalOperator
        );

        field_action.RightSourceIndex = _config.GetSetting(
            section_name,
            "RightSourceIndex" + suffix,
            _defaultFieldProcessAction.RightSourceIndex
        );

        field_action.RightStaticValue = _config.GetSetting(
            section_name,
            "RightStaticValue" + suffix,
            _defaultFieldProcessAction.RightStaticValue
        );

        return result;
    }

    /// <summary>
    /// Deletes the seven keys Serialise writes for one index. If a key is added to Serialise, it
    /// must also be added here, or shrinking the list will leave it behind.
    /// </summary>
    private RemoveObjectResult RemoveFieldProcessAction(int index, string parent_suffix, string section_name)
    {
        RemoveObjectResult result = new();

        string suffix = FieldProcessActionSuffix(parent_suffix, index);

        _config.RemoveSetting(section_name, "ActionType" + suffix);
        _config.RemoveSetting(section_name, "ComparisonType" + suffix);
        _config.RemoveSetting(section_name, "LeftSourceIndex" + suffix);
        _config.RemoveSetting(section_name, "LeftStaticValue" + suffix);
        _config.RemoveSetting(section_name, "LogicalOperator" + suffix);
        _config.RemoveSetting(section_name, "RightSourceIndex" + suffix);
        _config.RemoveSetting(section_name, "RightStaticValue" + suffix);

        return result;
    }

    /// <summary>
    /// Writes a list of actions under PROCESS_ACTION_COUNT_KEY plus the parent suffix. It follows
    /// the shrink, write count, write items order used for profiles. A null list stores a count of
    /// 0.
    /// </summary>
    internal SerialiseResult Serialise(
        List<FieldProcessActionConfiguration> field_actions,
        string parent_suffix,
        string section_name
    )
    {
        SerialiseResult result = new();

        // The count key takes the parent's suffix, so each owner of an action list has its own
        // count in the shared section.
        string setting_name = PROCESS_ACTION_COUNT_KEY + parent_suffix;

        // A missing count key reads as 0, so the first write of a list removes nothing.
        int old_count = _config.GetSetting(section_name, setting_name, 0);
        int new_count = field_actions?.Count ?? 0;

        // Deletes the indexed key groups above the new count, from the top down. For example, old
        // 4 and new 2 remove index 3 and then index 2.
        while (old_count > new_count)
        {
            old_count--;
            RemoveObjectResult remove_result = RemoveFieldProcessAction(old_count, parent_suffix, section_name);
            result.ErrorMessages.AddRange(remove_result.ErrorMessages);
        }

        // The count is written before the items. Default 0 is passed as the same default
        // Deserialise falls back to.
        _config.SaveChangedSetting(section_name, setting_name, 0, new_count);

        for (int index = 0; index < new_count; index++)
        {
            result.CombineWith(Serialise(field_actions[index], index, parent_suffix, section_name));
        }

        return result;
    }

    /// <summary>
    /// Appends one new action per stored count and fills each by index. A negative stored count
    /// makes Enumerable.Range throw ArgumentOutOfRangeException.
    /// </summary>
    internal DeserialiseResult Deserialise(
        List<FieldProcessActionConfiguration> field_actions,
        string parent_suffix,
        string section_name,
        PrimaryMetaSettings parent_meta
    )
    {
        DeserialiseResult result = new();

        string setting_name = PROCESS_ACTION_COUNT_KEY + parent_suffix;

        int count = _config.GetSetting(section_name, setting_name, 0);

        field_actions.AddRange(Enumerable.Range(0, count).Select(i => new FieldProcessActionConfiguration()));

        // The loop covers every element of field_actions, and each element reads the keys for its
        // own position i.
        for (int i = 0; i < field_actions.Count; i++)
        {
            result.CombineWith(Deserialise(field_actions[i], i, parent_suffix, section_name, parent_meta));
        }

        return result;
    }

    /*
     * Not currently used, but left in as this is how this would work if we decide to remove all config when, for example,
     * niceifying settings.
     */
    // ReSharper disable once UnusedMember.Local
    private RemoveObjectResult RemoveAllFieldProcessActions(string parent_suffix, string section_name)
    {
        RemoveObjectResult result = new();

        string setting_name = PROCESS_ACTION_COUNT_KEY + parent_suffix;

        int old_count = _config.GetSetting(section_name, setting_name, 0);

        // Removes every stored action from the highest index down, then deletes the count key
        // itself.
        while (old_count > 0)
        {
            old_count--;
            result.CombineWith(RemoveFieldProcessAction(old_count, parent_suffix, section_name));
        }

        _config.RemoveSetting(section_name, setting_name);

        return result;
    }

    #endregion

    #region InputColumns serialisation

    /// <summary>
    /// Column suffixes append "c" and the index. For example, document suffix "id1" and index 3
    /// give "id1c3", which produces keys such as "Nameid1c3" and "ColumnCountid1" for the count.
    /// </summary>
    private static string GridInputColumnSettingsSuffix(int index, string parent_suffix) =>
        $"{parent_suffix}c{index}";

    /// <summary>
    /// Writes one grid input column's scalar fields, its word locations and its cell format under
    /// the column suffix.
    /// </summary>
    internal SerialiseResult Serialise(
        GridInputColumnConfiguration input_column,
        int index,
        string parent_suffix,
        string section_name
    )
    {
        SerialiseResult result = new();

        string suffix = GridInputColumnSettingsSuffix(index, parent_suffix);

        _config.SaveChangedSetting(
            section_name,
            "Description" + suffix,
            _defaultGridInputColumn.Description,
            input_column.Description
        );

        _config.SaveChangedSetting(
            section_name,
            "DisplayName" + suffix,
            _defaultGridInputColumn.DisplayName,
            input_column.DisplayName
        );

        _config.SaveChangedSetting(
            section_name,
            "GridBottomPattern" + suffix,
            _defaultGridInputColumn.GridBottomPattern,
            input_column.GridBottomPattern
        );

        _config.SaveChangedSetting(
            section_name,
            "IgnoreRowPattern" + suffix,
            _defaultGridInputColumn.IgnoreRowPattern,
            input_column.IgnoreRowPattern
        );

        _config.SaveChangedSetting(
            section_name,
            "Name" + suffix,
            _defaultGridInputColumn.Name,
            input_column.Name
        );

        _config.SaveChangedSetting(
            section_name,
            "OutputColumnIndex" + suffix,
            _defaultGridInputColumn.OutputColumnIndex,
            input_column.OutputColumnIndex
        );

        // ReplaceRegexes is written as a single value with its default. Its storage format is
        // whatever SaveChangedSetting produces for that type.
        _config.SaveChangedSetting(
            section_name,
            "ReplaceRegexes" + suffix,
            _defaultGridInputColumn.ReplaceRegexes,
            input_column.ReplaceRegexes
        );

        _config.SaveChangedSetting(
            section_name,
            "UseReplaceRegexes" + suffix,
            _defaultGridInputColumn.UseReplaceRegexes,
            input_column.UseReplaceRegexes
        );

        _config.SaveChangedSetting(
            section_name,
            "ValueValidationText" + suffix,
            _defaultGridInputColumn.ValueValidationText,
            input_column.ValueValidationText
        );

        _config.SaveChangedSetting(
            section_name,
            "ValueValidationType" + suffix,
            (int)_defaultGridInputColumn.ValueValidationType,
            (int)input_column.ValueValidationType
        );

        // WordLocations is joined into one comma-separated string using the config's culture, with
        // an empty string as the default. DeserialiseDecimalListFromString splits it on ',' with
        // the same culture.
        _config.SaveChangedSetting(
            section_name,
            "WordLocations" + suffix,
            string.Empty,
            SerialiseListToString(input_column.WordLocations, ",", _config.CultureInfo)
        );

        // The cell format is handed to _cellFormatSerialiser with the column suffix, so its keys
        // sit beside the column's own keys. RemoveGridInputColumn calls that serialiser's Remove
        // with the same suffix.
        _cellFormatSerialiser.Serialise(
            input_column.FormatType,
            _defaultGridInputColumn.FormatType,
            _config,
            section_name,
            suffix
        );

        return result;
    }

    /// <summary>
    /// Mirrors Serialise field by field. Each key is read with the _defaultGridInputColumn value as
    /// its fallback argument, except WordLocations, which falls back to an empty string before
    /// parsing.
    /// </summary>
    internal DeserialiseResult Deserialise(
        GridInputColumnConfiguration input_column,
        int index,
        string parent_suffix,
        string section_name,
        PrimaryMetaSettings parent_meta
    )
    {
        DeserialiseResult result = new();

        string suffix = GridInputColumnSettingsSuffix(index, parent_suffix);

        input_column.Description = _config.GetSetting(
            section_name,
            "Description" + suffix,
            _defaultGridInputColumn.Description
        );

        input_column.DisplayName = _config.GetSetting(
            section_name,
            "DisplayName" + suffix,
            _defaultGridInputColumn.DisplayName
        );

        input_column.GridBottomPattern = _config.GetSetting(
            section_name,
            "GridBottomPattern" + suffix,
            _defaultGridInputColumn.GridBottomPattern
        );

        input_column.IgnoreRowPattern = _config.GetSetting(
            section_name,
            "IgnoreRowPattern" + suffix,
            _defaultGridInputColumn.IgnoreRowPattern
        );

        input_column.Name = _config.GetSetting(
            section_name,
            "Name" + suffix,
            _defaultGridInputColumn.Name
        );

        input_column.OutputColumnIndex = _config.GetSetting(
            section_name,
            "OutputColumnIndex" + suffix,
            _defaultGridInputColumn.OutputColumnIndex
        );

        input_column.ReplaceRegexes = _config.GetSetting(
            section_name,
            "ReplaceRegexes" + suffix,
            _defaultGridInputColumn.ReplaceRegexes
        );

        input_column.UseReplaceRegexes = _config.GetSetting(
            section_name,
            "UseReplaceRegexes" + suffix,
            _defaultGridInputColumn.UseReplaceRegexes
        );

        input_column.ValueValidationText = _config.GetSetting(
            section_name,
            "ValueValidationText" + suffix,
            _defaultGridInputColumn.ValueValidationText
        );

        input_column.ValueValidationType = (ColumnValidationTypes)_config.GetSetting(
            section_name,
            "ValueValidationType" + suffix,
            (int)_defaultGridInputColumn.ValueValidationType
        );

        // The list is parsed with the config's culture, so the same culture must be used when
        // writing it.
        input_column.WordLocations = DeserialiseDecimalListFromString(
            _config.GetSetting(section_name, "WordLocations" + suffix, string.Empty),
            ',',
            _config.CultureInfo
        );

        // The format type is rebuilt by the cell-format serialiser from the suffixed keys, with
        // the default column's format passed in.
        input_column.FormatType = _cellFormatSerialiser.Deserialise(
            _defaultGridInputColumn.FormatType,
            _config,
            section_name,
            suffix
        );

        _ = parent_meta.NeedsUpgrade;

        return result;
    }

    /// <summary>
    /// Deletes the eleven scalar keys and the cell-format keys for one column index. This must stay
    /// in step with the keys Serialise writes.
    /// </summary>
    private RemoveObjectResult RemoveGridInputColumn(int index, string parent_suffix, string section_name)
    {
        RemoveObjectResult result = new();

        string suffix = GridInputColumnSettingsSuffix(index, parent_suffix);

        _config.RemoveSetting(section_name, "Description" + suffix);
        _config.RemoveSetting(section_name, "DisplayName" + suffix);
        _config.RemoveSetting(section_name, "GridBottomPattern" + suffix);
        _config.RemoveSetting(section_name, "IgnoreRowPattern" + suffix);
        _config.RemoveSetting(section_name, "Name" + suffix);
        _config.RemoveSetting(section_name, "OutputColumnIndex" + suffix);
        _config.RemoveSetting(section_name, "ReplaceRegexes" + suffix);
        _config.RemoveSetting(section_name, "UseReplaceRegexes" + suffix);
        _config.RemoveSetting(section_name, "ValueValidationText" + suffix);
        _config.RemoveSetting(section_name, "ValueValidationType" + suffix);
        _config.RemoveSetting(section_name, "WordLocations" + suffix);

        _cellFormatSerialiser.Remove(_config, section_name, suffix);

        return result;
    }

    /// <summary>
    /// Stores the column list under "ColumnCount" plus the parent suffix. It shrinks stale indices,
    /// writes the count, then writes each column. A null list stores 0.
    /// </summary>
    internal SerialiseResult Serialise(
        List<GridInputColumnConfiguration> columns,
        string parent_suffix,
        string section_name
    )
    {
        SerialiseResult result = new();

        string setting_name = "ColumnCount" + parent_suffix;

        int old_column_count = _config.GetSetting(section_name, setting_name, 0);
        int new_column_count = columns?.Count ?? 0;

        // Removes column indices from old count-1 down to the new count before anything is
        // written, so no orphaned column keys stay past the new count.
        while (old_column_count > new_column_count)
        {
            old_column_count--;
            RemoveObjectResult remove_result = RemoveGridInputColumn(old_column_count, parent_suffix, section_name);
            result.ErrorMessages.AddRange(remove_result.ErrorMessages);
        }

        _config.SaveChangedSetting(section_name, setting_name, 0, new_column_count);

        for (int index = 0; index < new_column_count; index++)
        {
            result.CombineWith(Serialise(columns[index], index, parent_suffix, section_name));
        }

        return result;
    }

    /// <summary>
    /// Appends the stored number of new columns to the given list and fills each from its index. A
    /// missing count reads as 0, leaving the list unchanged.
    /// </summary>
    internal DeserialiseResult Deserialise(
        List<GridInputColumnConfiguration> columns,
        string parent_suffix,
        string section_name,
        PrimaryMetaSettings parent_meta
    )
    {
        DeserialiseResult result = new();

        string setting_name = "ColumnCount" + parent_suffix;

        int column_count = _config.GetSetting(section_name, setting_name, 0);

        columns.AddRange(Enumerable.Range(0, column_count).Select(i => new GridInputColumnConfiguration()));

        for (int index = 0; index < columns.Count; index++)
        {
            result.CombineWith(Deserialise(columns[index], index, parent_suffix, section_name, parent_meta));
        }

        return result;
    }

    /*
     * Not currently used, but left in as this is how this would work if we decide to remove all config when, for example,
     * niceifying settings.
     */
    // ReSharper disable once UnusedMember.Local
    private RemoveObjectResult RemoveAllGridInputColumns(string parent_suffix, string section_name)
    {
        RemoveObjectResult result = new();

        string setting_name = "ColumnCount" + parent_suffix;

        int old_column_count = _config.GetSetting(section_name, setting_name, 0);

        // Removes every column from the highest index down, then the count key itself.
        while (old_column_count > 0)
        {
            old_column_count--;
            result.CombineWith(RemoveGridInputColumn(old_column_count, parent_suffix, section_name));
        }

        _config.RemoveSetting(section_name, setting_name);

        return result;
    }

    #endregion

    #region InputDocuments serialisation

    /// <summary>
    /// Document suffixes append "id" and the index. For example, parent "" and index 0 give "id0",
    /// which is then the parent suffix for that document's columns ("id0c0", …).
    /// </summary>
    private static string GridInputDocumentSuffix(int index, string parent_suffix) =>
        $"{parent_suffix}id{index}";

    /// <summary>
    /// Writes every scalar field of a grid input document, then the nested objects under keys
    /// derived from the document suffix. The result gathers the results of the nested calls.
    /// </summary>
    public SerialiseResult Serialise(
        GridInputDocumentConfiguration document,
        int index,
        string parent_suffix,
        string section_name
    )
    {
        SerialiseResult result = new();
        
        string suffix = GridInputDocumentSuffix(index, parent_suffix);

        _config.SaveChangedSetting(
            section_name,
            "AlternativeConnectorId" + suffix,
            _defaultGridInputDocument.AlternativeConnectorId,
            document.AlternativeConnectorId
        );

        _config.SaveChangedSetting(
            section_name,
            "AutoMergeTemplateMode" + suffix,
            (int)_defaultGridInputDocument.AutoMergeTemplateMode,
            (int)document.AutoMergeTemplateMode
        );

        // ColumnLocations is stored as a culture-formatted comma list with an empty default. It is
        // read back as a decimal list.
        _config.SaveChangedSetting(
            section_name,
            "ColumnLocations" + suffix,
            string.Empty,
            SerialiseListToString(document.ColumnLocations, ",", _config.CultureInfo)
        );

        _config.SaveChangedSetting(
            section_name,
            "ConnectorActionId" + suffix,
            _defaultGridInputDocument.ConnectorActionId,
            document.ConnectorActionId
        );

        _config.SaveChangedSetting(
            section_name,
            "Description" + suffix,
            _defaultGridInputDocument.Description,
            document.Description
        );

        _config.SaveChangedSetting(
            section_name,
            "FilterTag" + suffix,
            _defaultGridInputDocument.FilterTag,
            document.FilterTag
        );

        _config.SaveChangedSetting(
            section_name,
            "GridBottomPattern" + suffix,
            _defaultGridInputDocument.GridBottomPattern,
            document.GridBottomPattern
        );

        _config.SaveChangedSetting(
            section_name,
            "GridBottomWhitespace" + suffix,
            _defaultGridInputDocument.GridBottomWhitespace,
            document.GridBottomWhitespace
        );

        _config.SaveChangedSetting(
            section_name,
            "LastPagePattern" + suffix,
            _defaultGridInputDocument.LastPagePattern,
            document.LastPagePattern
        );

        _config.SaveChangedSetting(
            section_name,
            "GridType" + suffix,
            (int)_defaultGridInputDocument.GridType,
            (int)document.GridType
        );

        _config.SaveChangedSetting(
            section_name,
            "IgnoreRowPattern" + suffix,
            _defaultGridInputDocument.IgnoreRowPattern,
            document.IgnoreRowPattern
        );

        _config.SaveChangedSetting(
            section_name,
            "MaxRows" + suffix,
            _defaultGridInputDocument.MaxRows,
            document.MaxRows
        );

        _config.SaveChangedSetting(
            section_name,
            "Name" + suffix,
            _defaultGridInputDocument.Name,
            document.Name
        );

        // The output document reference is written as two keys, a name and a uid, by the
        // named-object serialiser.
        _namedObjectReferenceIniSerialiser.Serialise(
            section_name,
            "OutputDocumentName" + suffix,
            "OutputDocumentUid" + suffix,
            _defaultGridInputDocument.OutputDocument,
            document.OutputDocument
        );

        _config.SaveChangedSetting(
            section_name,
            "RememberColumns" + suffix,
            _defaultGridInputDocument.RememberColumns,
            document.RememberColumns
        );

        _config.SaveChangedSetting(
            section_name,
            "RememberRows" + suffix,
            _defaultGridInputDocument.RememberRows,
            document.RememberRows
        );

        // RowDistances is written as a comma list just like ColumnLocations, but Deserialise
        // parses it as an Int32 list.
        _config.SaveChangedSetting(
            section_name,
            "RowDistances" + suffix,
            string.Empty,
            SerialiseListToString(document.RowDistances, ",", _config.CultureInfo)
        );

        _config.SaveChangedSetting(
            section_name,
            "SkipEndPages" + suffix,
            _defaultGridInputDocument.SkipEndPages,
            document.SkipEndPages
        );

        _config.SaveChangedSetting(
            section_name,
            "SkipStartPages" + suffix,
            _defaultGridInputDocument.SkipStartPages,
            document.SkipStartPages
        );

        // SqlQuery uses the multi-line save, and Deserialise reads it with GetMultiLineSetting.
        // The two calls must stay paired.
        _config.SaveChangedMultiLineSetting(
            section_name,
            "SqlQuery" + suffix,
            _defaultGridInputDocument.SqlQuery,
            document.SqlQuery
        );

        _config.SaveChangedSetting(
            section_name,
            "Uid" + suffix,
            _defaultGridInputDocument.Uid,
            document.Uid
        );

        _config.SaveChangedSetting(
            section_name,
            "XmlFilePath" + suffix,
            _defaultGridInputDocument.XmlFilePath,
            document.XmlFilePath
        );

        _config.SaveChangedSetting(
            section_name,
            "XmlXPath" + suffix,
            _defaultGridInputDocument.XmlXPath,
            document.XmlXPath
        );

        // Columns nest under the document suffix, so their keys and count are scoped to this
        // document within the same section.
        result.CombineWith(Serialise(document.Columns, suffix, section_name));

        // The connection profile reference gets a suffix formatter built from the document suffix.
        result.CombineWith(
            ConnectionProfileReferenceSerialiser.Serialise(document.ConnectionProfileReference,
                SettingNameFormatters.CreateSuffix(suffix),
                section_name,
                _config)
        );

        result.CombineWith(
            SerialiseConnectorSettings(document.ConnectorSettings, suffix, section_name)
        );

        // Data source settings use a prefix instead of a suffix. For document suffix "id0" every
        // key starts with "DataSourceid0.".
        result.CombineWith(
            DataSourceConnectionSettingsSerialiser.Serialise(
                document.DataSource,
                SettingNameFormatters.CreatePrefix("DataSource" + suffix + "."),
                section_name,
                _config
            )
        );

        // Each page-stats object is passed a distinct name ("FirstPageStats", "LastPageStats",
        // "MiddlePageStats") joined to the document suffix, so the three sets of keys do not
        // collide.
        result.CombineWith(
            Serialise(
                document.FirstPageStats,
                "FirstPageStats" + suffix,
                section_name
            )
        );

        result.CombineWith(
            Serialise(
                document.LastPageStats,
                "LastPageStats" + suffix,
                section_name
            )
        );

        result.CombineWith(
            Serialise(
                document.MiddlePageStats,
                "MiddlePageStats" + suffix,
                section_name
            )
        );

        return result;
    }

    /// <summary>
    /// Reads all scalar fields, then replaces each nested object with a new instance and fills it.
    /// If the stored build needs an upgrade, it then applies the migrations, which can overwrite
    /// values read here.
    /// </summary>
    public DeserialiseResult Deserialise(
        GridInputDocumentConfiguration document,
        int index,
        string parent_suffix,
        string section_name,
        PrimaryMetaSettings parent_meta
    )
    {
        DeserialiseResult result = new();

        string suffix = GridInputDocumentSuffix(index, parent_suffix);

        document.AlternativeConnectorId = _config.GetSetting(
            section_name,
            "AlternativeConnectorId" + suffix,
            _defaultGridInputDocument.AlternativeConnectorId
        );

        document.AutoMergeTemplateMode = (GridAutoMergeTemplateMode)_config.GetSetting(
            section_name,
            "AutoMergeTemplateMode" + suffix,
            (int)_defaultGridInputDocument.AutoMergeTemplateMode
        );

        // ColumnLocations is parsed as decimals with the config culture.
        document.ColumnLocations = DeserialiseDecimalListFromString(
            _config.GetSetting(section_name, "ColumnLocations" + suffix, string.Empty),
            ',',
            _config.CultureInfo
        );

        document.ConnectorActionId = _config.GetSetting(
            section_name,
            "ConnectorActionId" + suffix,
            _defaultGridInputDocument.ConnectorActionId
        );

        document.Description = _config.GetSetting(
            section_name,
            "Description" + suffix,
            _defaultGridInputDocument.Description
        );

        document.FilterTag = _config.GetSetting(
            section_name,
            "FilterTag" + suffix,
            _defaultGridInputDocument.FilterTag
        );

        document.GridBottomPattern = _config.GetSetting(
            section_name,
            "GridBottomPattern" + suffix,
            _defaultGridInputDocument.GridBottomPattern
        );

        document.GridBottomWhitespace = _config.GetSetting(
            section_name,
            "GridBottomWhitespace" + suffix,
            _defaultGridInputDocument.GridBottomWhitespace
        );

        document.LastPagePattern = _config.GetSetting(
            section_name,
            "LastPagePattern" + suffix,
            _defaultGridInputDocument.LastPagePattern
        );

        document.GridType = (GridTypes)_config.GetSetting(
            section_name,
            "GridType" + suffix,
            (int)_defaultGridInputDocument.GridType
        );

        document.IgnoreRowPattern = _config.GetSetting(
            section_name,
            "IgnoreRowPattern" + suffix,
            _defaultGridInputDocument.IgnoreRowPattern
        );

        document.MaxRows = _config.GetSetting(
            section_name,
            "MaxRows" + suffix,
            _defaultGridInputDocument.MaxRows
        );

        document.Name = _config.GetSetting(
            section_name,
            "Name" + suffix,
            _defaultGridInputDocument.Name
        );

        // The output document reference is rebuilt from its name and uid keys, with the default
        // document's reference passed in.
        document.OutputDocument = _namedObjectReferenceIniSerialiser.Deserialise(
            section_name,
            "OutputDocumentName" + suffix,
            "OutputDocumentUid" + suffix,
            _defaultGridInputDocument.OutputDocument
        );

        document.RememberColumns = _config.GetSetting(
            section_name,
            "RememberColumns" + suffix,
            _defaultGridInputDocument.RememberColumns
        );

        document.RememberRows = _config.GetSetting(
            section_name,
            "RememberRows" + suffix,
            _defaultGridInputDocument.RememberRows
        );

        // Unlike ColumnLocations, RowDistances is parsed as Int32 values.
        document.RowDistances = DeserialiseInt32ListFromString(
            _config.GetSetting(section_name, "RowDistances" + suffix, string.Empty),
            ',',
            _config.CultureInfo
        );

        document.SkipEndPages = _config.GetSetting(
            section_name,
            "SkipEndPages" + suffix,
            _defaultGridInputDocument.SkipEndPages
        );

        document.SkipStartPages = _config.GetSetting(
            section_name,
            "SkipStartPages" + suffix,
            _defaultGridInputDocument.SkipStartPages
        );

        document.SqlQuery = _config.GetMultiLineSetting(
            section_name,
            "SqlQuery" + suffix,
            _defaultGridInputDocument.SqlQuery
        );

        document.Uid = _config.GetSetting(
            section_name,
            "Uid" + suffix,
            _defaultGridInputDocument.Uid
        );

        document.XmlFilePath = _config.GetSetting(
            section_name,
            "XmlFilePath" + suffix,
            _defaultGridInputDocument.XmlFilePath
        );

        document.XmlXPath = _config.GetSetting(
            section_name,
            "XmlXPath" + suffix,
            _defaultGridInputDocument.XmlXPath
        );

        // Columns start from a new empty list, so Deserialise's append yields exactly the stored
        // columns for this document.
        document.Columns = new List<GridInputColumnConfiguration>();
        result.CombineWith(Deserialise(document.Columns, suffix, section_name, parent_meta));

        // A new reference is assigned first, because the serialiser fills the instance it is
        // given.
        document.ConnectionProfileReference = new ConnectionProfileReference();
        result.CombineWith(
            ConnectionProfileReferenceSerialiser.Deserialise(document.ConnectionProfileReference,
                SettingNameFormatters.CreateSuffix(suffix),
                section_name,
                _config)
        );

        // ConnectorSettings is not replaced. It is filled in place on the instance the document
        // already holds.
        result.CombineWith(
            DeserialiseConnectorSettings(document.ConnectorSettings, suffix, section_name, parent_meta)
        );

        // A new DataSourceConnectionSettings is created before it is filled. Unlike the serialise
        // call, the read also receives parent_meta.
        document.DataSource = new DataSourceConnectionSettings();
        result.CombineWith(
            DataSourceConnectionSettingsSerialiser.Deserialise(
                document.DataSource,
                SettingNameFormatters.CreatePrefix("DataSource" + suffix + "."),
                section_name,
                parent_meta,
                _config
            )
        );

        // The page-stats objects are recreated and read under the same names Serialise used.
        document.FirstPageStats = new GridPageStats();
        result.CombineWith(
            Deserialise(
                document.FirstPageStats,
                "FirstPageStats" + suffix,
                section_name,
                parent_meta
            )
        );

        document.LastPageStats = new GridPageStats();
        result.CombineWith(
            Deserialise(
                document.LastPageStats,
                "LastPageStats" + suffix,
                section_name,
                parent_meta
            )
        );

        document.MiddlePageStats = new GridPageStats();
        result.CombineWith(
            Deserialise(
                document.MiddlePageStats,
                "MiddlePageStats" + suffix,
                section_name,
                parent_meta
            )
        );

        // Upgrades run last, after every field and nested object has been read, because they
        // change or replace values that were already loaded.
        if (parent_meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(document, suffix, section_name, parent_meta));
        }

        return result;
    }

    /// <summary>
    /// Applies build-gated migrations to a document that has just been read. Each step runs when
    /// parent_meta.BuildVersion is below its threshold. For example, build 3250 skips the 3232 step
    /// but runs the 3300, 4040 and 4043 steps. It changes only the in-memory document and removes
    /// legacy keys from _config. It writes none of the new values itself.
    /// </summary>
    private DeserialiseResult UpgradeSettings(
        GridInputDocumentConfiguration document,
        string suffix,
        string section_name,
        PrimaryMetaSettings parent_meta
    )
    {
        DeserialiseResult result = new();

        // Logs the stored and current builds, both in their formatted forms, before any step is
        // checked.
        _logger.LogDebug(
            "Checking if any Grid Input Document setting upgrades need to be applied. Upgrading from {FromVersion} to {ToVersion}",
            FormatBuildVersion(parent_meta.BuildVersion),
            PrimaryMetaSettings.CurrentBuildVersion
        );

        // The prescan UseInDataReports functionality has been removed, so need to convert all such settings to
        // exporting.
        bool prev_use_in_data_reports = parent_meta.BuildVersion < 3232 && _config.GetSetting(
            section_name,
            "ManualData" + suffix,
            false
        );

        // A legacy ManualData flag that was true turns the document into an Export grid, and the
        // old key is removed. The key is kept when the flag reads false.
        if (prev_use_in_data_reports)
        {
            document.GridType = GridTypes.Export;
            _config.RemoveSetting(section_name, "ManualData" + suffix);
        }

        /*
         * 3.30
         */
        // The grid input document now has a UID.
        if (parent_meta.BuildVersion < 3300)
        {
            // Older documents get a fresh GUID in "D" form (hyphenated hex digits). This replaces
            // whatever Uid was read above.
            document.Uid = Guid.NewGuid().ToString("D");
        }

        /*
         * 4.40
         */
        // It technically possible to have AlternativeConnectorId set to the EdrmsIntegrationType Setting as it's marked as a dropdown,
        // however, you would have to directly modify the config file, so we can only handle the regular case here.
        if (parent_meta.BuildVersion is < 4040)
        {
            // The global integration type is read from the "Settings" section, falling back to
            // "(None)" when it is not set.
            string edrmsIntegrationType =
                _config.GetSetting("Settings", "EdrmsIntegrationType", "(None)");
            bool prev_use_global_connector = _config.GetSetting(
                section_name,
                "ConnectorUseGlobalConnection" + suffix,
                false
            );
            // The legacy global-connection key is removed whether or not the profile reference is
            // changed below.
            _config.RemoveSetting(section_name, "ConnectorUseGlobalConnection" + suffix);

            // Only when the legacy flag was true and the alternative connector id matches the
            // integration type (current culture, ignoring case) is the reference set to the
            // profile named "Default". Otherwise the reference read earlier stays.
            if (prev_use_global_connector && !string.IsNullOrEmpty(document.AlternativeConnectorId) &&
                string.Equals(document.AlternativeConnectorId, edrmsIntegrationType,
                    StringComparison.CurrentCultureIgnoreCase))
            {
                document.ConnectionProfileReference = new ConnectionProfileReference { Name = "Default" };
            }
        }

        if (parent_meta.BuildVersion < 4043)
        {
            _logger.LogDebug("Upgrading data source connection settings");

            // For builds below 4043 the data source just read is discarded and rebuilt from legacy
            // keys.
            document.DataSource = new DataSourceConnectionSettings();

            // A legacy UseLookups value of true maps the connector id to "CsvLookups". A false or
            // missing value maps it to "Odbc".
            document.DataSource.ConnectorId = _config.GetSetting(
                section_name,
                "UseLookups" + suffix,
                false
            ) switch
            {
                true => "CsvLookups",
                false => "Odbc",
            };

            document.DataSource.ConnectorActionId = "QueryRows";

            // The legacy ODBC data source name, user and password are copied into the connection
            // settings dictionary. Each defaults to an empty string when missing.
            DictionarySerialiser.SetValue(
                document.DataSource.ConnectionSettings,
                "DataSourceName",
                string.Empty,
                _config.GetSetting(section_name, "OdbcDSN" + suffix, string.Empty)
            );

            DictionarySerialiser.SetValue(
                document.DataSource.ConnectionSettings,
                "UserId",
                string.Empty,
                _config.GetSetting(section_name, "OdbcUser" + suffix, string.Empty)
            );

            DictionarySerialiser.SetValue(
                document.DataSource.ConnectionSettings,
                "Password",
                string.Empty,
                _config.GetSetting(section_name, "OdbcPassword" + suffix, string.Empty)
            );

            // The legacy keys are removed only after their values have been copied into the new
            // data source.
            _config.RemoveSetting(section_name, "UseLookups" + suffix);
            _config.RemoveSetting(section_name, "OdbcDSN" + suffix);
            _config.RemoveSetting(section_name, "OdbcPassword" + suffix);
            _config.RemoveSetting(section_name, "OdbcUser" + suffix);
        }

        // Nothing here adds to the result, so callers receive an empty DeserialiseResult from the
        // upgrade.
        return result;
    }

    #endregion
}
