/*
 * Declares the contract for a document-repository connection and the session it runs under. Every
 * IXConnection method returns a bool, and any data comes back through out or ref parameters typed
 * with the classes of this namespace. The session carries the base service address, the
 * authentication type and ticket, a timeout and a logger. It also lets the ticket be set or the
 * session be invalidated.
 */
using System.Collections.Generic;

using PriraTor.PluginUtils.Common;
using DorsaRix.Interfaces.Classes;

namespace DorsaRix.Interfaces
{
    public interface ISession
    {
        PluginLogger Logger { get; }

        System.Uri BaseServiceUrl { get; }

        AuthenticationTypes AuthenticationType { get; }

        string AuthenticationTicket { get; }

        bool IsAuthenticated { get; }

        int Timeout { get; } 

        System.Net.NetworkCredential GetCredentials();

        void SetAuthTicket(string authentication_ticket); 

        void Invalidate();
    }

    public interface IXConnection
    {
        ISession Session { get; }
        
        bool Disconnect();

        string LastErrorMessage { get; }

        bool CreateFolder(string path);

        bool DeleteDocument(string document_path);

        bool DocumentExists(string document_path);

        bool FolderExists(string folder_path);
            
        bool DownloadDocument(string document_path, string save_path);
            
        bool GetDocument(int document_id, out DocumentInfo document_info);

        bool GetDocument(string document_path, out DocumentInfo document_info);

        bool GetDocumentTypes(out DocumentType_Class[] types);

        /// <summary>
        /// The ref array parameters here and in GetSubNodes, GetFolderFlows and GetLibraryNodes
        /// must be definitely assigned by the caller before the call, unlike the out parameters
        /// elsewhere.
        /// </summary>
        bool GetDomainFlows(string domain_name, ref FlowDefinition_Class[] flows);

        bool GetSubNodes(string path, ref Node_Class[] nodes);

        bool GetFolderFlows(string folder_path, ref FlowDefinition_Class[] flows, bool include_inherited_flows);

        bool GetLibraryNodes(ref Node_Class[] nodes);

        bool GetFavourites(out List<Node_Class> items);

        /// <summary>
        /// Search returns only a bool, so matching items are reached through this method and
        /// GetPreviousSearchPage. Both also report the page's item range and whether it is the
        /// first or last page.
        /// </summary>
        bool GetNextSearchPage(out List<SearchResult> values, out bool first_page, out bool last_page, out int from_item, out int to_item);

        bool GetPreviousSearchPage(out List<SearchResult> values, out bool first_page, out bool last_page, out int from_item, out int to_item);

        bool GetPropertySetDefinition(string property_set_name, out PropertySet_Class set);

        bool GetPropertySetDefinitions(string domain, out PropertySet_Class[] property_sets);

        bool GetPropertySetFieldOptions(string property_set_name, string propety_name, string option_filter, out FieldOptions field_options);

        bool GetCoWorkers(out CoWorker_Class[] coworkers);

        bool GetDomainGroups(string domain_name, out Group_Class[] groups);
            
        bool LockDocument(string document_path);

        bool Search(string search_path, string search_name, string search_number, string search_object_type, string sort_by, bool ascending_order);

        /// <summary>
        /// Besides success, reports the new document's id and file name through out parameters.
        /// </summary>
        bool UploadFile(string local_file_path, string remote_file_path, string version_comments, bool allow_version_control, out int new_document_id, out string new_filename);

        bool UploadDocument(string document_path, UploadDocumentProperties_Class properties);

        bool PublishDocument(string document_path, int version_number);

        bool UnPublishDocument(string document_path);

        bool GetPublishingRequirements(string domain_name, out List<PublishingRequirement> publishing_rules);

        bool AssociateDocuments(string source_path, Associations.AssociatedDocument[] associated_documents);
    }
}
