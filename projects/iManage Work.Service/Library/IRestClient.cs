using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.iManageWork.Library;

/// <summary>
/// The iManage Work REST API of one library, as the connector's actions, windows and upload helpers call it.
/// Refusals throw ApiException.
/// </summary>
public interface IRestClient
{
    Task<ApiResponse<Document>> GetDocumentAsync(string document_id);

    Task<ApiResponse<IList<Document>>> SearchDocumentsAsync(DocumentsQueryParams query_params);

    Task<ApiResponse<IList<Folder>>> GetDocumentFoldersAsync(string document_id);

    Task<ApiResponse<DocumentSecurityTrustees>> GetDocumentSecurityAsync(string document_id);

    Task<Stream> DownloadDocumentAsync(string document_id);

    Task<ApiResponse<Document>> CreateDocumentAsync(string folder_id, UploadDocument upload_document, RestFile file, CancellationToken cancellation_token = default);

    /// <summary>A new version of the document.</summary>
    Task<ApiResponse<Document>> ReviseDocumentAsync(string document_id, UploadDocument upload_document, RestFile file, CancellationToken cancellation_token = default);

    /// <summary>The document's current version gets the file's content.</summary>
    Task<ApiResponse<Document>> ReplaceDocumentAsync(string document_id, UploadDocument upload_document, RestFile file, CancellationToken cancellation_token = default);

    Task<ApiResponse<Document>> SupervisedImportAsync(string folder_id, SupervisedImport supervised_import, RestFile file, CancellationToken cancellation_token = default);

    Task RenameDocumentAsync(string document_id, string name);

    Task DeleteDocumentAsync(string document_id);

    Task<ApiResponse<Folder>> GetFolderAsync(string folder_id);

    /// <summary>Folders matching the query, within the container (a workspace or folder) when one is given.</summary>
    Task<ApiResponse<IList<Folder>>> SearchFoldersAsync(FoldersQueryParams query_params, string container_id);

    Task<ApiResponse<IList<IShortcut>>> GetFolderChildrenAsync(string folder_id, FolderChildrenQueryParams query_params);

    /// <summary>The workspace and folders above the folder, the top first.</summary>
    Task<ApiResponse<IList<IShortcut>>> GetFolderPathAsync(string folder_id);

    /// <summary>The security of a workspace or folder.</summary>
    Task<ApiResponse<DocumentSecurityTrustees>> GetSecurityAsync(IShortcut container);

    Task<ApiResponse<Folder>> CreateFolderAsync(Workspace workspace, UploadFolder folder);

    Task<ApiResponse<Folder>> CreateFolderAsync(Folder parent_folder, UploadFolder folder);

    Task RenameFolderAsync(string folder_id, string name);

    Task DeleteFolderAsync(string folder_id);

    Task<bool> IsWorkspaceAsync(string id);

    Task<ApiResponse<Workspace>> GetWorkspaceAsync(string workspace_id);

    Task<ApiResponse<IList<Workspace>>> SearchWorkspacesAsync(WorkspacesQueryParams query_params);

    /// <summary>The workspace's top folders (its tabs).</summary>
    Task<ApiResponse<IList<IShortcut>>> GetWorkspaceSubfoldersAsync(string workspace_id);

    Task<ApiResponse<IList<Workspace>>> GetRecentMattersAsync();

    Task<ApiResponse<IList<Custom>>> GetRecentClientsAsync();

    Task<ApiResponse<IList<IShortcut>>> GetFavouritesAsync();

    Task<ApiResponse<PriraTor.iManageWork.RestApi.Models.Class>> GetClassAsync(string class_id);

    /// <summary>Classes, or the sub classes of parent_class when it is given.</summary>
    Task<ApiResponse<IList<Class>>> SearchClassesAsync(ClassesQueryParams query_params, string parent_class);

    Task<ApiResponse<IList<DocumentType>>> SearchDocumentTypesAsync(DocumentTypesQueryParams query_params);

    Task<ApiResponse<User>> GetUserByIdAsync(string user_id);

    Task<ApiResponse<IList<User>>> SearchUsersAsync(UsersQueryParams query_params);

    Task<ApiResponse<Custom>> GetCustomAttributeAsync(int custom_number, string id);

    /// <summary>Values of custom attribute list custom_number, those under the parent value when one is given.</summary>
    Task<ApiResponse<IList<Custom>>> SearchCustomAttributesAsync(int custom_number, CustomsQueryParams query_params, string parent_alias);

    void LogException(Sdk.Core.LogLevel log_level, Exception ex, bool verbose);
}
