/*
 * Declares the repository operations the plugin uses: Connect takes a service base URL and
 * credentials, GetRepositoryIds lists repositories, and every other call except Disconnect names
 * its repository by one of those ids.
 */
namespace AlfrescoPlugin.Alfresco
{
    /// <summary>
    /// The repository calls the plugin and its forms make; CmisConnector is the one implementation.
    /// </summary>
    interface IConnector
    {
        void Connect(string service_base_url, string username, string password);
        void Disconnect();
        string[] GetRepositoryIds();
        string GetRepositoryRootFolder(string repository_id);
        void CreateDocument(string repository_id, string file_path, string folder_id, string name, string title, string description, string[] aspect_ids, PropertyValue[] properties, out string document_id);
        AspectInfo[] GetAspects(string repository_id);
        NodeInfo GetObjectById(string repository_id, string object_id);
        NodeInfo[] GetChildren(string repository_id, string folder_id);
        /// <summary>
        /// On both check calls object_id is passed by reference, so the caller's variable may come
        /// back holding a different id.
        /// </summary>
        void CheckinDocument(string repository_id, ref string object_id, string file_path, string comment, bool is_major);
        void CheckoutDocument(string repository_id, ref string object_id, string file_path = "");
    }
}
