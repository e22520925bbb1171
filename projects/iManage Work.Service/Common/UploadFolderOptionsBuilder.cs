/*
 * Turns an upload's fields and settings into UploadFolderOptions. It copies the folder and
 * workspace fields across and splits the custom-property text into client and matter values keyed
 * by the settings' attribute numbers.
 */
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// Reads the upload's folder options from its fields. "Workspace By Custom Property" holds "client/matter" (or the
/// matter alone), the custom numbers being the Client and Matter Attribute settings.
/// </summary>
public class UploadFolderOptionsBuilder
{
    private readonly ILogger _logger;

    public UploadFolderOptionsBuilder(ILogger logger)
    {
        _logger = logger;
    }

    public UploadFolderOptions BuildFromFields(DocumentUploadSettings settings, DocumentUploadFields fields)
    {
        var options = new UploadFolderOptions
        {
            FolderId = fields.Folder,
            WorkspaceId = fields.WorkspaceById,
            WorkspaceName = fields.WorkspaceByName,
            WorkspaceDescription = fields.WorkspaceByDescription,
            WorkspaceTab = fields.WorkspaceTab,
            SubFolder = fields.SubFolder,
            CreateMissingFolders = settings.CreateMissingFolders
        };
        if (!string.IsNullOrEmpty(fields.WorkspaceByCustomProperty))
        {
            // With ClientAttribute 1 and MatterAttribute 2, "Acme/M-12" gives {1: Acme, 2: M-12}
            // and "M-12" gives {2: M-12}. With more parts only the first and last are used, and
            // equal attribute numbers leave the matter value.
            var values = fields.WorkspaceByCustomProperty.Split('/');
            if (values.Length > 1)
                options.WorkspaceCustomProperties[settings.ClientAttribute] = values[0];
            options.WorkspaceCustomProperties[settings.MatterAttribute] = values[values.Length - 1];
        }
        // Logs the first workspace key given.
        _logger.LogDebug($"Upload folder: Folder='{options.FolderId}', Workspace='{options.WorkspaceId ?? options.WorkspaceName ?? options.WorkspaceDescription ?? fields.WorkspaceByCustomProperty}', Tab='{options.WorkspaceTab}', Sub Folder='{options.SubFolder}'");
        return options;
    }
}
