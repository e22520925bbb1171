/*
 * Defines the contract for a client of a document server. It covers connecting and disconnecting,
 * browsing folders and classes, searching, downloading, the upload variants, deleting and
 * renaming. Every async operation returns a FlexClientResult, in its plain or typed form, so
 * callers get outcomes as values. Diagnostics go out through two host-assigned delegate callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.DocuShare.Flex.Library
{
    /// <summary>
    /// The signature takes a level, a message and optional arguments, and a method assigned to
    /// LoggerCallback must match it.
    /// </summary>
    public delegate void FlexClientLogger(LogLevel log_level, string message, params object[] args);

    /// <summary>
    /// Optionally logs inner exceptions as well; the flag defaults to false.
    /// </summary>
    public delegate void FlexClientExceptionLogger(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);

    public interface IFlexClient
    {
        /// <summary>
        /// The host sets these so that client messages and exceptions reach its own logging.
        /// </summary>
        FlexClientLogger LoggerCallback { get; set; }
        FlexClientExceptionLogger ExceptionLoggerCallback { get; set; }

        bool IsConnected { get; }

        void LogMessage(LogLevel log_level, string message);

        void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);

        Task<FlexClientResult> ConnectAsync();

        Task<FlexClientResult<string>> CreateFolderAsync(string parent_handle, string title);

        void Disconnect();

        Task<FlexClientResult<string>> DownloadFileAsync(string file_id, string output_directory, bool delete_server_file = false);

        /// <summary>
        /// Downloading and deleting take separate wildcard patterns, and file_count_limit caps how
        /// many files are handled.
        /// </summary>
        Task<FlexClientResult<IList<string>>> DownloadFilesAsync(string folder_id, string download_matching_wildcards,
            string delete_matching_wildcards, string output_directory, bool delete_server_file, int file_count_limit);

        string[] FormatPropertyItems(List<TypeMenuItemsItem> prop_items);

        Task<FlexClientResult<Classes>> GetClasses(string class_id = null);

        /// <summary>
        /// The global:: qualifier makes Mixin resolve to the Models type, whatever other Mixin the
        /// using directives bring into scope.
        /// </summary>
        Task<FlexClientResult<List<global::PriraTor.Connectors.DocuShare.Flex.Library.Models.Mixin>>> GetClassPropertiesAsync(string class_name);

        Task<FlexClientResult<List<FoundObject>>> GetFolderChildrenAsync(string folder_handle, bool browsing_files = true);

        Task<FlexClientResult<List<string>>> GetDocumentClassesAsync();

        Task<FlexClientResult<List<string>>> GetMenuPropertiesFromSchemaAsync();

        Task<FlexClientResult<RootFolder>> GetRootInfoAsync();

        /// <summary>
        /// T must derive from FoundObject, and the caller chooses which concrete type the handle is
        /// read as.
        /// </summary>
        Task<FlexClientResult<T>> GetObjectInfoAsync<T>(string handle) where T : FoundObject;

        Task<FlexClientResult<List<TypeMenuItemsItem>>> GetPropertyMenuItemsAsync(string class_name, string property_name);

        Task<FlexClientResult<List<Models.Version>>> GetVersionsAsync(string file_id);
        
        /// <summary>
        /// The search methods default to an empty root string and at most 200 items.
        /// </summary>
        Task<FlexClientResult<List<Folder>>> SearchFoldersAsync(List<SearchParameter> search_params, string root = "", int max_items = 200);
        
        Task<FlexClientResult<List<Document>>> SearchDocumentsAsync(List<SearchParameter> search_params, string root = "", int max_items = 200);

        Task<FlexClientResult<List<FoundObject>>> SearchForFoldersOrDocumentsAsync(List<SearchParameter> search_params, string root = "", int max_items = 200);

        Task<FlexClientResult<List<User>>> SearchUsersAsync(List<SearchParameter> search_params, int max_items = 200);

        /// <summary>
        /// The metadata argument is optional and defaults to null.
        /// </summary>
        Task<FlexClientResult<string>> UploadFileAsync(string file_path, string upload_folder_id, Document file = null);

        /// <summary>
        /// The New variants take a target folder and metadata for the resulting document, while the
        /// Replace variants take only an optional comment.
        /// </summary>
        Task<FlexClientResult<string>> AppendNewFileAsync(IDocumentToolsBase tools, string file_handle, string file_path,
            string folder_handle, Document new_metadata);

        Task<FlexClientResult<string>> AppendReplaceFileAsync(IDocumentToolsBase tools, string file_handle, string file_path, string comment = null);

        Task<FlexClientResult<string>> PrependNewFileAsync(IDocumentToolsBase tools, string file_handle,
            string file_path, string folder_handle, Document new_metadata);

        Task<FlexClientResult<string>> PrependReplaceFileAsync(IDocumentToolsBase tools, string file_handle, string file_path, string comment = null);

        Task<FlexClientResult<string>> ReplaceFileAsync(IDocumentToolsBase tools, string file_handle, string file_path, string comment = null);

        Task<FlexClientResult> DeleteObjectAsync(string object_id);

        Task<FlexClientResult> RenameObjectAsync(string new_name, string object_id);
    }

    /// <summary>
    /// These delegates wrap parameterless async operations so that they can be passed around and
    /// invoked later.
    /// </summary>
    public delegate Task<FlexClientResult> ParamsAction();

    /// <summary>
    /// Takes a file path and a download path.
    /// </summary>
    public delegate Task<FlexClientResult> ParamsActionAmend<T>(string file_path, string download_path);
    public delegate Task<FlexClientResult<T>> ParamsAction<T>();

    public enum SearchTypes
    {
        Title,
        FileName,
        FileType,
        Content,
        Keywords,
        Owner,
        CreatedTime,
        ModifiedTime,
        Custom,
        Handle,
        Summary
    }

    /// <summary>
    /// Members are powers of two, so Collection | Document gives 3 and selects both.
    /// </summary>
    [Flags]
    public enum SearchTarget
    {
        None = 0,
        Collection = 1,
        Document = 2
    }

    /// <summary>
    /// These are the value kinds a property can have.
    /// </summary>
    public enum PropertyTypes
    {
        Boolean,
        Currency,
        Date,
        Email,
        Float,
        Integer,
        Menu,
        String,
        Text,
        Url,
    }
}
