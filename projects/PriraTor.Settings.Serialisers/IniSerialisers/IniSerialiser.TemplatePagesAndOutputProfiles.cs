/*
 * Maps KFI template pages, their omit zones, large document handling options, output connector
 * profiles and plugin property dictionaries onto named settings in _config, in both directions.
 * Each list is stored as a count key plus one set of keys per index. The save paths read the old
 * count before writing, so that entries past the new count can be removed before the new count and
 * the items are written. The load paths read the count, append that many new objects and fill each
 * one from its index, with the matching default object as the fallback. Output connector profile
 * loading also applies build-based upgrades from parent_meta after the stored values have been
 * read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PriraTor.Collections;
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Linq;
using PriraTor.Drawing;
using PriraTor.Environment.Windows;
using PriraTor.Primitives;
using PriraTor.Configuration;
using PriraTor.Primitives.Extensions;
using PriraTor.Settings.Serialisers.Abstractions;
using PriraTor.Settings.Serialisers.Models;
using NodaTime;
using NodaTime.TimeZones;
using Point = System.Drawing.Point;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        #region KFI Template Page

        /// <summary>
        /// Writes the page's scalar values into the page's own section, then its omit zones and
        /// registration points into that same section, and merges their results into one. Each
        /// value is passed with the matching value from _defaultKfiTemplatePage, and the alignment
        /// enum is stored as its integer.
        /// </summary>
        internal SerialiseResult Serialise(KfiTemplatePageConfiguration template_page, int index, string parent_section_name)
        {
            var result = new SerialiseResult();
            // Save, load and removal all derive the section name from the parent section and the
            // index in the same way, so page i is written to the same section it is later read
            // from and deleted from.
            var section_name = KfiTemplatePageSectionName(parent_section_name, index);
            _config.SaveChangedSetting(section_name, "HR", _defaultKfiTemplatePage.HorizontalResolution, template_page.HorizontalResolution);
            _config.SaveChangedSetting(section_name, "MinimumFormRecognitionPoints", _defaultKfiTemplatePage.MinimumFormRecognitionPoints,
                template_page.MinimumFormRecognitionPoints);
            _config.SaveChangedSetting(section_name, "MinimumPoints", _defaultKfiTemplatePage.MinimumPoints, template_page.MinimumPoints);
            _config.SaveChangedSetting(section_name, "TemplateAlignmentType", (int) _defaultKfiTemplatePage.TemplateAlignmentType,
                (int) template_page.TemplateAlignmentType);
            _config.SaveChangedSetting(section_name, "VR", _defaultKfiTemplatePage.VerticalResolution, template_page.VerticalResolution);
            result.CombineWith(Serialise(template_page.OmitZones, section_name));
            result.CombineWith(Serialise(template_page.RegistrationPoints, section_name));
            return result;
        }

        /// <summary>
        /// Reads back the keys written by the matching Serialise ("HR", "VR" and the rest), with
        /// _defaultKfiTemplatePage supplying the fallback values. The alignment type is read as an
        /// int and cast back to the enum.
        /// </summary>
        internal DeserialiseResult Deserialise(KfiTemplatePageConfiguration template_page, int index, string parent_section_name, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            var section_name = KfiTemplatePageSectionName(parent_section_name, index);
            template_page.HorizontalResolution = _config.GetSetting(section_name, "HR", _defaultKfiTemplatePage.HorizontalResolution);
            template_page.MinimumFormRecognitionPoints = _config.GetSetting(section_name, "MinimumFormRecognitionPoints",
                _defaultKfiTemplatePage.MinimumFormRecognitionPoints);
            template_page.MinimumPoints = _config.GetSetting(section_name, "MinimumPoints", _defaultKfiTemplatePage.MinimumPoints);
            template_page.TemplateAlignmentType = (TemplateAlignmentTypes) _config.GetSetting(section_name, "TemplateAlignmentType",
                (int) _defaultKfiTemplatePage.TemplateAlignmentType);
            template_page.VerticalResolution = _config.GetSetting(section_name, "VR", _defaultKfiTemplatePage.VerticalResolution);
            // The child lists are replaced with new empty lists before loading. The list
            // deserialisers append to the list they are given and then load every element by
            // position, so a list that is not empty would misalign stored index and element.
            template_page.OmitZones = new List<OmitZoneConfiguration>();
            result.CombineWith(Deserialise(template_page.OmitZones, section_name, parent_meta));
            template_page.RegistrationPoints = new List<KfiPointConfiguration>();
            result.CombineWith(Deserialise(template_page.RegistrationPoints, section_name, parent_meta));
            return result;
        }

        /// <summary>
        /// A page is removed by deleting its whole section. Its omit zones and registration points
        /// are saved under that same section name.
        /// </summary>
        private RemoveObjectResult RemoveKfiTemplatePage(int index, string parent_section_name)
        {
            var result = new RemoveObjectResult();
            var section_name = KfiTemplatePageSectionName(parent_section_name, index);
            _config.DeleteSection(section_name);
            return result;
        }

        /// <summary>
        /// The old count is read before the new count is saved, because it is the only record of
        /// which trailing indices exist. Example: 5 stored and 3 passed removes pages 4 then 3,
        /// sets the count to 3 and writes pages 0 to 2. A null list counts as 0, which removes
        /// every stored page. Only the error messages of each removal are carried into the result.
        /// </summary>
        internal SerialiseResult Serialise(List<KfiTemplatePageConfiguration> template_pages, string section_name)
        {
            var result = new SerialiseResult();
            var setting_name = TEMPLATE_PAGE_COUNT_KEY;
            var old_count = _config.GetSetting(section_name, setting_name, 0);
            var new_count = template_pages?.Count ?? 0;
            while (old_count > new_count)
            {
                old_count--;
                var res = RemoveKfiTemplatePage(old_count, section_name);
                result.ErrorMessages.AddRange(res.ErrorMessages);
            }
            _config.SaveChangedSetting(section_name, setting_name, 0, new_count);
            for (int i = 0; i < new_count; i++)
            {
                result.CombineWith(Serialise(template_pages[i], i, section_name));
            }
            return result;
        }

        /// <summary>
        /// Appends count new pages and then loads every element from index 0. An empty list must
        /// therefore be passed so that element i matches stored page i. With no count stored, the
        /// fallback of 0 adds nothing.
        /// </summary>
        internal DeserialiseResult Deserialise(List<KfiTemplatePageConfiguration> template_pages, string section_name, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            var setting_name = TEMPLATE_PAGE_COUNT_KEY;
            var count = _config.GetSetting(section_name, setting_name, 0);
            template_pages.AddRange(Enumerable.Range(0, count).Select(i => new KfiTemplatePageConfiguration()));
            for (int i = 0; i < template_pages.Count; i++)
            {
                result.CombineWith(Deserialise(template_pages[i], i, section_name, parent_meta));
            }
            return result;
        }

        /// <summary>
        /// Removes the pages from the highest index down to 0 and then the count key itself, so no
        /// count is left referring to deleted sections. Unlike the list save, each removal result
        /// is merged whole with CombineWith.
        /// </summary>
        private RemoveObjectResult RemoveAllKfiTemplatePages(string section_name)
        {
            var result = new RemoveObjectResult();
            var setting_name = TEMPLATE_PAGE_COUNT_KEY;
            var count = _config.GetSetting(section_name, setting_name, 0);
            while(count > 0)
            {
                count--;
                result.CombineWith(RemoveKfiTemplatePage(count, section_name));
            }
            _config.RemoveSetting(section_name, setting_name);
            return result;
        }
        #endregion

        #region Large Document Handling

        /// <summary>
        /// A flat group of settings stored directly in section_name, with no index. The destination
        /// folder goes through the path variant of the save call, and the target enum is stored as
        /// its integer.
        /// </summary>
        internal SerialiseResult Serialise(LargeDocumentHandlingConfiguration large_document_handling, string section_name) {
            var result = new SerialiseResult();
            _config.SaveChangedSetting(section_name, "MoveFilesLargerThanSizeInKB", _defaultLargeDocumentHandling.MoveFilesLargerThanSizeInKB,
                large_document_handling.MoveFilesLargerThanSizeInKB);
            _config.SaveChangedSetting(section_name, "MoveLargeFiles", _defaultLargeDocumentHandling.MoveLargeFiles, large_document_handling.MoveLargeFiles);
            _config.SaveChangedPathSetting(section_name, "MoveLargeFilesTo", _defaultLargeDocumentHandling.MoveLargeFilesTo,
                large_document_handling.MoveLargeFilesTo);
            _config.SaveChangedSetting(section_name, "MoveBatchesWithHighPageCount", _defaultLargeDocumentHandling.MoveBatchesWithHighPageCount,
                large_document_handling.MoveBatchesWithHighPageCount);
            _config.SaveChangedSetting(section_name, "MoveBatchesWithPageCountLargerThan", _defaultLargeDocumentHandling.MoveBatchesWithPageCountLargerThan,
                large_document_handling.MoveBatchesWithPageCountLargerThan);
            _config.SaveChangedSetting(section_name, "MoveLargeFilesTarget", (int) _defaultLargeDocumentHandling.MoveLargeFilesTarget,
                (int) large_document_handling.MoveLargeFilesTarget);
            _config.SaveChangedSetting(section_name, "MoveLargeFilesUsingRule", _defaultLargeDocumentHandling.MoveLargeFilesUsingRule,
                large_document_handling.MoveLargeFilesUsingRule);
            return result;
        }

        /// <summary>
        /// Mirrors the save above under the same keys. The folder is read with GetPathSetting,
        /// which also receives _logger, and the target is cast back from its stored int.
        /// </summary>
        internal DeserialiseResult Deserialise(LargeDocumentHandlingConfiguration large_document_handling, string section_name, PrimaryMetaSettings parent_meta) {
            var result = new DeserialiseResult();
            large_document_handling.MoveFilesLargerThanSizeInKB = _config.GetSetting(section_name, "MoveFilesLargerThanSizeInKB",
                _defaultLargeDocumentHandling.MoveFilesLargerThanSizeInKB);
            large_document_handling.MoveLargeFiles = _config.GetSetting(section_name, "MoveLargeFiles", _defaultLargeDocumentHandling.MoveLargeFiles);
            large_document_handling.MoveLargeFilesTo = _config.GetPathSetting(section_name, "MoveLargeFilesTo",
                _defaultLargeDocumentHandling.MoveLargeFilesTo, _logger);
            large_document_handling.MoveBatchesWithHighPageCount = _config.GetSetting(section_name, "MoveBatchesWithHighPageCount",
                _defaultLargeDocumentHandling.MoveBatchesWithHighPageCount);
            large_document_handling.MoveBatchesWithPageCountLargerThan = _config.GetSetting(section_name, "MoveBatchesWithPageCountLargerThan",
                _defaultLargeDocumentHandling.MoveBatchesWithPageCountLargerThan);
            large_document_handling.MoveLargeFilesTarget = (MoveLargeFilesTarget) _config.GetSetting(section_name, "MoveLargeFilesTarget",
                (int) _defaultLargeDocumentHandling.MoveLargeFilesTarget);
            large_document_handling.MoveLargeFilesUsingRule = _config.GetSetting(section_name, "MoveLargeFilesUsingRule",
                _defaultLargeDocumentHandling.MoveLargeFilesUsingRule);
            return result;
        }
        #endregion

        #region Omit Zone

        /// <summary>
        /// Zone keys carry the index as a suffix in the given section, which is the page's section,
        /// so zone 2 writes "OZLeft2", "OZTop2" and so on. The four edges and the enabled flag are
        /// saved as separate keys.
        /// </summary>
        internal SerialiseResult Serialise(OmitZoneConfiguration omit_zone, int index, string section_name)
        {
            var result = new SerialiseResult();
            var suffix = $"{index}";
            _config.SaveChangedSetting(section_name, $"OZBottom{suffix}", _defaultOmitZone.Bottom, omit_zone.Bottom);
            _config.SaveChangedSetting(section_name, $"OZEnabled{suffix}", _defaultOmitZone.Enabled, omit_zone.Enabled);
            _config.SaveChangedSetting(section_name, $"OZLeft{suffix}", _defaultOmitZone.Left, omit_zone.Left);
            _config.SaveChangedSetting(section_name, $"OZRight{suffix}", _defaultOmitZone.Right, omit_zone.Right);
            _config.SaveChangedSetting(section_name, $"OZTop{suffix}", _defaultOmitZone.Top, omit_zone.Top);
            return result;
        }

        /// <summary>
        /// The edges are read back in FromLTRB order, and Rectangle.FromLTRB derives the width and
        /// height from them. Example: Left 10, Top 20, Right 110 and Bottom 70 give a rectangle at
        /// (10,20) of size 100 x 50. The zone receives one Rectangle value rather than four
        /// separate edges.
        /// </summary>
        internal DeserialiseResult Deserialise(OmitZoneConfiguration omit_zone, int index, string section_name, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            var suffix = $"{index}";
            omit_zone.Enabled = _config.GetSetting(section_name, $"OZEnabled{suffix}", _defaultOmitZone.Enabled);
            omit_zone.Rectangle = Rectangle.FromLTRB(
                _config.GetSetting(section_name, $"OZLeft{suffix}", _defaultOmitZone.Left),
                _config.GetSetting(section_name, $"OZTop{suffix}", _defaultOmitZone.Top),
                _config.GetSetting(section_name, $"OZRight{suffix}", _defaultOmitZone.Right),
                _config.GetSetting(section_name, $"OZBottom{suffix}", _defaultOmitZone.Bottom));
            return result;
        }

        /// <summary>
        /// Removes exactly the five keys that the save writes for this index. Any key added to the
        /// zone save or load needs to be added here as well, or it stays behind after the zone is
        /// dropped.
        /// </summary>
        private RemoveObjectResult RemoveOmitZone(int index, string section_name)
        {
            var result = new RemoveObjectResult();
            var suffix = $"{index}";
            _config.RemoveSetting(section_name, $"OZBottom{suffix}");
            _config.RemoveSetting(section_name, $"OZEnabled{suffix}");
            _config.RemoveSetting(section_name, $"OZLeft{suffix}");
            _config.RemoveSetting(section_name, $"OZRight{suffix}");
            _config.RemoveSetting(section_name, $"OZTop{suffix}");
            return result;
        }

        /// <summary>
        /// Uses the same count scheme as template pages. Because zones share the page's section,
        /// removal deletes individual keys rather than a section. Example: 4 stored and 1 passed
        /// removes zones 3, 2 and 1, then writes the count 1 and zone 0. A null list counts as 0.
        /// </summary>
        internal SerialiseResult Serialise(List<OmitZoneConfiguration> omit_zones, string section_name)
        {
            var result = new SerialiseResult();
            var setting_name = OMIT_ZONE_COUNT_KEY;
            var old_count = _config.GetSetting(section_name, setting_name, 0);
            var new_count = omit_zones?.Count ?? 0;
            while (old_count > new_count)
            {
                old_count--;
                var res = RemoveOmitZone(old_count, section_name);
                result.ErrorMessages.AddRange(res.ErrorMessages);
            }
            _config.SaveChangedSetting(section_name, setting_name, 0, new_count);
            for (int i = 0; i < new_count; i++)
            {
                result.CombineWith(Serialise(omit_zones[i], i, section_name));
            }
            return result;
        }

        /// <summary>
        /// Appends count new zones and then loads every element by position, so the caller passes
        /// an empty list, as the page deserialiser does.
        /// </summary>
        internal DeserialiseResult Deserialise(List<OmitZoneConfiguration> omit_zones, string section_name, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            var setting_name = OMIT_ZONE_COUNT_KEY;
            var count = _config.GetSetting(section_name, setting_name, 0);
            omit_zones.AddRange(Enumerable.Range(0, count).Select(i => new OmitZoneConfiguration()));
            for (int i = 0; i < omit_zones.Count; i++)
            {
                result.CombineWith(Deserialise(omit_zones[i], i, section_name, parent_meta));
            }
            return result;
        }

        /// <summary>
        /// Counts down from the stored count, removing each zone's keys, and then deletes the count
        /// key.
        /// </summary>
        private RemoveObjectResult RemoveAllOmitZones(string section_name)
        {
            var result = new RemoveObjectResult();
            var setting_name = OMIT_ZONE_COUNT_KEY;
            var count = _config.GetSetting(section_name, setting_name, 0);
            while(count > 0)
            {
                count--;
                result.CombineWith(RemoveOmitZone(count, section_name));
            }
            _config.RemoveSetting(section_name, setting_name);
            return result;
        }
        #endregion

        #region Output Connector Profile

        /// <summary>
        /// Example: a parent prefix "A" and index 1 give "OutputConnectorsA.1.", so a field key
        /// becomes "OutputConnectorsA.1.Name". The list count is stored as
        /// "OutputConnectorsA.Count", beside the indexed entries in the same section but never
        /// sharing a key with them.
        /// </summary>
        private static string OutputConnectorProfileSettingsPrefix(string parent_settings_prefix, int index)
        {
            return $"OutputConnectors{parent_settings_prefix}.{index}.";
        }

        /// <summary>
        /// Every profile field goes into the caller's section, told apart only by the indexed
        /// prefix. The connection profile reference is written by
        /// ConnectionProfileReferenceSerialiser using a prefix built from the same setting_prefix,
        /// and the connector settings are written under that prefix too.
        /// </summary>
        internal SerialiseResult Serialise(OutputConnectorProfileConfiguration profile, int index, string section_name, string parent_setting_prefix)
        {
            var result = new SerialiseResult();
            var setting_prefix = OutputConnectorProfileSettingsPrefix(parent_setting_prefix, index);
            _config.SaveChangedSetting(section_name, $"{setting_prefix}ConnectorActionId", _defaultOutputConnectorProfile.ConnectorActionId, profile.ConnectorActionId);
            _config.SaveChangedSetting(section_name, $"{setting_prefix}ConnectorId", _defaultOutputConnectorProfile.ConnectorId, profile.ConnectorId);
            _config.SaveChangedSetting(section_name, $"{setting_prefix}Enabled", _defaultOutputConnectorProfile.Enabled, profile.Enabled);
            _config.SaveChangedSetting(section_name, $"{setting_prefix}Name", _defaultOutputConnectorProfile.Name, profile.Name);
            _config.SaveChangedSetting(section_name, $"{setting_prefix}Uid", _defaultOutputConnectorProfile.Uid, profile.Uid);
            result.CombineWith(ConnectionProfileReferenceSerialiser.Serialise(profile.ConnectionProfileReference, SettingNameFormatters.CreatePrefix(setting_prefix), section_name, _config));
            result.CombineWith(SerialiseConnectorSettings(profile.ConnectorSettings, setting_prefix, section_name));
            return result;
        }

        /// <summary>
        /// Reads the scalar fields under the same prefixed keys the save uses, then the reference
        /// and the connector settings. Version upgrades run last.
        /// </summary>
        internal DeserialiseResult Deserialise(OutputConnectorProfileConfiguration profile, int index, string section_name, string parent_setting_prefix, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            var setting_prefix = OutputConnectorProfileSettingsPrefix(parent_setting_prefix, index);
            profile.ConnectorActionId = _config.GetSetting(section_name, $"{setting_prefix}ConnectorActionId", _defaultOutputConnectorProfile.ConnectorActionId);
            profile.ConnectorId = _config.GetSetting(section_name, $"{setting_prefix}ConnectorId", _defaultOutputConnectorProfile.ConnectorId);
            profile.Enabled = _config.GetSetting(section_name, $"{setting_prefix}Enabled", _defaultOutputConnectorProfile.Enabled);
            profile.Name = _config.GetSetting(section_name, $"{setting_prefix}Name", _defaultOutputConnectorProfile.Name);
            profile.Uid = _config.GetSetting(section_name, $"{setting_prefix}Uid", _defaultOutputConnectorProfile.Uid);
            // The assignment inside the argument gives the profile a new reference object, which
            // the serialiser then fills. Any reference the profile held before is discarded.
            result.CombineWith(ConnectionProfileReferenceSerialiser.Deserialise(profile.ConnectionProfileReference = new ConnectionProfileReference(), SettingNameFormatters.CreatePrefix(setting_prefix), section_name, _config));
            result.CombineWith(DeserialiseConnectorSettings(profile.ConnectorSettings, setting_prefix, section_name, parent_meta));
            
            // Upgrades run only when the parent meta asks for them, and only after the stored
            // values are loaded, so an upgrade overrides what was just read.
            if (parent_meta.NeedsUpgrade)
            {
                result.CombineWith(UpgradeSettings(profile, section_name, setting_prefix, parent_meta));
            }
            return result;
        }

        /// <summary>
        /// Applies per-profile changes based on the build version recorded in parent_meta. The two
        /// checks are independent, so a profile from a build below 4040 gets both changes.
        /// </summary>
        private DeserialiseResult UpgradeSettings(OutputConnectorProfileConfiguration profile, string section_name, string setting_prefix, PrimaryMetaSettings parent_meta) {
            var result = new DeserialiseResult();
            _logger.LogDebug($"Checking if any Output Connector Profile setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");
            // upgrade for Connection profile
            if (parent_meta.BuildVersion < 4040)
            {
                // The integration type is read from the "Settings" section, not the profile's
                // section, with "(None)" as the fallback.
                var document_management_system = _config.GetSetting("Settings", "EdrmsIntegrationType", "(None)");
                var settings_location = _config.GetSetting(section_name, setting_prefix + "ConnectionSettingsLocation", 0);
                var conn_settings_location_file = (settings_location == 1);   // 0 = registry, 1 = file
                // The old location key is removed whether or not the profile matches below, so it
                // does not survive the upgrade.
                _config.RemoveSetting(section_name, setting_prefix + "ConnectionSettingsLocation");
                // Example: location 1, ConnectorId "Abc" and integration type "abc" match when
                // case is ignored, so the profile gets a reference named "Default". A location of
                // 0, an empty ConnectorId or a different integration type leaves the reference
                // that was loaded above.
                if (conn_settings_location_file
                    && !string.IsNullOrEmpty(profile.ConnectorId)
                    && string.Equals(profile.ConnectorId, document_management_system, StringComparison.CurrentCultureIgnoreCase))
                {
                    profile.ConnectionProfileReference = new ConnectionProfileReference()
                    {
                        Name = "Default"
                    };
                }
            }
            // Every profile from a build below 4053 gets a new GUID in "D" form (hyphen-separated
            // hex digits), replacing the Uid that was read. Nothing is written here, so the new
            // value reaches _config only when the profile is serialised again.
            if(parent_meta.BuildVersion < 4053)
            {
                profile.Uid = Guid.NewGuid().ToString("D");
            }
            return result;
        }

        /// <summary>
        /// Removes the five scalar keys, the reference settings and the connector settings under
        /// this index's prefix, which is everything the profile save writes.
        /// </summary>
        private RemoveObjectResult RemoveOutputConnectorProfile(int index, string section_name, string parent_setting_prefix)
        {
            var result = new RemoveObjectResult();
            var setting_prefix = OutputConnectorProfileSettingsPrefix(parent_setting_prefix, index);
            _config.RemoveSetting(section_name, $"{setting_prefix}ConnectorActionId");
            _config.RemoveSetting(section_name, $"{setting_prefix}ConnectorId");
            _config.RemoveSetting(section_name, $"{setting_prefix}Enabled");
            _config.RemoveSetting(section_name, $"{setting_prefix}Name");
            _config.RemoveSetting(section_name, $"{setting_prefix}Uid");
            result.CombineWith(ConnectionProfileReferenceSerialiser.RemoveSettings(SettingNameFormatters.CreatePrefix(setting_prefix), section_name, _config));
            result.CombineWith(RemoveConnectorSettings(setting_prefix, section_name));
            return result;
        }

        /// <summary>
        /// The old count is read and trailing profiles are removed before the new count and the
        /// items are written, as with the other lists. profiles is read without a null check, so
        /// callers must pass a list.
        /// </summary>
        internal SerialiseResult Serialise(List<OutputConnectorProfileConfiguration> profiles, string section_name, string parent_setting_prefix)
        {
            var result = new SerialiseResult();
            var old_count = _config.GetSetting(section_name, $"OutputConnectors{parent_setting_prefix}.Count", 0);
            if (old_count > profiles.Count)
            {
                var res = RemoveTrailingOutputConnectorProfiles(profiles.Count, old_count, section_name, parent_setting_prefix);
                result.ErrorMessages.AddRange(res.ErrorMessages);
            }
            _config.SaveChangedSetting(section_name, $"OutputConnectors{parent_setting_prefix}.Count", 0, profiles.Count);
            for (int i = 0; i < profiles.Count; i++)
            {
                result.CombineWith(Serialise(profiles[i], i, section_name, parent_setting_prefix));
            }
            return result;
        }

        /// <summary>
        /// Appends count new profiles and loads each one by position, so an empty list is expected.
        /// Each profile also runs the upgrade step when parent_meta requires it.
        /// </summary>
        internal DeserialiseResult Deserialise(List<OutputConnectorProfileConfiguration> profiles, string section_name, string parent_setting_prefix, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            var count = _config.GetSetting(section_name, $"OutputConnectors{parent_setting_prefix}.Count", 0);
            profiles.AddRange(Enumerable.Range(0, count).Select(i => new OutputConnectorProfileConfiguration()));
            for (int i = 0; i < profiles.Count; i++)
            {
                result.CombineWith(Deserialise(profiles[i], i, section_name, parent_setting_prefix, parent_meta));
            }
            return result;
        }

        /// <summary>
        /// Removes indices from new_count up to old_count - 1 in ascending order. Example: new 2
        /// and old 5 remove profiles 2, 3 and 4. When old_count is not larger, an empty result is
        /// returned.
        /// </summary>
        private RemoveObjectResult RemoveTrailingOutputConnectorProfiles(int new_count, int old_count, string section_name, string parent_setting_prefix)
        {
            var result = new RemoveObjectResult();
            if((old_count - new_count) < 1)
            {
                return result;
            }
            for(int i = new_count; i < old_count; i++)
            {
                result.CombineWith(RemoveOutputConnectorProfile(i, section_name, parent_setting_prefix));
            }
            return result;
        }
        #endregion
        #region Plugin Settings
        /// <summary>
        /// Stores three dictionaries under key families told apart by type name. An empty type name
        /// gives "PluginPropertyNames{suffix}", "System" gives "PluginSystemPropertyNames{suffix}",
        /// and "Validation" gives the third family.
        /// </summary>
        private SerialiseResult Serialise(PluginSettings plugin_settings, string setting_suffix, string section_name)
        {
            var result = new SerialiseResult();
            result.CombineWith(SerialisePluginDictionary(plugin_settings.Properties, string.Empty, setting_suffix, section_name));
            result.CombineWith(SerialisePluginDictionary(plugin_settings.SystemProperties, "System", setting_suffix, section_name));
            result.CombineWith(SerialisePluginDictionary(plugin_settings.ValidationProperties, "Validation", setting_suffix, section_name));
            return result;
        }

        /// <summary>
        /// A dictionary is saved as two parallel string lists. The values are looked up through the
        /// captured key list, so position i in the values list belongs to name i. An empty list of
        /// strings is passed as the default for both.
        /// </summary>
        private SerialiseResult SerialisePluginDictionary(InvariantCaseInsensitiveDictionary<string> plugin_properties, string type_name, string setting_suffix, string section_name) {
            var result = new SerialiseResult();
            var property_names = plugin_properties.Keys.ToList();
            var property_values = property_names.Select(k => plugin_properties[k]).ToList();
            _config.SaveChangedSetting(section_name, $"Plugin{type_name}PropertyNames{setting_suffix}", _emptyListOfStrings, property_names);
            _config.SaveChangedSetting(section_name, $"Plugin{type_name}PropertyValues{setting_suffix}", _emptyListOfStrings, property_values);
            return result;
         }

        /// <summary>
        /// Loads the same three families that the save writes, each into its own dictionary of
        /// plugin_settings.
        /// </summary>
        private DeserialiseResult Deserialise(PluginSettings plugin_settings, string setting_suffix, string section_name, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();
            result.CombineWith(DeserialisePluginDictionary(plugin_settings.Properties, string.Empty, setting_suffix, section_name));
            result.CombineWith(DeserialisePluginDictionary(plugin_settings.SystemProperties, "System", setting_suffix, section_name));
            result.CombineWith(DeserialisePluginDictionary(plugin_settings.ValidationProperties, "Validation", setting_suffix, section_name));
            return result;
        }

        /// <summary>
        /// Reads the two parallel lists, with an empty list as the fallback, and pairs them up by
        /// position.
        /// </summary>
        private DeserialiseResult DeserialisePluginDictionary(InvariantCaseInsensitiveDictionary<string> plugin_properties, string type_name, string setting_suffix, string section_name) {
            var result = new DeserialiseResult();
            var property_names = _config.GetSetting(section_name, $"Plugin{type_name}PropertyNames{setting_suffix}", _emptyListOfStrings);
            var property_values = _config.GetSetting(section_name, $"Plugin{type_name}PropertyValues{setting_suffix}", _emptyListOfStrings);
            // Fix mismatching counts between settings lists, determined by trimming the mismatching list so it is the same length as the matching list
            if (property_names.Count < property_values.Count)
            {
                _logger.LogWarning($"Trimming excess {type_name} plugin property values");
                property_values = property_values.Take(property_names.Count).ToList();
            }
            if (property_values.Count < property_names.Count)
            {
                _logger.LogWarning($"Trimming excess {type_name} plugin property names");
                property_names = property_names.Take(property_values.Count).ToList();
            }
            // Example: 3 names and 5 values cut the values to the first 3, then pair them. A name
            // that is null or empty is skipped, and its value is dropped with it.
            for (int i = 0; i < property_names.Count; i++)
            {
                if (!string.IsNullOrEmpty(property_names[i]))
                {
                    // Entries are added to the dictionary passed in, which is not cleared first.
                    plugin_properties.Add(property_names[i], property_values[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the names and values keys of all three families for this suffix, matching the
        /// keys SerialisePluginDictionary builds.
        /// </summary>
        private RemoveObjectResult RemovePluginSettings(string setting_suffix, string section_name)
        {
            var result = new RemoveObjectResult();
            _config.RemoveSetting(section_name, $"PluginPropertyNames{setting_suffix}");
            _config.RemoveSetting(section_name, $"PluginPropertyValues{setting_suffix}");
            _config.RemoveSetting(section_name, $"PluginSystemPropertyNames{setting_suffix}");
            _config.RemoveSetting(section_name, $"PluginSystemPropertyValues{setting_suffix}");
            _config.RemoveSetting(section_name, $"PluginValidationPropertyNames{setting_suffix}");
            _config.RemoveSetting(section_name, $"PluginValidationPropertyValues{setting_suffix}");
            return result;
        }

        /// <summary>
        /// Returns the stored value for the key, or default_value when the key is absent.
        /// </summary>
        internal static string GetPluginKey(InvariantCaseInsensitiveDictionary<string> plugin_properties, string property_key, string default_value)
        {
            if (!plugin_properties.TryGetValue(property_key, out var value))
            {
                value = default_value;
            }
            return value;
        }

        /// <summary>
        /// Keeps only values that differ from the default. Setting the default removes the key, so
        /// GetPluginKey falls back to the default. Example: with default "1", setting "1" removes
        /// the entry and setting "2" stores it. The != comparison of strings is ordinal and
        /// case-sensitive, and two nulls count as equal.
        /// </summary>
        internal static void SetPluginKey(InvariantCaseInsensitiveDictionary<string> plugin_properties, string property_key, string default_value, string value)
        {
            if (value != default_value)
            {
                if (plugin_properties.ContainsKey(property_key))
                {
                    plugin_properties[property_key] = value;
                }
                else
                {
                    plugin_properties.Add(property_key, value);
                }
            }
            else
            {
                if (plugin_properties.ContainsKey(property_key))
                {
                    plugin_properties.Remove(property_key);
                }
            }
        }
        #endregion
    }
}
