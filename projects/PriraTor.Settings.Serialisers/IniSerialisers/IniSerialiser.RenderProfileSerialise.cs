/*
 * Writes one render profile's settings into a section as keys whose names end in the profile's
 * index, so several profiles can share one section. Each value is saved together with the matching
 * value from _defaultRenderProfile, and enum settings are stored as their int values. A helper
 * forms the render profile section name from the parent section's name.
 */
using PriraTor.Configuration.Models;
using PriraTor.Configuration.Serialisers;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
	/// <summary>
	/// For a parent section named "Job1" this gives "RenderProfiles_Job1".
	/// </summary>
	private static string RenderProfileSectionName(string parent_section_name) => $"RenderProfiles_{parent_section_name}";

	/// <summary>
	/// Only the keys for this one index are written; nothing here removes keys that belong to other
	/// indices.
	/// </summary>
	internal SerialiseResult Serialise(RenderProfileConfiguration render_profile, int index, string section_name)
	{
		var result = new SerialiseResult();

		// The index is appended with no separator, so index 3 writes keys such as "Landscape3" and
		// "Resolution3", and any reader has to build keys with the same suffix.
		var index_str = index.ToString();

		// CombineAttachmentsAction, IncludeEmailBody and RenderType are cast to int, so the stored
		// value is the enum's number rather than its name.
		_config.SaveChangedSetting(section_name, $"CombineAttachmentsAction{index_str}", (int)_defaultRenderProfile.CombineAttachmentsAction, (int)render_profile.CombineAttachmentsAction);
		_config.SaveChangedSetting(section_name, $"CustomPaperHeight{index_str}", _defaultRenderProfile.CustomPaperHeight, render_profile.CustomPaperHeight);
		_config.SaveChangedSetting(section_name, $"CustomPaperWidth{index_str}", _defaultRenderProfile.CustomPaperWidth, render_profile.CustomPaperWidth);
		_config.SaveChangedSetting(section_name, $"DocumentAttachmentExclusions{index_str}", _defaultRenderProfile.DocumentAttachmentExclusions, render_profile.DocumentAttachmentExclusions);
		_config.SaveChangedSetting(section_name, $"DocumentAttachmentFilter{index_str}", _defaultRenderProfile.DocumentAttachmentFilter, render_profile.DocumentAttachmentFilter);
		_config.SaveChangedSetting(section_name, $"DrawingLayoutName{index_str}", _defaultRenderProfile.DrawingLayoutName, render_profile.DrawingLayoutName);
		_config.SaveChangedSetting(section_name, $"FileNameFilter{index_str}", _defaultRenderProfile.FileNameFilter, render_profile.FileNameFilter);
		_config.SaveChangedSetting(section_name, $"ImageAttachmentFilter{index_str}", _defaultRenderProfile.ImageAttachmentFilter, render_profile.ImageAttachmentFilter);
		_config.SaveChangedSetting(section_name, $"ImageResolutionMax{index_str}", _defaultRenderProfile.ImageResolutionMax, render_profile.ImageResolutionMax);
		_config.SaveChangedSetting(section_name, $"ImageResolutionMin{index_str}", _defaultRenderProfile.ImageResolutionMin, render_profile.ImageResolutionMin);
		_config.SaveChangedSetting(section_name, $"ImportPdfColourConversion{index_str}", _defaultRenderProfile.ImportPdfColourConversion, render_profile.ImportPdfColourConversion);
		_config.SaveChangedSetting(section_name, $"IncludeAttachedDocuments{index_str}", _defaultRenderProfile.IncludeAttachedDocuments, render_profile.IncludeAttachedDocuments);
		_config.SaveChangedSetting(section_name, $"RemoveOfficeDocumentTrackingChanges{index_str}", _defaultRenderProfile.RemoveOfficeDocumentTrackingChanges, render_profile.RemoveOfficeDocumentTrackingChanges);
		_config.SaveChangedSetting(section_name, $"IncludeAttachedImages{index_str}", _defaultRenderProfile.IncludeAttachedImages, render_profile.IncludeAttachedImages);
		_config.SaveChangedSetting(section_name, $"IncludeEmailBody{index_str}", (int)_defaultRenderProfile.IncludeEmailBody, (int)render_profile.IncludeEmailBody);
		_config.SaveChangedSetting(section_name, $"IncludeEmailHeader{index_str}", _defaultRenderProfile.IncludeEmailHeader, render_profile.IncludeEmailHeader);
		_config.SaveChangedSetting(section_name, $"IncludeZipSummary{index_str}", _defaultRenderProfile.IncludeZipSummary, render_profile.IncludeZipSummary);
		_config.SaveChangedSetting(section_name, $"Landscape{index_str}", _defaultRenderProfile.Landscape, render_profile.Landscape);
		_config.SaveChangedSetting(section_name, $"OutputFilePath{index_str}", _defaultRenderProfile.OutputFilePath, render_profile.OutputFilePath);
		_config.SaveChangedSetting(section_name, $"PaperSize{index_str}", _defaultRenderProfile.PaperSize, render_profile.PaperSize);
		_config.SaveChangedSetting(section_name, $"PdfImportResolutionMax{index_str}", _defaultRenderProfile.PdfImportResolutionMax, render_profile.PdfImportResolutionMax);
		_config.SaveChangedSetting(section_name, $"PdfImportResolutionMin{index_str}", _defaultRenderProfile.PdfImportResolutionMin, render_profile.PdfImportResolutionMin);
		_config.SaveChangedSetting(section_name, $"RenderType{index_str}", (int)_defaultRenderProfile.RenderType, (int)render_profile.RenderType);
		_config.SaveChangedSetting(section_name, $"Resolution{index_str}", _defaultRenderProfile.Resolution, render_profile.Resolution);
		// RunCommand is stored under a key built from the RUN_COMMAND_CONNECTOR_ID constant
		// instead of a literal name, so changing that constant changes the key for every profile.
		_config.SaveChangedSetting(section_name, $"{RUN_COMMAND_CONNECTOR_ID}{index_str}", _defaultRenderProfile.RunCommand, render_profile.RunCommand);

		return result;
	}
}
