using System.Runtime.InteropServices;
using System.Text;

namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// The entry points of the Objective VB API (objpb.dll) the plugin calls. They return 0 on success unless
    /// noted; on failure ObjPBGetErrorMsg gives the reason. Handles are ints, 0 meaning none.
    /// </summary>
    internal static class ObjectiveAPI
    {
        private const string DLL = "objpb.dll";

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBConnectObjective(string user_name, string password, string server, int port, string custom1, string custom2, string custom3, StringBuilder user_id, StringBuilder home_folder_id);

        [DllImport(DLL)]
        internal static extern int ObjPBDisconnectObjective();

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetErrorMsg(StringBuilder message, int size);

        /// <summary>Returns a handle on the object, or 0 when there is none.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetObjectHdl(string object_id);

        [DllImport(DLL)]
        internal static extern int ObjPBFreeObjectHdl(int object_handle);

        /// <summary>Returns the length the value needs when it does not fit in size.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetObjectAttr(int object_handle, string attribute_name, StringBuilder value, int size);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBSetObjectComment(int object_handle, string comment);

        [DllImport(DLL)]
        internal static extern int ObjPBChangeCorporateValue(int object_handle, [MarshalAs(UnmanagedType.Bool)] bool corporate_value);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetFieldIdByName(string field_name, StringBuilder field_id, int size);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetObjTypeIdByName(string type_name, StringBuilder type_id, int size);

        /// <summary>Comma-separated names of the object types whose supertype is supertype_id.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetObjectSubtypes(string supertype_id, string options, StringBuilder type_names, int size, ref int length);

        /// <summary>Comma-separated ids of the object's children, count up to max_children.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetObjectChildren(string parent_id, int max_children, StringBuilder child_ids, int size, ref int count);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetUserObjectPrivs(string user_id, string object_id, StringBuilder permission_set);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetCatDefinition(string catalogue_id, StringBuilder field_ids, int size, ref int length);

        /// <summary>Returns a handle on the object's values of the catalogue, or 0 when there is none.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetCatHandle(string object_id, string catalogue_id);

        [DllImport(DLL)]
        internal static extern int ObjPBFreeCatHandle(int catalogue_handle);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetCatData(int catalogue_handle, StringBuilder field_ids, int field_ids_size, StringBuilder values, int values_size, ref int length);

        /// <summary>Returns 1 when the value does not fit in size.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetCatFieldValue(int catalogue_handle, string field_name, StringBuilder value, int size);

        /// <summary>A multi-value field's values, comma-separated; returns 1 when they do not fit in size.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetCatFieldValueMV(int catalogue_handle, string field_name, StringBuilder values, int size);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBSetCatFieldValue(int catalogue_handle, string field_name, string value);

        /// <summary>values: comma-separated, a comma in a value escaped as "\,".</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBSetCatFieldMultiValue(int catalogue_handle, string field_name, string values);

        [DllImport(DLL)]
        internal static extern int ObjPBCommitCatalogueData(int catalogue_handle);

        /// <summary>Searches objects of the type named; the results are read one by one with ObjPBGetSearchResult.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBSearchObject2(string type_name, string query, int max_results, ref int search_handle, ref int count);

        /// <summary>Gives a handle on result number (from 1) of a search.</summary>
        [DllImport(DLL)]
        internal static extern int ObjPBGetSearchResult(int search_handle, int number, ref int object_handle);

        [DllImport(DLL)]
        internal static extern int ObjPBFreeSearchResults(int search_handle);

        /// <summary>Searches objects of the type named, returning their ids comma-separated.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBSearchObject(string type_name, string query, int max_results, StringBuilder object_ids, int size, ref int count);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBAddFolder(string name, string parent_id, string custom_items, string type_id, int classification_id, string file_series_id, StringBuilder folder_id);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBAddFolderOld(string name, string parent_id, string custom_items, string type_id, int classification_id, StringBuilder folder_id);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBAddPhysicalFile2(string name, string parent_id, string home_location_id, string file_number, string type_id, string disposal_schedule_id,
            string parent_version_code, int max_versions, string primary_keyword_id, string storage_mode, string lead_document_id, string name_related_object,
            string id_related_object, string notes, string custom_items, string page_name, string physical_type, string file_series_id, string processed_date,
            string lead_location_id, string information_policy_id, string copy_keywords_from_parent, StringBuilder file_id);

        /// <summary>state: "P" or "D"; corporate_value: "Y" or "N".</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBAddDocument2(string file_path, string parent_id, string name, string type_id, string comment, string owner_id, string state,
            string corporate_value, string custom_items, int classification_id, StringBuilder document_id);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBAddElectronicObject(string name, string parent_id, string comment, string type_id, int classification_id, StringBuilder object_id);

        /// <summary>Adds a version; a blank name keeps the document's name.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBUpdateDocument(string document_id, string name, string file_path, string change_reason, string note, string state);

        /// <summary>The id of version version_no of the document, of its current version when blank.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetVersionID(string document_id, string version_no, StringBuilder version_id, int size);

        /// <summary>Replaces the file of a version.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBUploadDocument(string document_id, string version_id, string file_path);

        /// <summary>Copies a version's file into target_directory as file_name with the file's extension.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetDocumentFile(string document_id, string version_number, string target_directory, string file_name, StringBuilder file_path, out int file_length);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBDeleteObject(string object_id);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBAddAlias(string object_id, string parent_id, string name, string custom1, string custom2, int classification_id, StringBuilder alias_id);

        /// <summary>Links the source to each of the comma-separated targets.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBLinkObjects(string source_id, int source_version_number, string target_ids, string link_type_id);

        /// <summary>Comma-separated ids of the workflows that start on objects of the type.</summary>
        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBGetAutostartWorkflowsForObjectType(string type_id, StringBuilder workflow_ids, int size);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBRunWorkflow(string workflow_id, string title, string owner_id, string comment, string due_date, string object_id,
            string custom1, string custom2, string custom3, string custom4, int priority, StringBuilder slip_id);

        [DllImport(DLL, CharSet = CharSet.Ansi)]
        internal static extern int ObjPBLogAuditTrailEvent(int event_code, string object_id, string comment, string other_object_id_1, string other_object_id_2, string file_id);
    }
}
