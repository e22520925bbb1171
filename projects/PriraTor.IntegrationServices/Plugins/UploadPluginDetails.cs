/*
 * Reads everything about an upload plugin in the constructor and keeps it in get-only properties.
 * Manifest values come first. Then, after the plugin is loaded, come its connection and upload
 * parameters, built-in fields and field types, converted to API settings and fields.
 */
using PriraTor.Integrations.Plugins;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Converters;
using PriraTor.Interfaces;

namespace PriraTor.IntegrationServices.Plugins;

/// <summary>
/// An upload plugin's details: what the catalogue's manifest records of it, and what its connection and upload
/// interfaces give, read once through the runtime's plugin (loaded in its PluginHost).
/// </summary>
internal sealed class UploadPluginDetails : IUploadPluginDetails
{
    public UploadPluginDetails(Plugin plugin)
    {
        Id = plugin.Id;
        DisplayName = plugin.DisplayName;
        // The version text is parsed by the Version constructor, which throws on text that is not
        // a version such as 1.2.3.
        Version = new Version(plugin.Version);
        AssemblyPath = plugin.AssemblyPath;
        // True for plugins whose CreatedByOI is false.
        IsExternal = !plugin.CreatedByOI;
        IsLicensed = plugin.LicensedForUpload;

        // The plugin's interfaces are read only after this call.
        plugin.EnsureLoaded();
        var upload = plugin.UploadInterface;
        var upload_parameters = upload.UploadParameters;
        UploadTargetField[] builtin_fields = null;
        string[] field_types = null;
        // Both arrays start as null and are filled by the plugin through ref.
        upload.GetBuiltinUploadFields(ref builtin_fields);
        upload.GetUploadFieldTypes(ref field_types);

        ConnectionSettings = plugin.ConnectionInterface.ConnectionParameters.Select(UserConfigurableParameterConverter.ToApiModel).ToList();
        UploadSettings = upload_parameters.Select(UserConfigurableParameterConverter.ToApiModel).ToList();
        // Each built-in field is mapped with UploadTargetFieldConverter, which also derives
        // Mandatory and MaxLength.
        BuiltinFields = builtin_fields.Select(UploadTargetFieldConverter.ToApiModel).ToList();
        FieldTypes = field_types;
        // Asked last, with the parameters passed by ref, so UploadSettings above holds the
        // parameters as they were before this call.
        AllowArbitraryFieldNameEntry = upload.AllowArbitraryFieldNameEntry(ref upload_parameters);
    }

    public string Id { get; }

    public string DisplayName { get; }

    public Version Version { get; }

    public string AssemblyPath { get; }

    public bool IsExternal { get; }

    public bool IsLicensed { get; }

    public IEnumerable<Setting> ConnectionSettings { get; }

    public IEnumerable<Setting> UploadSettings { get; }

    public IEnumerable<UploadField> BuiltinFields { get; }

    public IEnumerable<string> FieldTypes { get; }

    public bool AllowArbitraryFieldNameEntry { get; }
}
