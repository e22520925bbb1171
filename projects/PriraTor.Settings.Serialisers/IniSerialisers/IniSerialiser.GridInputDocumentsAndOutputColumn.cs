/*
 * Writes, reads and removes the INI keys for a parent's list of grid input documents and for the
 * settings of one grid output column. Every key is a field name with a suffix appended. Input
 * documents use a suffix built from their index and the parent's suffix, output columns use the
 * parent suffix plus "c" and the column index, and the list length is kept in a
 * "GridInputDocumentCount" key. Saving a list first deletes the keys of entries past the new
 * length, then stores the count, then writes each entry; loading reads the count, adds that many
 * empty documents and fills each by its index.
 */
using PriraTor.Configuration.Contracts;
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        #region GridInputDocument Settings

        /// <summary>
        /// Deletes every key of the input document at this index, along with its nested input
        /// columns, connection profile reference, data source and connector settings, and gathers
        /// their removal results into one result.
        /// </summary>
        private RemoveObjectResult RemoveGridInputDocument(int index, string parent_suffix, string section_name)
        {
            RemoveObjectResult result = new RemoveObjectResult();
            // All keys of this document share this suffix, so the same index and parent suffix
            // must be used here as when the document was written, or its keys are left behind.
            var inputdocument_suffix = GridInputDocumentSuffix(index, parent_suffix);
            _config.RemoveSetting(section_name, "AlternativeConnectorId" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "ColumnByIndex" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "ColumnByName" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "ColumnLocations" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "ConnectorActionId" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "Description" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "FilterTag" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "FirstPageStats" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "FirstPageStats" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "GridBottomPattern" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "LastPagePattern" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "GridType" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "IgnoreRowPattern" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "LastPageStats" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "LastPageStats" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "MaxRows" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "MiddlePageStats" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "MiddlePageStats" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "Name" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "OdbcDSN" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "OdbcPassword" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "OdbcUser" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "OutputDocumentName" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "OutputDocumentUid" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "RememberColumns" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "RememberRows" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "RowDistances" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "SqlQuery" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "Uid" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "UseLookups" + inputdocument_suffix);
            // Input columns are removed by this document's suffix.
            result.CombineWith(RemoveAllGridInputColumns(inputdocument_suffix, section_name));
            // The connection profile reference keys take the document suffix as a key suffix, the
            // same way as the flat keys above.
            result.CombineWith(ConnectionProfileReferenceSerialiser.RemoveSettings(
                    SettingNameFormatters.CreateSuffix(inputdocument_suffix),
                    section_name, _config)
            );
            // Data source keys are found by prefix instead, so a document suffix of X removes keys
            // that start with "DataSourceX.".
            result.CombineWith(DataSourceConnectionSettingsSerialiser.RemoveSettings(
                SettingNameFormatters.CreatePrefix("DataSource" + inputdocument_suffix + "."), section_name, _config));
            // Connector settings are matched by the document suffix alone, without the
            // section-level count key.
            result.CombineWith(RemoveConnectorSettings(inputdocument_suffix, section_name));

            _config.RemoveSetting(section_name, "FirstPageStats" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "LastPageStats" + inputdocument_suffix);
            _config.RemoveSetting(section_name, "MiddlePageStats" + inputdocument_suffix);
            return result;
        }
        /// <summary>
        /// Saves a parent's input document list by trimming stale entries, then writing the new
        /// count, then writing each document under its index.
        /// </summary>
        internal SerialiseResult Serialise(List<GridInputDocumentConfiguration> documents, string parent_suffix, string section_name)
        {
            SerialiseResult result = new SerialiseResult();
            // The count key is scoped by the parent suffix, so each parent keeps its own document
            // list in the same section.
            var countProfile = "GridInputDocumentCount" + parent_suffix;
            // The count currently stored is read (0 is passed as the default) so that entries
            // beyond the new length can be found and deleted.
            var connection_count = _config.GetSetting(section_name, countProfile, 0);
            // A null list is handled as an empty one: every stored document is removed and the
            // count is saved as 0.
            var new_count = documents?.Count ?? 0;
            // The loop shrinks from the top index down. Example: 5 stored and 3 new means indices
            // 4 and then 3 are removed, while 0 to 2 are overwritten below.
            while (connection_count > new_count)
            {
                connection_count--;
                var rcr = RemoveGridInputDocument(connection_count, parent_suffix, section_name);
                // Only the error messages from each removal are copied into the serialise result.
                result.ErrorMessages.AddRange(rcr.ErrorMessages);
            }
            // The count is written before the documents, with 0 passed as its default value.
            _config.SaveChangedSetting(section_name,countProfile,0,new_count);
            // Each document is written under the index it has in the list, and that index later
            // picks its keys on load.
            for (var i = 0; i < new_count; i++)
                result.CombineWith(Serialise(documents[i], i, parent_suffix, section_name));
            return result;
        }

        /// <summary>
        /// Loads a parent's input document list by reading the stored count, appending that many
        /// new documents and deserialising each one by index; the list must not be null.
        /// </summary>
        internal DeserialiseResult Deserialise(List<GridInputDocumentConfiguration> documents, string parent_suffix, string section_name, PrimaryMetaSettings parent_meta)
        {
            DeserialiseResult result = new DeserialiseResult();
            var countProfile = "GridInputDocumentCount" + parent_suffix;
            var new_count = _config.GetSetting(section_name, countProfile, 0);
            // New GridInputDocumentConfiguration objects are added first so that each document is
            // made from defaults before its stored keys are read over it.
            documents.AddRange(Enumerable.Range(0, new_count).Select(i => new GridInputDocumentConfiguration()));
            // The loop index doubles as the key index, which matches the way Serialise numbers the
            // documents.
            for (var i=0; i< documents.Count;i++)
                result.CombineWith(Deserialise(documents[i],i, parent_suffix, section_name, parent_meta));
            return result;
        }

        /// <summary>
        /// Removes a parent's whole input document list together with its count key, unlike
        /// Serialise, which keeps the count key with a value of 0.
        /// </summary>
        private RemoveObjectResult RemoveAllGridInputDocuments( string parent_suffix,string section_name)
        {
            RemoveObjectResult result = new RemoveObjectResult();
            var countProfile = "GridInputDocumentCount" + parent_suffix;
            // The stored count decides how many indices get cleared, and no document is cleared
            // when the key is missing and 0 is used.
            var config_count = _config.GetSetting(section_name, countProfile, 0);
            // Indices are removed from the highest down to 0, each with the same suffix scheme
            // used when it was written.
            while (config_count > 0)
            {
                config_count--;
                result.CombineWith(RemoveGridInputDocument(config_count, parent_suffix, section_name));
            }
            // The count key is removed last, after every indexed document it described has been
            // removed.
            _config.RemoveSetting(section_name, countProfile);
            return result;
        }
        #endregion

        #region GridOutputColumn Settings

        /// <summary>
        /// Builds the key suffix for an output column. Example: parent suffix "d1" and index 3 give
        /// "d1c3", so its name is stored under "Named1c3".
        /// </summary>
        private static string GridOutputColumnSettingsSuffix(int index, string parent_suffix)
        {
            return $"{parent_suffix}c{index}";
        }
        /// <summary>
        /// Writes one output column's flat fields under its column suffix, then passes the same
        /// suffix to the serialisers for its format, connector, database search, plugin and two
        /// data source settings.
        /// </summary>
        internal SerialiseResult Serialise(GridOutputColumnConfiguration output_column, int index, string parent_suffix, string section_name)
        {
            SerialiseResult result = new SerialiseResult();

            // The column suffix is built from the same index and parent suffix that Deserialise
            // uses, so the two must be given matching values.
            var column_suffix = GridOutputColumnSettingsSuffix(index, parent_suffix);
            // Each save passes the matching value from the default output column next to the
            // current value.
            _config.SaveChangedSetting(section_name, "AllowCalculations" + column_suffix, _defaultGridOutputColumn.AllowCalculations, output_column.AllowCalculations);
            _config.SaveChangedSetting(section_name, "AllowMapping" + column_suffix, _defaultGridOutputColumn.AllowMapping, output_column.AllowMapping);
            // Enum fields are stored as their int values, and Deserialise casts them back to the
            // same enum types.
            _config.SaveChangedSetting(section_name, "AlternateSource" + column_suffix, (int)_defaultGridOutputColumn.AlternateSource, (int)output_column.AlternateSource);
            _config.SaveChangedSetting(section_name, "AlternativeEdrms" + column_suffix, _defaultGridOutputColumn.AlternativeEdrms, output_column.AlternativeEdrms);
            _config.SaveChangedSetting(section_name, "ConnectorBrowseActionId" + column_suffix, _defaultGridOutputColumn.ConnectorBrowseActionId, output_column.ConnectorBrowseActionId);
            _config.SaveChangedSetting(section_name, "DefaultValue" + column_suffix, _defaultGridOutputColumn.DefaultValue, output_column.DefaultValue);
            _config.SaveChangedSetting(section_name, "Description" + column_suffix, _defaultGridOutputColumn.Description, output_column.Description);
            _config.SaveChangedSetting(section_name, "DisplayedCheckValue" + column_suffix, _defaultGridOutputColumn.DisplayedCheckValue, output_column.DisplayedCheckValue);
            _config.SaveChangedSetting(section_name, "AggregateConcatenationText" + column_suffix, _defaultGridOutputColumn.AggregateConcatenationText, output_column.AggregateConcatenationText);
            _config.SaveChangedSetting(section_name, "AggregateMethod" + column_suffix, (int)_defaultGridOutputColumn.AggregateMethod, (int)output_column.AggregateMethod);
            _config.SaveChangedSetting(section_name, "Hide" + column_suffix, _defaultGridOutputColumn.Hide, output_column.Hide);
            _config.SaveChangedSetting(section_name, "IgnoreConfidence" + column_suffix, (int)_defaultGridOutputColumn.IgnoreConfidence, (int)output_column.IgnoreConfidence);
            _config.SaveChangedSetting(section_name, "Name" + column_suffix, _defaultGridOutputColumn.Name, output_column.Name);
            _config.SaveChangedSetting(section_name, "AllowBlankReferences" + column_suffix, _defaultGridOutputColumn.AllowBlankReferences, output_column.AllowBlankReferences);
            _config.SaveChangedSetting(section_name, "ProcessingName" + column_suffix, _defaultGridOutputColumn.ProcessingName, output_column.ProcessingName);
            _config.SaveChangedSetting(section_name, "ReadOnly" + column_suffix, _defaultGridOutputColumn.ReadOnly, output_column.ReadOnly);
            // The regex list is passed as IList<string> for both the default and the current
            // value, to match the list form of the setting.
            _config.SaveChangedSetting(section_name, "ReplaceRegexes" + column_suffix, (IList<string>)_defaultGridOutputColumn.ReplaceRegexes, (IList<string>)output_column.ReplaceRegexes);
            // The SQL query and both validation queries go through the multi-line setting methods,
            // and Deserialise reads them back the same way.
            _config.SaveChangedMultiLineSetting(section_name, "SqlQuery" + column_suffix, _defaultGridOutputColumn.SqlQuery, output_column.SqlQuery);
            _config.SaveChangedSetting(section_name, "StaticValue" + column_suffix, _defaultGridOutputColumn.StaticValue, output_column.StaticValue);
            _config.SaveChangedMultiLineSetting(section_name, "TotalValidationQuery" + column_suffix, _defaultGridOutputColumn.TotalValidationQuery, output_column.TotalValidationQuery);
            _config.SaveChangedSetting(section_name, "TotalValidationText" + column_suffix, _defaultGridOutputColumn.TotalValidationText, output_column.TotalValidationText);
            _config.SaveChangedSetting(section_name, "TotalValidationType" + column_suffix, (int)_defaultGridOutputColumn.TotalValidationType, (int)output_column.TotalValidationType);
            _config.SaveChangedSetting(section_name, "UseReplaceRegexes" + column_suffix, _defaultGridOutputColumn.UseReplaceRegexes, output_column.UseReplaceRegexes);
            _config.SaveChangedMultiLineSetting(section_name, "ValueValidationQuery" + column_suffix, _defaultGridOutputColumn.ValueValidationQuery, output_column.ValueValidationQuery);
            _config.SaveChangedSetting(section_name, "ValueValidationText" + column_suffix, _defaultGridOutputColumn.ValueValidationText, output_column.ValueValidationText);
            _config.SaveChangedSetting(section_name, "ValueValidationType" + column_suffix, (int)_defaultGridOutputColumn.ValueValidationType, (int)output_column.ValueValidationType);
            // The cell format serialiser gets the column suffix and the default format, so its
            // keys follow the same naming as the column's own keys.
            _cellFormatSerialiser.Serialise(output_column.FormatType, _defaultGridOutputColumn.FormatType, _config, section_name, column_suffix);

            // Nested settings use the column suffix as their key scope, and each result is merged
            // into this column's result.
            result.CombineWith(SerialiseConnectorSettings(output_column.ConnectorSettings, column_suffix, section_name));
            result.CombineWith(Serialise(output_column.DbSearch, column_suffix, section_name));
            // The lookup and validation data sources get different prefixes ("LookupDataSource"
            // and "ValidationDataSource" plus the column suffix and a dot), so their keys stay
            // apart within one section.
            result.CombineWith(DataSourceConnectionSettingsSerialiser.Serialise(output_column.LookupDataSource, SettingNameFormatters.CreatePrefix("LookupDataSource"+column_suffix+"."), section_name, _config));
            result.CombineWith(Serialise(output_column.PluginSettings, column_suffix, section_name));
            result.CombineWith(DataSourceConnectionSettingsSerialiser.Serialise(output_column.ValidationDataSource, SettingNameFormatters.CreatePrefix("ValidationDataSource"+column_suffix+"."), section_name, _config));
            return result;
        }

        /// <summary>
        /// Fills an output column from its suffixed keys, passing each default column value to the
        /// read, then loads its nested settings and runs an upgrade when the parent meta settings
        /// ask for one.
        /// </summary>
        internal DeserialiseResult Deserialise(GridOutputColumnConfiguration output_column, int index, string parent_suffix, string section_name, PrimaryMetaSettings parent_meta, string kfi_name)
        {
            DeserialiseResult result = new DeserialiseResult();
            var column_suffix = GridOutputColumnSettingsSuffix(index, parent_suffix);
            // Each read passes the matching field of the default output column as its default
            // value.
            output_column.AllowCalculations = _config.GetSetting(section_name, "AllowCalculations" + column_suffix, _defaultGridOutputColumn.AllowCalculations);
            output_column.AllowMapping = _config.GetSetting(section_name, "AllowMapping" + column_suffix, _defaultGridOutputColumn.AllowMapping);
            // The stored int is cast straight to the enum, so an int that is not defined in
            // CellValueSources still gives an enum value here.
            output_column.AlternateSource = (CellValueSources)_config.GetSetting(section_name, "AlternateSource" + column_suffix, (int)_defaultGridOutputColumn.AlternateSource);
            output_column.AlternativeEdrms = _config.GetSetting(section_name, "AlternativeEdrms" + column_suffix, _defaultGridOutputColumn.AlternativeEdrms);
            output_column.ConnectorBrowseActionId = _config.GetSetting(section_name, "ConnectorBrowseActionId" + column_suffix, _defaultGridOutputColumn.ConnectorBrowseActionId);
            output_column.DefaultValue = _config.GetSetting(section_name, "DefaultValue" + column_suffix, _defaultGridOutputColumn.DefaultValue);
            output_column.Description = _config.GetSetting(section_name, "Description" + column_suffix, _defaultGridOutputColumn.Description);
            output_column.DisplayedCheckValue = _config.GetSetting(section_name, "DisplayedCheckValue" + column_suffix, _defaultGridOutputColumn.DisplayedCheckValue);
            output_column.AggregateConcatenationText = _config.GetSetting(section_name, "AggregateConcatenationText" + column_suffix, _defaultGridOutputColumn.AggregateConcatenationText);
            output_column.AggregateMethod = (GridAggregateMethods)_config.GetSetting(section_name, "AggregateMethod" + column_suffix, (int)_defaultGridOutputColumn.AggregateMethod);
            output_column.Hide = _config.GetSetting(section_name, "Hide" + column_suffix, _defaultGridOutputColumn.Hide);
            output_column.IgnoreConfidence = (IgnoreConfidenceModes)_config.GetSetting(section_name, "IgnoreConfidence" + column_suffix, (int)_defaultGridOutputColumn.IgnoreConfidence);
            output_column.Name = _config.GetSetting(section_name, "Name" + column_suffix, _defaultGridOutputColumn.Name);
            output_column.AllowBlankReferences = _config.GetSetting(section_name, "AllowBlankReferences" + column_suffix, _defaultGridOutputColumn.AllowBlankReferences);
            output_column.ProcessingName = _config.GetSetting(section_name, "ProcessingName" + column_suffix, _defaultGridOutputColumn.ProcessingName);
            output_column.ReadOnly = _config.GetSetting(section_name, "ReadOnly" + column_suffix, _defaultGridOutputColumn.ReadOnly);
            output_column.ReplaceRegexes = _config.GetSetting(section_name, "ReplaceRegexes" + column_suffix, (IList<string>)_defaultGridOutputColumn.ReplaceRegexes);
            output_column.SqlQuery = _config.GetMultiLineSetting(section_name, "SqlQuery" + column_suffix, _defaultGridOutputColumn.SqlQuery);
            output_column.StaticValue = _config.GetSetting(section_name, "StaticValue" + column_suffix, _defaultGridOutputColumn.StaticValue);
            output_column.TotalValidationQuery = _config.GetMultiLineSetting(section_name, "TotalValidationQuery" + column_suffix, _defaultGridOutputColumn.TotalValidationQuery);
            output_column.TotalValidationText = _config.GetSetting(section_name, "TotalValidationText" + column_suffix, _defaultGridOutputColumn.TotalValidationText);
            output_column.TotalValidationType = (ColumnValidationTypes)_config.GetSetting(section_name, "TotalValidationType" + column_suffix, (int)_defaultGridOutputColumn.TotalValidationType);
            output_column.UseReplaceRegexes = _config.GetSetting(section_name, "UseReplaceRegexes" + column_suffix, _defaultGridOutputColumn.UseReplaceRegexes);
            output_column.ValueValidationQuery = _config.GetMultiLineSetting(section_name, "ValueValidationQuery" + column_suffix, _defaultGridOutputColumn.ValueValidationQuery);
            output_column.ValueValidationText = _config.GetSetting(section_name, "ValueValidationText" + column_suffix, _defaultGridOutputColumn.ValueValidationText);
            output_column.ValueValidationType = (ColumnValidationTypes)_config.GetSetting(section_name, "ValueValidationType" + column_suffix, (int)_defaultGridOutputColumn.ValueValidationType);
            // The format is rebuilt by the cell format serialiser from the same column suffix,
            // with the default column's format passed in.
            output_column.FormatType = _cellFormatSerialiser.Deserialise(_defaultGridOutputColumn.FormatType,
                _config, section_name, column_suffix);
            // Connector settings are read into the object the column already holds instead of into
            // a new one.
            result.CombineWith(DeserialiseConnectorSettings(output_column.ConnectorSettings, column_suffix, section_name, parent_meta));
            // The database search object and both data source objects are replaced with new ones
            // before they are read, so no values from before the load are carried over.
            result.CombineWith(Deserialise(output_column.DbSearch = new DbSearchConfiguration(), column_suffix, section_name, parent_meta));
            result.CombineWith(DataSourceConnectionSettingsSerialiser.Deserialise(output_column.LookupDataSource = new DataSourceConnectionSettings(), SettingNameFormatters.CreatePrefix("LookupDataSource" + column_suffix + "."), section_name, parent_meta, _config));
            // Plugin settings, like connector settings, are read into the object the column
            // already holds.
            result.CombineWith(Deserialise(output_column.PluginSettings, column_suffix, section_name, parent_meta));
            result.CombineWith(DataSourceConnectionSettingsSerialiser.Deserialise(output_column.ValidationDataSource = new DataSourceConnectionSettings(), SettingNameFormatters.CreatePrefix("ValidationDataSource" + column_suffix + "."), section_name, parent_meta, _config));
            // The upgrade runs only after every field and nested object has been read, so it works
            // on the fully loaded column with its suffix and the given name.
            if (parent_meta.NeedsUpgrade)
                result.CombineWith(UpgradeSettings(output_column, section_name, parent_meta, kfi_name, column_suffix));
            return result;
        }

        #endregion
    }
}
