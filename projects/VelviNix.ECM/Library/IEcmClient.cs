/*
 * Declares what every signed-in VelviNix ECM client offers: views and index search, document
 * upload, revision and download, members, classes, tasks and quick-add profiles. Most calls return
 * an EcmClientResult, so a failure reaches the caller as Success false with an ErrorMessage and a
 * default Value rather than as a thrown exception. Logout and ShowIndexInWebBrowser return
 * nothing, and the four properties read the client's state.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Settings;

namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// A signed-in VelviNix ECM client: the DAS (COM) and CMIS clients both serve the connectors' actions and forms
    /// through it. Index and search strings are DAS URLs ("view/id/id", "view/field/eq/value/and/...").
    /// </summary>
    public interface IEcmClient : IDisposable
    {
        MemberInfo CurrentUser { get; }

        /// <summary>The view that searches documents rather than indexes.</summary>
        string DocumentViewName { get; }

        bool IsConnected { get; }

        string ServerURL { get; }

        /// <summary>
        /// Takes the server, repository, sign-in options and settings path from connection_params.
        /// The OAuth handler supplies a token and the dialog service asks for credentials, as their
        /// own interfaces describe.
        /// </summary>
        EcmClientResult Login(ConnectionParams connection_params, IOAuthAuthenticationHandler oauth_authentication_handler, ILoginDialogService login_dialog_service);

        void Logout();

        EcmClientResult<IList<ViewLevelInfo>> GetViews(bool all_views);

        EcmClientResult<IList<ViewFieldInfo>> GetViewFields(string view_name);

        EcmClientResult<int> GetViewMaxLevels(string view_name);

        EcmClientResult<IList<IndexInfo>> SearchView(SearchQuery search_query);

        /// <summary>
        /// Takes the raw DAS search string form described above, where the other overload takes a
        /// SearchQuery.
        /// </summary>
        EcmClientResult<IList<IndexInfo>> SearchView(string search_criteria);

        EcmClientResult<DocumentLink> CreateDocument(string document_path, bool attach_file, int upload_chunk_size, CreateDocInfo create_info);

        EcmClientResult<IList<ClassificationInfo>> GetClasses();

        EcmClientResult<IList<MemberInfo>> FindMembersByName(string search_name, bool active_members_only);

        EcmClientResult<MemberInfo> GetMemberById(int member_id);

        EcmClientResult<IList<MemberInfo>> GetMembers(bool active_members_only);

        /// <summary>The path of the downloaded file in output_folder.</summary>
        EcmClientResult<string> DownloadDocument(int document_id, string output_folder);

        EcmClientResult<int> GetDocumentSetID(int document_id);

        /// <summary>
        /// Both the document id and its document set id are passed in, and the returned
        /// DocumentLink carries the ids of the revised document.
        /// </summary>
        EcmClientResult<DocumentLink> UploadRevision(int document_id, int upload_chunk_size, CreateDocInfo create_info, int document_set_id, string document_path);

        EcmClientResult<TaskInfo> GetTaskByName(string task_name);

        EcmClientResult<IList<TaskInfo>> GetTasks();

        EcmClientResult CreateTask(int document_id, CreateTaskOptions create_task_options);

        /// <summary>
        /// Opens a view name or DAS index string in one of the IndexBrowseModes forms;
        /// child_index_level is 1 when not given.
        /// </summary>
        void ShowIndexInWebBrowser(string view_name_or_index_url, IndexBrowseModes web_form_type, int child_index_level = 1);

        EcmClientResult<IList<CallSiteInfo>> GetCallSites();

        EcmClientResult<IList<CallTypeInfo>> GetCallTypes();

        EcmClientResult<TaskDefaults> GetTaskDefaults(int task_id);

        EcmClientResult<IList<DocumentFieldDefinition>> GetDocumentFieldDefinitions(EcmSettings settings_file);

        EcmClientResult<int> DocumentIdFromIndexString(string document_index);

        EcmClientResult<IList<QuickAddProfile>> GetQuickAddProfiles();

        EcmClientResult<IDictionary<string, object>> GetQuickAddProfileDefaults(string profile_id);

        EcmClientResult<IList<NoteTemplate>> GetNoteTemplates(EcmSettings settings_file);

        EcmClientResult<IEnumerable<ViewFieldInfo>> GetDefaultDocumentSearchFields();
    }
}
