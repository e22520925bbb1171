/*
 * The contract each Content Server connector implements for the plugin: Initialise hands over the
 * logger, one of the Connect calls opens the session, and the remaining calls act on that session.
 * Nodes read back as NodeInfo are passed into later lookups and writes, and GetSessionInfo gives
 * the token and host that IRecordsManagement and ISecurityClearance take in their own Initialise.
 */
using LivelinkECM.Interfaces.Classes;

namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// A connection to Content Server, as a connector DLL (one per server version) offers it to the plugin.
    /// </summary>
    public interface ILapiConnection
    {
        void Initialise(IConnectorLogger logger);
        bool Connect(string server, string username, string password);
        bool ConnectSso(string server);
        bool ConnectOtds(string server, string username, string password, string otds_service_url);
        bool ImpersonateUser(string username);
        bool IsConnected();
        void Disconnect();
        SessionInfo GetSessionInfo();
        string GetErrorMessage();

        /// <summary>
        /// The create calls answer success as a bool and write the new node's ID to the ref
        /// parameter.
        /// </summary>
        bool CreateDocument(int parent_volume_id, int parent_id, string name, string file_path, CategoryValue[] category_values, string description, bool uses_advanced_versioning, bool inherit_categories, ref int new_document_id);
        bool AddVersion(NodeInfo document, string file_path, CategoryValue[] category_values, string description, bool is_major_version);
        bool CreateFolder(NodeInfo parent_node, string folder_name, CategoryValue[] category_values, ref int out_folder_id);
        bool CreateCompoundDocument(int volume_id, int parent_id, string document_name, CategoryValue[] category_values, ref int out_document_id);
        /// <summary>
        /// Nodes here are named by volume and ID together, as NodeProperties_Struct pairs them.
        /// </summary>
        bool StartWorkflow(int volume_id, int workflow_map_id, int document_id, ref int new_workflow_id);
        bool FetchVersion(int document_volume_id, int document_id, int version_id, string file_path);
        bool DeleteNode(int object_volume_id, int object_id);
        bool UpdateNickname(int volume_id, int node_id, string nickname);

        NodeInfo GetNode(int node_volume_id, int node_id);
        NodeInfo GetNodeByName(NodeInfo parent_node, string node_name);
        NodeInfo[] GetSubNodes(NodeInfo parent_node);
        NodeInfo GetWorkspacesInfo(WorkspaceTypes workspace_type);
        /// <summary>
        /// These read category definitions; the create and version calls instead take CategoryValue
        /// arrays of filled-in values.
        /// </summary>
        CategoryInfo[] GetNodeCategories(int node_volume_id, int node_id);
        CategoryInfo GetCategory(int category_volume_id, int category_id, int category_version);

        MemberInfo GetCurrentUser();
        MemberInfo GetMemberByID(int user_id);
        MemberInfo[] SearchMembers(int group_id, SearchColumns search_column, string starts_with, bool search_groups);
        MemberInfo[] GetUsers(string domain);
    }
}
