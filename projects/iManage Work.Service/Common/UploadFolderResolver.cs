/*
 * Resolves where an upload goes. A folder id is fetched directly; otherwise one workspace is
 * found. The tab and sub folder names are then walked one level at a time, matching children by
 * name and creating missing ones when allowed. It returns the final folder in DocumentParents, or
 * null and a message when no workspace or folder can be settled.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.Library.Models;
using PriraTor.Connectors.iManageWork.Library.QueryParams;

namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// Finds the folder an upload goes to: the folder given by id, or the workspace found by id, name, description or
/// custom properties (exactly one must match), then its tab and the sub folders below it, by name (made when
/// missing and Create Missing Folders is set). On failure no parents and the reason.
/// </summary>
public class UploadFolderResolver
{
    private readonly ILogger _logger;
    private readonly IRestClient _client;

    public UploadFolderResolver(ILogger logger, IRestClient client)
    {
        _logger = logger;
        _client = client;
    }

    public async Task<(DocumentParents document_parents, string error_message)> ResolveAsync(UploadFolderOptions options)
    {
        var parents = new DocumentParents();
        // A folder id wins, and the workspace fields are then not read.
        if (!string.IsNullOrEmpty(options.FolderId))
        {
            parents.Folder = (await _client.GetFolderAsync(options.FolderId).ConfigureAwait(false)).Data;
        }
        else
        {
            var (workspace, error) = await FindWorkspaceAsync(options).ConfigureAwait(false);
            if (workspace == null)
                return (null, error);
            parents.Folder = workspace;
        }

        // Tab "Documents" and SubFolder "Letters/Out\Drafts" give the path Documents, Letters,
        // Out, Drafts. A null tab and blank segments are dropped, so an empty path leaves the
        // starting folder as the result.
        var path = new[] { options.WorkspaceTab }.Concat((options.SubFolder ?? "").Split('/', '\\')).Where(x => !string.IsNullOrWhiteSpace(x));
        foreach (var name in path)
        {
            // A workspace's children come from its subfolders call, and a folder's from its
            // children call, asking for folders only.
            var children = parents.Folder is Workspace
                ? (await _client.GetWorkspaceSubfoldersAsync(parents.Folder.Id).ConfigureAwait(false)).Data
                : (await _client.GetFolderChildrenAsync(parents.Folder.Id, new FolderChildrenQueryParams { IncludeFolders = true, ExcludeDocs = true }).ConfigureAwait(false)).Data;
            // Takes the first folder whose name equals the trimmed segment, ignoring case under
            // the current culture.
            var folder = children.OfType<Folder>().FirstOrDefault(x => string.Equals(x.Name, name.Trim(), System.StringComparison.CurrentCultureIgnoreCase));
            if (folder == null)
            {
                if (!options.CreateMissingFolders)
                    return (null, $"Folder '{name.Trim()}' was not found in '{parents.Folder.Name}' and 'Create Missing Folders' is not checked");
                _logger.LogInformation($"Creating folder '{name.Trim()}' in '{parents.Folder.Name}'");
                var new_folder = new UploadFolder { Name = name.Trim() };
                // The create call is chosen by the parent's type, workspace or folder.
                folder = (parents.Folder is Workspace workspace
                    ? await _client.CreateFolderAsync(workspace, new_folder).ConfigureAwait(false)
                    : await _client.CreateFolderAsync((Folder)parents.Folder, new_folder).ConfigureAwait(false)).Data;
            }
            parents.Folder = folder;
        }
        return (parents, null);
    }

    private async Task<(Workspace workspace, string error_message)> FindWorkspaceAsync(UploadFolderOptions options)
    {
        if (!string.IsNullOrEmpty(options.WorkspaceId))
            return ((await _client.GetWorkspaceAsync(options.WorkspaceId).ConfigureAwait(false)).Data, null);

        var query = new WorkspacesQueryParams { Name = options.WorkspaceName, Description = options.WorkspaceDescription };
        // Only custom numbers 1 and 2 feed the search; values kept under other attribute numbers
        // are not part of the query.
        options.WorkspaceCustomProperties.TryGetValue(1, out var custom1);
        options.WorkspaceCustomProperties.TryGetValue(2, out var custom2);
        query.Custom1 = custom1;
        query.Custom2 = custom2;
        // With no criteria the search is not made and an error is returned.
        if (query.Name == null && query.Description == null && query.Custom1 == null && query.Custom2 == null)
            return (null, "No folder or workspace is given for the upload");

        var workspaces = (await _client.SearchWorkspacesAsync(query).ConfigureAwait(false)).Data;
        // Zero or several matches both fail, with a message giving the count and the criteria.
        if (workspaces.Count != 1)
            return (null, $"{workspaces.Count} workspaces match Name='{query.Name}', Description='{query.Description}', Custom1='{query.Custom1}', Custom2='{query.Custom2}'; one is needed");
        return (workspaces[0], null);
    }
}
