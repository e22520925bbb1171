/*
 * Reads, writes and deletes grid output documents in an INI section. Each document's keys share a
 * suffix made of the parent suffix, "od" and its index, and a "GridOutputDocumentCount" key holds
 * how many documents exist. A document's suffix becomes the parent suffix of its column list, so
 * its columns are stored through the column methods with that suffix nested in their keys. Loading
 * fills each document from its keys, using _defaultGridOutputDocument for the fallbacks, loads its
 * columns and then applies document upgrades when the metadata asks for them, while saving trims
 * surplus indices before writing the count and each document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Settings.Serialisers.Shared;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    /// <summary>Serialises INI configuration settings for <see cref="PriraTor.Configuration.Models.GridOutputDocumentConfiguration"/>.</summary>
    /// <seealso cref="PriraTor.Settings.Serialisers.IConfigSerialiser" />
    public partial class IniSerialiser
    {
        /// <summary>
        /// With parent suffix "k" and index 2, the result is "kod2", so the document's name key is
        /// "Namekod2" and its column count key is "ColumnCountkod2".
        /// </summary>
        private static string GridOutputDocumentSuffix(int index, string parent_suffix)
        {
            return $"{parent_suffix}od{index}";
        }

        /// <summary>
        /// Serialises the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="index">The index.</param>
        /// <param name="parent_suffix">The parent suffix.</param>
        /// <param name="section_name">Name of the section.</param>
        /// <returns></returns>
        public SerialiseResult Serialise(GridOutputDocumentConfiguration document, int index, string parent_suffix, string section_name)
        {
            var result = new SerialiseResult();
            var suffix = GridOutputDocumentSuffix(index, parent_suffix);

            _config.SaveChangedSetting(section_name, "Description" + suffix, _defaultGridOutputDocument.Description, document.Description);
            _config.SaveChangedSetting(section_name, "Name" + suffix, _defaultGridOutputDocument.Name, document.Name);
            _config.SaveChangedSetting(section_name, "Uid" + suffix, _defaultGridOutputDocument.Uid, document.Uid);
            _config.SaveChangedSetting(section_name, "AggregateRows" + suffix, _defaultGridOutputDocument.AggregateRows, document.AggregateRows);
            // The casts select the IList<string> overload for the list-valued format setting.
            _config.SaveChangedSetting(section_name, "XmlOutputFormat" + suffix, (IList<string>)_defaultGridOutputDocument.XmlOutputFormat, (IList<string>)document.XmlOutputFormat);

            // A null Columns list is saved as zero columns, which removes any stored ones.
            result.CombineWith(Serialise(document?.Columns, suffix, section_name));

            return result;
        }

        /// <summary>
        /// Deserialises the grid output document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="index">The index.</param>
        /// <param name="parent_suffix">The parent suffix.</param>
        /// <param name="section_name">Name of the section.</param>
        /// <returns></returns>
        public DeserialiseResult Deserialise(GridOutputDocumentConfiguration document, int index, string parent_suffix, string section_name, PrimaryMetaSettings parent_meta, string kfi_name)
        {
            var result = new DeserialiseResult();
            var suffix = GridOutputDocumentSuffix(index, parent_suffix);

            document.Description = _config.GetSetting(section_name, "Description" + suffix, _defaultGridOutputDocument.Description);
            document.Name = _config.GetSetting(section_name, "Name" + suffix, _defaultGridOutputDocument.Name);
            document.Uid = _config.GetSetting(section_name, "Uid" + suffix, _defaultGridOutputDocument.Uid);
            document.AggregateRows = _config.GetSetting(section_name, "AggregateRows" + suffix, _defaultGridOutputDocument.AggregateRows);
            document.XmlOutputFormat = _config.GetSetting(section_name, "XmlOutputFormat" + suffix, (IList<string>)_defaultGridOutputDocument.XmlOutputFormat);

            // Columns are replaced by a fresh empty list before loading, which the column list
            // deserialiser needs for positions to match INI indices.
            result.CombineWith(Deserialise(document.Columns = new List<GridOutputColumnConfiguration>(), suffix, section_name, parent_meta, kfi_name));

            // Document-level upgrades run only after the columns are loaded, and only when
            // parent_meta reports that an upgrade is needed.
            if (parent_meta.NeedsUpgrade)
            {
                result.CombineWith(UpgradeSettings(document, parent_meta));
            }

            return result;
        }

        private DeserialiseResult UpgradeSettings(GridOutputDocumentConfiguration document, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();

            _logger.LogDebug($"Checking if any Grid Output Document setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

            // Build 3300: We now generate a UID for each grid output document, so if none is found, then we generate a new one.
            if (parent_meta.BuildVersion < 3300)
            {
                // Applied whenever the saved build is below 3300, replacing any Uid just read; the
                // "D" format gives 32 hex digits separated by hyphens.
                document.Uid = Guid.NewGuid().ToString("D");
            }


            return result;
        }

        /// <summary>
        /// Clears the document's flat keys and then all of its columns, using the document suffix
        /// as the columns' parent suffix.
        /// </summary>
        private RemoveObjectResult RemoveGridOutputDocument(int index, string parent_suffix, string section_name)
        {
            var result = new RemoveObjectResult();
            var suffix = GridOutputDocumentSuffix(index, parent_suffix);

            _config.RemoveSetting(section_name, "Description" + suffix);
            _config.RemoveSetting(section_name, "Name" + suffix);
            _config.RemoveSetting(section_name, "Uid" + suffix);
            _config.RemoveSetting(section_name, "AggregateRows" + suffix);
            _config.RemoveSetting(section_name, "XmlOutputFormat" + suffix);

            result.CombineWith(RemoveAllGridOutputColumns(suffix, section_name));

            return result;
        }

        /// <summary>
        /// Serialises the specified Grid Output Document settings.
        /// </summary>
        /// <param name="documents">The documents.</param>
        /// <param name="parent_suffix">The parent suffix.</param>
        /// <param name="section_name">Name of the section.</param>
        /// <returns></returns>
        internal SerialiseResult Serialise(List<GridOutputDocumentConfiguration> documents, string parent_suffix, string section_name)
        {
            var result = new SerialiseResult();
            var suffix = $"GridOutputDocumentCount{parent_suffix}";
            var existing_doc_count = _config.GetSetting(section_name, suffix, 0);
            var updated_doc_count = documents?.Count ?? 0;
            // Same trimming pattern as the column list: with 3 documents stored and 1 supplied,
            // documents 2 and then 1 are removed before a count of 1 is saved.
            while (existing_doc_count > updated_doc_count)
            {
                existing_doc_count--;
                var removal = RemoveGridOutputDocument(existing_doc_count, parent_suffix, section_name);
                result.ErrorMessages.AddRange(removal.ErrorMessages);
            }
            _config.SaveChangedSetting(section_name, suffix, 0, updated_doc_count);
            for (var idx = 0; idx < updated_doc_count; idx++)
            {
                result.CombineWith(Serialise(documents[idx], idx, parent_suffix, section_name));
            }
            return result;
        }
        /// <summary>
        /// Each appended document is loaded by its position, so the list passed in must start empty
        /// for positions to match the stored indices.
        /// </summary>
        internal DeserialiseResult Deserialise(List<GridOutputDocumentConfiguration> documents, string parent_suffix, string section_name, PrimaryMetaSettings parent_meta, string kfi_name)
        {
            var result = new DeserialiseResult();
            var suffix = $"GridOutputDocumentCount{parent_suffix}";
            var num_settings = _config.GetSetting(section_name, suffix, 0);
            documents.AddRange(Enumerable.Range(0, num_settings).Select(i => new GridOutputDocumentConfiguration()));
            for (var idx = 0; idx < documents.Count; idx++)
            {
                result.CombineWith(Deserialise(documents[idx], idx, parent_suffix, section_name, parent_meta, kfi_name));
            }
            return result;
        }
    }
}
