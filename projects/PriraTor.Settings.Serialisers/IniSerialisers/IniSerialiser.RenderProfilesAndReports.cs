/*
 * Reads and writes render profiles and reports through the INI store held in _config. Render
 * profiles for one parent share a single section, and each key is suffixed with the profile's list
 * position: profile 2's orientation is "Landscape2", next to a count key. Loading a list first
 * appends empty profiles up to the stored count and then reads each profile, applying version
 * upgrades when the parent meta asks for them. Saving a shorter list first removes the keys of the
 * surplus indexes and then updates the count. Each report lives in its own "Reports_" section,
 * with its meta settings written to the same section ahead of its fields.
 */
using System.Collections.Generic;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Settings.Serialisers.IniSerialisers.Abstractions;
using Microsoft.Extensions.Logging;
using NodaTime;
using NodaTime.Text;
using System.Linq;
using System;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Fills one profile from keys built as key name plus index, falling back to the matching
        /// field of _defaultRenderProfile when a key is absent. Enum fields are stored as ints and
        /// cast back; a C# cast accepts any int, not only defined members. All plain reads happen
        /// before the upgrade step so that migrated values overwrite, rather than get overwritten
        /// by, what was just read.
        /// </summary>
        internal DeserialiseResult Deserialise(RenderProfileConfiguration render_profile,
                                               int index,
                                               string section_name,
                                               PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();

            var index_as_string = index.ToString();

            render_profile.CombineAttachmentsAction = (CombineFileActions)(_config.GetSetting(section_name, "CombineAttachmentsAction" + index_as_string, (int)_defaultRenderProfile.CombineAttachmentsAction));
            render_profile.CustomPaperHeight = _config.GetSetting(section_name, "CustomPaperHeight" + index_as_string, _defaultRenderProfile.CustomPaperHeight);
            render_profile.CustomPaperWidth = _config.GetSetting(section_name, "CustomPaperWidth" + index_as_string, _defaultRenderProfile.CustomPaperWidth);
            render_profile.DocumentAttachmentExclusions = _config.GetSetting(section_name, "DocumentAttachmentExclusions" + index_as_string, _defaultRenderProfile.DocumentAttachmentExclusions);
            render_profile.DocumentAttachmentFilter = _config.GetSetting(section_name, "DocumentAttachmentFilter" + index_as_string, _defaultRenderProfile.DocumentAttachmentFilter);
            render_profile.DrawingLayoutName = _config.GetSetting(section_name, "DrawingLayoutName" + index_as_string, _defaultRenderProfile.DrawingLayoutName);
            render_profile.FileNameFilter = _config.GetSetting(section_name, "FileNameFilter" + index_as_string, _defaultRenderProfile.FileNameFilter);
            render_profile.ImageAttachmentFilter = _config.GetSetting(section_name, "ImageAttachmentFilter" + index_as_string, _defaultRenderProfile.ImageAttachmentFilter);
            render_profile.ImageResolutionMax = _config.GetSetting(section_name, "ImageResolutionMax" + index_as_string, _defaultRenderProfile.ImageResolutionMax);
            render_profile.ImageResolutionMin = _config.GetSetting(section_name, "ImageResolutionMin" + index_as_string, _defaultRenderProfile.ImageResolutionMin);
            render_profile.ImportPdfColourConversion = _config.GetSetting(section_name, "ImportPdfColourConversion" + index_as_string, _defaultRenderProfile.ImportPdfColourConversion);
            render_profile.IncludeAttachedDocuments = _config.GetSetting(section_name, "IncludeAttachedDocuments" + index_as_string, _defaultRenderProfile.IncludeAttachedDocuments);
            render_profile.RemoveOfficeDocumentTrackingChanges = _config.GetSetting(section_name, "RemoveOfficeDocumentTrackingChanges" + index_as_string, _defaultRenderProfile.RemoveOfficeDocumentTrackingChanges);
            render_profile.IncludeAttachedImages = _config.GetSetting(section_name, "IncludeAttachedImages" + index_as_string, _defaultRenderProfile.IncludeAttachedImages);
            render_profile.IncludeEmailBody = (IncludeBodyModes)(_config.GetSetting(section_name, "IncludeEmailBody" + index_as_string, (int)_defaultRenderProfile.IncludeEmailBody));
            render_profile.IncludeEmailHeader = _config.GetSetting(section_name, "IncludeEmailHeader" + index_as_string, _defaultRenderProfile.IncludeEmailHeader);
            render_profile.IncludeZipSummary = _config.GetSetting(section_name, "IncludeZipSummary" + index_as_string, _defaultRenderProfile.IncludeZipSummary);
            render_profile.Landscape = _config.GetSetting(section_name, "Landscape" + index_as_string, _defaultRenderProfile.Landscape);
            render_profile.OutputFilePath = _config.GetSetting(section_name, "OutputFilePath" + index_as_string, _defaultRenderProfile.OutputFilePath);
            render_profile.PaperSize = _config.GetSetting(section_name, "PaperSize" + index_as_string, _defaultRenderProfile.PaperSize);
            render_profile.PdfImportResolutionMax = _config.GetSetting(section_name, "PdfImportResolutionMax" + index_as_string, _defaultRenderProfile.PdfImportResolutionMax);
            render_profile.PdfImportResolutionMin = _config.GetSetting(section_name, "PdfImportResolutionMin" + index_as_string, _defaultRenderProfile.PdfImportResolutionMin);
            render_profile.RenderType = (RenderTypes)(_config.GetSetting(section_name, "RenderType" + index_as_string, (int)_defaultRenderProfile.RenderType));
            render_profile.Resolution = _config.GetSetting(section_name, "Resolution" + index_as_string, _defaultRenderProfile.Resolution);
            render_profile.RunCommand = _config.GetSetting(section_name, RUN_COMMAND_CONNECTOR_ID + index_as_string, _defaultRenderProfile.RunCommand);

            // Upgrades are only attempted when the owning meta reports an older build.
            if (parent_meta.NeedsUpgrade)
            {
                result.CombineWith(UpgradeSettings(render_profile,
                                                           index,
                                                           section_name,
                                                           parent_meta));
            }

            return result;
        }

        /// <summary>
        /// Migrates one profile's legacy keys by build number. Each block checks independently, so
        /// every threshold above the file's build applies. For example, BuildVersion 4000 skips the
        /// 3174 block but runs the 4004, 4089 and 4133 blocks in that order. The returned result is
        /// never added to here.
        /// </summary>
        private DeserialiseResult UpgradeSettings(RenderProfileConfiguration render_profile,
                                                  int index,
                                                  string section_name,
                                                  PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();

            //If it is an older version and needs to be upgraded
            if (parent_meta.BuildVersion < 3174)
            {
                //upgrade the "EmailFieldsToRender" -> "IncludeEmailHeader"
                if (_config.SettingExists(section_name, $"EmailFieldsToRender{index}"))
                {
                    // Stored value 0 turns the header off, and any positive value turns it on. The
                    // legacy key is removed afterwards so that later loads do not migrate it
                    // again.
                    render_profile.IncludeEmailHeader = _config.GetSetting(section_name, $"EmailFieldsToRender{index}", 63) > 0; //63 previously included all fields and the header text, value in file is bit flags
                    _config.RemoveSetting(section_name, $"EmailFieldsToRender{index}");
                }
            }

            //this is a new feature, so prior to this release all users requested it    
            if (parent_meta.BuildVersion < 4004)
            {
                // Overwrites the CombineAttachmentsAction read earlier. A missing legacy key
                // defaults to true and so yields AppendAndAddSeparator.
                render_profile.CombineAttachmentsAction = (_config.GetSetting(section_name, $"InsertSeparatorBetweenAttachments{index}", true))
                                                                ? CombineFileActions.AppendAndAddSeparator
                                                                : CombineFileActions.Append;

                _config.RemoveSetting(section_name, $"InsertSeparatorBetweenAttachments{index}");
            }

            if (parent_meta.BuildVersion < 4089)
            {
                // Re-reads the key with 600 as the fallback instead of the profile default, so a
                // stored value still wins and only an absent key becomes 600.
                render_profile.PdfImportResolutionMax = _config.GetSetting(section_name, $"PdfImportResolutionMax{index}", 600);
            }

            if (parent_meta.BuildVersion < 4133)
            {
                // Only Email profiles are changed, and IncludeZipSummary is forced on regardless
                // of any stored value.
                if (render_profile.RenderType == RenderTypes.Email)
                {
                    render_profile.IncludeZipSummary = true;
                }
            }

            return result;
        }


        /// <summary>
        /// Removes the per-index keys of one profile, including the legacy
        /// InsertSeparatorBetweenAttachments key. Keys of other indexes are untouched, so this is
        /// only used on the tail of the list, where no renumbering is needed.
        /// </summary>
        private RemoveObjectResult RemoveRenderProfile(int index, string section_name)
        {
            var result = new RemoveObjectResult();
            var index_as_string = index.ToString();

            _config.RemoveSetting(section_name, "CustomPaperHeight" + index_as_string);
            _config.RemoveSetting(section_name, "CustomPaperWidth" + index_as_string);
            _config.RemoveSetting(section_name, "DocumentAttachmentFilter" + index_as_string);
            _config.RemoveSetting(section_name, "DrawingLayoutName" + index_as_string);
            _config.RemoveSetting(section_name, "FileNameFilter" + index_as_string);
            _config.RemoveSetting(section_name, "ImageAttachmentFilter" + index_as_string);
            _config.RemoveSetting(section_name, "ImageResolutionMax" + index_as_string);
            _config.RemoveSetting(section_name, "ImageResolutionMin" + index_as_string);
            _config.RemoveSetting(section_name, "ImportPdfColourConversion" + index_as_string);
            _config.RemoveSetting(section_name, "IncludeAttachedDocuments" + index_as_string);
            _config.RemoveSetting(section_name, "IncludeAttachedImages" + index_as_string);
            _config.RemoveSetting(section_name, "IncludeEmailBody" + index_as_string);
            _config.RemoveSetting(section_name, "IncludeEmailHeader" + index_as_string);
            _config.RemoveSetting(section_name, "InsertSeparatorBetweenAttachments" + index_as_string);
            _config.RemoveSetting(section_name, "Landscape" + index_as_string);
            _config.RemoveSetting(section_name, "OutputFilePath" + index_as_string);
            _config.RemoveSetting(section_name, "PaperSize" + index_as_string);
            _config.RemoveSetting(section_name, "PdfImportResolutionMax" + index_as_string);
            _config.RemoveSetting(section_name, "PdfImportResolutionMin" + index_as_string);
            _config.RemoveSetting(section_name, "RenderType" + index_as_string);
            _config.RemoveSetting(section_name, "Resolution" + index_as_string);
            _config.RemoveSetting(section_name, RUN_COMMAND_CONNECTOR_ID + index_as_string);

            return result;
        }

        /// <summary>
        /// Saves a list whose indexes become key suffixes. The count stored before this call
        /// decides how many stale indexes to clear. For example, a stored count of 5 with 3
        /// profiles removes the keys for indexes 3 and 4 before the count is set to 3.
        /// </summary>
        internal SerialiseResult Serialise(List<RenderProfileConfiguration> render_profiles, 
                                           string parent_section_name)
        {
            var result = new SerialiseResult();

            string section_name = RenderProfileSectionName(parent_section_name);

            // A missing count key reads as 0, so nothing is removed on a first save.
            var render_profile_count = _config.GetSetting(section_name, RENDER_PROFILE_COUNT_KEY, 0);
            if (render_profile_count > render_profiles.Count)
            {
                //Remove the Trailing RenderProfiles
                var remove_result = RemoveTrailingRenderProfiles(render_profiles.Count, render_profile_count, section_name);
                // Only error messages are carried over from the removal result.
                result.ErrorMessages.AddRange(remove_result.ErrorMessages);
            }

            // 0 is the same default used when the count is read, so writing and reading agree on
            // what an absent key means.
            _config.SaveChangedSetting(section_name, RENDER_PROFILE_COUNT_KEY, 0, render_profiles.Count);

            for (var index = 0; index < render_profiles.Count; index++)
            {
                // Each profile is written with its list position as the key suffix; reordering the
                // list therefore moves settings between suffixes.
                result.CombineWith(Serialise(render_profiles[index], index, section_name));
            }

            return result;
        }

        /// <summary>
        /// Appends count new profiles to the given list and then reads every entry in the list at
        /// its list position as the suffix. A missing count key gives 0 and adds nothing.
        /// </summary>
        internal DeserialiseResult Deserialise(List<RenderProfileConfiguration> render_profiles,
                                               string parent_section_name,
                                               PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();

            string section_name = RenderProfileSectionName(parent_section_name);

            var render_profile_count = _config.GetSetting(section_name, RENDER_PROFILE_COUNT_KEY, 0);

            // Profiles are created before any reading, so each read call gets a target object in
            // place.
            render_profiles.AddRange(Enumerable.Range(0, render_profile_count).Select(i => new RenderProfileConfiguration()));

            for (var index = 0; index < render_profiles.Count; index++)
            {
                result.CombineWith(Deserialise(render_profiles[index], index, section_name, parent_meta));
            }

            return result;
        }

        /// <summary>
        /// Clears the keys of indexes new_count through old_count minus 1. For example, (3, 5)
        /// removes indexes 3 and 4. When the list has not shrunk, the early return gives an empty
        /// result.
        /// </summary>
        private RemoveObjectResult RemoveTrailingRenderProfiles(int new_count, int old_count, string section_name)
        {
            var result = new RemoveObjectResult();

            if ((old_count - new_count) < 1)
                return result;

            for (var index = new_count; index < old_count; index++)
            {
                result.CombineWith(RemoveRenderProfile(index, section_name));
            }
            return result;
        }

        /// <summary>
        /// Deletes the whole render-profile section for the parent, count key included, unlike
        /// RemoveRenderProfile, which clears the keys of one index.
        /// </summary>
        private RemoveObjectResult RemoveRenderProfileSection(string parent_section_name)
        {
            var result = new RemoveObjectResult();

            string section_name = RenderProfileSectionName(parent_section_name);

            //Remove profile settings
            _config.DeleteSection(section_name);

            return result;
        }

        /// <summary>
        /// Returns the first profile whose RenderType matches; later duplicates are ignored. If
        /// none matches, a new profile of that type is created and appended to the caller's list,
        /// so the list is changed as a side effect.
        /// </summary>
        private static RenderProfileConfiguration RenderProfileByTypeAddMissing(List<RenderProfileConfiguration> render_profiles,
                                                                                RenderTypes render_type)
        {
            var rp = render_profiles.FirstOrDefault(rp => rp.RenderType == render_type);
            if (rp == null)
            {
                rp = new RenderProfileConfiguration();
                rp.RenderType = render_type;
                render_profiles.Add(rp);
            }
            return rp;
        }

        /// <summary>
        /// Builds a report's section from its name; for example, "Daily" gives "Reports_Daily".
        /// </summary>
        private static string ReportSectionName(string report_name)
        {
            return "Reports_" + report_name;

        }

        /// <summary>
        /// Writes a report's meta into the report's own section and then each field, passing the
        /// matching _defaultReport value alongside the new one. Several key names differ from the
        /// property names ("Selected..." prefixes, "SelectedFormat" for FileFormat), so any rename
        /// here must be mirrored in Deserialise.
        /// </summary>
        internal SerialiseResult Serialise(ReportConfiguration report)
        {
            var result = new SerialiseResult();

            string section_name = ReportSectionName(report.Name);

            result.CombineWith(Serialise(report.Meta, section_name));

            this._config.SaveChangedSetting(section_name, "SelectedDetailColumns", _defaultReport.DetailColumns, report.DetailColumns);
            this._config.SaveChangedSetting(section_name, "DocumentName", _defaultReport.DocumentName, report.DocumentName);
            // Enum fields are written as ints, both default and value, matching the int reads in
            // Deserialise.
            this._config.SaveChangedSetting(section_name, "SelectedFormat", (int)_defaultReport.FileFormat, (int)report.FileFormat);
            this._config.SaveChangedSetting(section_name, "SelectedDetails", _defaultReport.IncludeDetails, report.IncludeDetails);
            this._config.SaveChangedSetting(section_name, "isForJob", _defaultReport.isForJob, report.isForJob);
            this._config.SaveChangedSetting(section_name, "SelectedJobOrRouteName", _defaultReport.JobOrRouteName, report.JobOrRouteName);
            this._config.SaveChangedSetting(section_name, "JobOrRouteUid", _defaultReport.JobOrRouteUid, report.JobOrRouteUid);
            this._config.SaveChangedSetting(section_name, "SelectedOperator", _defaultReport.OperatorName, report.OperatorName);
            // The output folder goes through the path-specific save, paired with GetPathSetting
            // when reading.
            this._config.SaveChangedPathSetting(section_name, "SelectedFolder", _defaultReport.OutputFolder, report.OutputFolder);
            this._config.SaveChangedSetting(section_name, "SelectedOutputType", (int)_defaultReport.OutputTarget, (int)report.OutputTarget);
            this._config.SaveChangedSetting(section_name, "SelectedType", (int)_defaultReport.ReportType, (int)report.ReportType);
            this._config.SaveChangedSetting(section_name, "SelectedWorkstation", _defaultReport.WorkstationName, report.WorkstationName);

            return result;
        }

        /// <summary>
        /// Sets the name first, because the section name is derived from it. A fresh meta object is
        /// read from the same section before the fields, so any earlier meta on the report is
        /// replaced.
        /// </summary>
        internal DeserialiseResult Deserialise(ReportConfiguration report, string name)
        {
            var result = new DeserialiseResult();
            report.Name = name;

            string section_name = ReportSectionName(name);

            report.Meta = new PrimaryMetaSettings();
            result.CombineWith(Deserialise(report.Meta, section_name));


            // Keys must match those written by Serialise exactly; an absent key yields the
            // _defaultReport value.
            report.DetailColumns = _config.GetSetting(section_name, "SelectedDetailColumns", _defaultReport.DetailColumns);
            report.DocumentName = _config.GetSetting(section_name, "DocumentName", _defaultReport.DocumentName);
            report.FileFormat = (ReportFileFormats)(_config.GetSetting(section_name, "SelectedFormat", (int)_defaultReport.FileFormat));
            report.IncludeDetails = _config.GetSetting(section_name, "SelectedDetails", _defaultReport.IncludeDetails);
            report.isForJob = _config.GetSetting(section_name, "isForJob", _defaultReport.isForJob);
            report.JobOrRouteName = _config.GetSetting(section_name, "SelectedJobOrRouteName", _defaultReport.JobOrRouteName);
            report.JobOrRouteUid = _config.GetSetting(section_name, "JobOrRouteUid", _defaultReport.JobOrRouteUid);
            report.OperatorName = _config.GetSetting(section_name, "SelectedOperator", _defaultReport.OperatorName);
            // Unlike the other reads, the path read is given _logger.
            report.OutputFolder = this._config.GetPathSetting(section_name, "SelectedFolder", _defaultReport.OutputFolder, _logger);
            report.OutputTarget = (ReportOutputTargets)(_config.GetSetting(section_name, "SelectedOutputType", (int)_defaultReport.OutputTarget));
            report.ReportType = (ReportTypes)(_config.GetSetting(section_name, "SelectedType", (int)_defaultReport.ReportType));
            report.WorkstationName = _config.GetSetting(section_name, "SelectedWorkstation", _defaultReport.WorkstationName);

            // For reports only the meta itself is upgraded; no report fields are migrated here,
            // unlike the render-profile upgrade.
            if (report.Meta.NeedsUpgrade)
            {
                report.Meta.Upgrade();
            }
            return result;
        }

        /// <summary>
        /// Deleting the section removes the report's fields together with its meta keys, since both
        /// are written to the same section.
        /// </summary>
        private RemoveObjectResult RemoveReport(string report_name)
        {
            var result = new RemoveObjectResult();

            string section_name = ReportSectionName(report_name);

            //Remove profile settings
            _config.DeleteSection(section_name);

            return result;
        }

        /// <summary>
        /// Builds a routing section name by prefixing the route name with "Routing_".
        /// </summary>
        private static string RouteSectionName(string route_name)
        {
            return "Routing_" + route_name;
        }
    }
}
