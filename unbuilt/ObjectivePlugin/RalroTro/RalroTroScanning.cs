using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ObjectivePlugin.Plugin;
using ObjectivePlugin.Objective;
using PriraTor.PluginUtils.Common;
using System.Xml.Linq;

namespace ObjectivePlugin.RalroTro
{
    /// <summary>
    /// Works out where scanned documents go. It caches the document types, workgroups and scanner
    /// batch ids for each batch, both in memory and in per-batch files under CommonApplicationData.
    /// The id and name arrays of each pair are always kept at matching positions.
    /// </summary>
    class RalroTroScanning
    {
        /// <summary>
        /// Holds the inputs and result of the last file search. GetFileIdByFieldValue can then
        /// return the same id without searching again.
        /// </summary>
        internal struct SearchDetails // Structure for RALROTRO class
        {
            internal string FileCatalogueId;
            internal string SearchField;
            internal string QueryOperator;
            internal string FieldValue;
            internal string ReturnId;
        }



        private PluginConnection _connection;
        private string[] _ralrotroDocumentTypeIds;
        private string[] _ralrotroDocumentTypeNames;
        private string _lastDocumentTypeBatchName;
        private string[] _ralrotroWorkgroupIds;
        private string[] _ralrotroWorkgroupNames;
        private string _lastWorkgroupBatchName;
        private string[] _scannerBatchIds;
        private string[] _scannerBatchNames;
        private const string AGENCY_TYPE_NAME = "Agency";
        private const string DOCUMENT_TYPE_TYPE_NAME = "Document Type";
        private const string SCANNER_BATCH_TYPE_NAME = "Scanner Batch";
        private const string WORKGROUP_TYPE_NAME = "Workgroup";
        private const string DOCUMENT_TYPE_CATALOGUE_NAME = "Document Type Type Catalogue";
        private const string SCANNER_BATCH_CATALOGUE_NAME = "Scanner Batch Type Catalogue";
        private const string WORKGROUP_CATALOGUE_NAME = "Workgroup Type Catalogue";
        private const string IS_DISABLED_FIELD_NAME = "Is Disabled";
        private const string MANAGED_BY_FIELD_NAME = "Managed By";
        private const string DOCUMENT_TYPES_FIELD_NAME = "Document Types";
        private const string ADDITIONAL_DOC_TYPES_FIELD_NAME = "Additional Document Types";
        private const string DEFAULT_FILE_TYPE_FIELD_NAME = "Default File Type";
        private const string DEFAULT_FILE_SUBFOLDER_FIELD_NAME = "Default File Sub-Folder";
        private const string NAMING_FORMAT_FIELD_NAME = "Naming Format";
        private const string WORK_TO_BE_ALLOCATED_FIELD_NAME = "Work to be Allocated";
        private const string TOP_LEVEL_FOLDER_ID = "fA00";
        private const int NAME_BUFFER_10000 = 10000;
        private const int NAME_BUFFER_1000 = 1000;
        private const int FIELD_BUFFER_2000 = 2000;
        private const int FIELD_BUFFER_255 = 255;
        private const int ID_BUFFER_7 = 7;
        private const int ERROR_BUFFER_255 = 255;
        private const int LIST_BUFFER_25000 = 25000;

        internal string[] DocumentTypeIds
        {
            get { return _ralrotroDocumentTypeIds; }
            set { _ralrotroDocumentTypeIds = value; }
        }
        internal string[] DocumentTypeNames
        {
            get { return _ralrotroDocumentTypeNames; }
            set { _ralrotroDocumentTypeNames = value; }
        }
        internal string LastDocumentTypeBatchName
        {
            get { return _lastDocumentTypeBatchName; }
            set { _lastDocumentTypeBatchName = value; }
        }
        internal string[] WorkgroupTypeIds
        {
            get { return _ralrotroWorkgroupIds; }
            set { _ralrotroWorkgroupIds = value; }
        }
        internal string[] WorkgroupTypeNames
        {
            get { return _ralrotroWorkgroupNames; }
            set { _ralrotroWorkgroupNames = value; }
        }
        internal string LastWorkgroupBatchName
        {
            get { return _lastWorkgroupBatchName; }
            set { _lastWorkgroupBatchName = value; }
        }
        internal string[] ScannerBatchIds
        {
            get { return _scannerBatchIds; }
            set { _scannerBatchIds = value; }
        }
        internal string[] ScannerBatchNames
        {
            get { return _scannerBatchNames; }
            set { _scannerBatchNames = value; }
        }

        internal RalroTroScanning()
        {
        }

        /// <summary>
        /// Every array starts empty and every batch name starts as "". The first lookup for any
        /// batch therefore loads it.
        /// </summary>
        internal RalroTroScanning(PluginConnection plugin_connection)
        {
            this._connection = plugin_connection;
            this._ralrotroDocumentTypeIds = new string[0];
            this._ralrotroDocumentTypeNames = new string[0];
            _lastDocumentTypeBatchName = "";
            _ralrotroWorkgroupIds = new string[0];
            _ralrotroWorkgroupNames = new string[0];
            _lastWorkgroupBatchName = "";
            this._scannerBatchIds = new string[0];
            this._scannerBatchNames = new string[0];
        }

        /// <summary>
        /// This function is used to get all RALROTRO Document Types for the current batch and load them
        /// into memory so that they can be accessed in later processes.
        /// </summary>
        /// <param name="batch_name">The batch name</param>
        /// <param name="refresh_cache">True to refresh cache, false to load latest</param>
        /// <returns>True if successful, false otherwise</returns>
        internal bool GetCachedDocumentTypes(string batch_name, bool refresh_cache)
        {
            try
            {
                bool result = true;
                // Each batch has its own cache file, named after the batch. A batch name with
                // characters not allowed in file names makes Path.Combine or the file calls throw,
                // and the method returns false.
                string cache_path = Path.Combine(GetCacheDirectory(), string.Format("PriraTor_QUANODEX_Cache_DT_{0}.TMP", batch_name));
                // Determine whether cache needs to be refreshed
                refresh_cache = refresh_cache || !File.Exists(cache_path);
                if (!refresh_cache)
                {
                    _connection.Logger.LogInfoNormal("Using RALROTRO Cache");
                    result = LoadCacheFile(ref _ralrotroDocumentTypeIds, ref _ralrotroDocumentTypeNames, cache_path);
                    if (result)
                    {
                        _lastDocumentTypeBatchName = batch_name;
                        // An empty cache is treated as stale. The types are fetched live and, if
                        // found, written back.
                        if (_ralrotroDocumentTypeIds.Length == 0)
                        {
                            result = GetDocTypeNames(batch_name);
                            _connection.Logger.LogWarnNormal("ELRILIO Cache file is empty");
                            if (result)
                            {
                                SaveCacheFile(ref _ralrotroDocumentTypeIds, ref _ralrotroDocumentTypeNames, cache_path);
                            }
                        }
                    }
                }
                else
                {
                    _connection.Logger.LogInfoNormal("Refreshing RALROTRO Cache");
                    result = GetDocTypeNames(batch_name);
                    if (result)
                    {
                        result = SaveCacheFile(ref _ralrotroDocumentTypeIds, ref _ralrotroDocumentTypeNames, cache_path);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// This function is used to get cache directory.
        /// </summary>
        /// <returns>Cache directory path if successful, empty string otherwise</returns>
        private string GetCacheDirectory()
        {
            try
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),"Fabrikam Software", "PriraTor", "Cache", "RALROTRO");
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get all RALROTRO Workgroups for the current batch and load them
        /// into memory so that they can be accessed in later processes.
        /// </summary>
        /// <param name="batch_name">The batch name</param>
        /// <param name="refresh_cache">True to refresh cache, false to load latest</param>
        /// <returns>True if successful, false otherwise</returns>
        internal bool GetCachedWorkgroups(string batch_name, bool refresh_cache)
        {
            try
            {
                bool result = true;
                string cache_path = Path.Combine(GetCacheDirectory(), string.Format("PriraTor_RALROTRO_Cache_WG_{0}.TMP", batch_name));
                // Determine whether cache needs to be refreshed
                refresh_cache = refresh_cache || !File.Exists(cache_path);
                if (!refresh_cache)
                {
                    _connection.Logger.LogInfoNormal("Using RALROTRO Workgroup Cache");
                    result = LoadCacheFile(ref _ralrotroWorkgroupIds, ref _ralrotroWorkgroupNames, cache_path);

                    if (result)
                    {
                        _lastWorkgroupBatchName = batch_name;
                        // An empty cache file is treated as stale, and the list is fetched live.
                        if (_ralrotroWorkgroupIds.Length == 0)
                        {
                            result = GetWorkgroupNames(batch_name);
                            _connection.Logger.LogWarnNormal("ELRILIO Cache file is empty");
                            if (result)
                            {
                                result = SaveCacheFile(ref _ralrotroWorkgroupIds, ref _ralrotroWorkgroupNames, cache_path);
                            }
                        }
                    }
                }
                else
                {
                    _connection.Logger.LogInfoNormal("Refreshing RALROTRO Workgroup Cache");

                    result = GetWorkgroupNames(batch_name);
                    if (result)
                    {
                        result = SaveCacheFile(ref _ralrotroWorkgroupIds, ref _ralrotroWorkgroupNames, cache_path);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return false;
            }
        }


        /// <summary>
        /// This function is used to get all workgroups names.
        /// </summary>
        /// <param name="batch_name">The batch name</param>
        /// <returns>true if successful, false otherwise</returns>
        private bool GetWorkgroupNames(string batch_name)
        {
            bool result = true;
            int num_results = 0;
            int tmp_handle = 0;

            try
            {
                // The arrays are cleared first so a failed lookup leaves no list from an earlier
                // batch.
                _ralrotroWorkgroupIds = null;
                _ralrotroWorkgroupNames = null;

                string business_unit_id = GetCachedScannerBatchIdByName(batch_name);
                _connection.Logger.LogInfoNormal("Batch ID = {0}", business_unit_id);
                
                // The return value is discarded here; only the call is made.
                GetAgencyIdFromScannerBatch(business_unit_id);
                string managed_by_value = GetManagedByBusinessUnit(business_unit_id);
                // This query matches groups under the Managed By group where "Work to be
                // Allocated" is not TOP_LEVEL_FOLDER_ID and "Is Disabled" is N.
                string query_string = string.Format("\"ancestor group\" is \"{0}\" and \"{1}\" \"is not\" \"{2}\" and \"{3}\" is N",
                                                     managed_by_value,
                                                     WORK_TO_BE_ALLOCATED_FIELD_NAME,
                                                     TOP_LEVEL_FOLDER_ID,
                                                     IS_DISABLED_FIELD_NAME);
                _connection.Logger.LogInfoDetail("Query string = {0}", query_string);
                StringBuilder search_list = new StringBuilder(new string('\0', NAME_BUFFER_10000));
                
                if (ObjectiveAPI.ObjPBSearchObject(WORKGROUP_TYPE_NAME, query_string, NAME_BUFFER_1000, search_list, search_list.Capacity, ref num_results) == 0)
                {
                   
                    _connection.Logger.LogInfoNormal("Query returned X number of results: {0}", num_results);

                    if (num_results > 0)
                    {
                        // Empty entries are dropped so a trailing comma adds no id.
                        string[] ids = search_list.ToString().Split(new char[1] {','}, StringSplitOptions.RemoveEmptyEntries);

                        _ralrotroWorkgroupIds = new string[0];
                        _ralrotroWorkgroupNames = new string[0];

                        // some ids are background items so we need to only 
                        // add ones that have a name. 
                        for (int i = 0; i < ids.Length; i++)
                        {
                            string name = GetWorkgroupName(ids[i]);
                            // Ids with no readable name are left out, which keeps the id and name
                            // arrays the same length and at the same positions.
                            if (!string.IsNullOrEmpty(name))
                            {
                                ArrayUtil.Append<string>(ref _ralrotroWorkgroupIds, ids[i]);
                                ArrayUtil.Append<string>(ref _ralrotroWorkgroupNames, name);
                            }
                        }

                        // This is because of a strange API bug where the top level folder will never be returned as "background" from the
                        // API and as a "Background"-type object. However, we need it to filter our definition catalogues that doesn't 
                        // allow you to set it back to BACKGROUND. Therefore, the top level folder appears to be a valid destination, whereas
                        // its type definition is BACKGROUND. Therefore, using the following, we will always explicitly add the workgroup 
                        // type. 

                        StringBuilder folder_type = new StringBuilder(new string('\0', NAME_BUFFER_10000));
                        // A result of 0 counts as success here, matching the "== 0" checks
                        // used elsewhere for ObjPBGetObjectAttr.
                        if (ObjectiveAPI.ObjPBGetObjTypeIdByName(WORKGROUP_TYPE_NAME, folder_type, folder_type.Capacity) == 0)
                        {
                            string folder_type_name = folder_type.ToString();
                            tmp_handle = ObjectiveAPI.ObjPBGetObjectHdl(managed_by_value);
                            if (tmp_handle > 0)
                            {
                                folder_type = new StringBuilder(new string('\0', NAME_BUFFER_10000));
                                if (ObjectiveAPI.ObjPBGetObjectAttr(tmp_handle, "id_type_definition", folder_type, folder_type.Capacity) == 0)
                                {
                                    // The Managed By group itself is added only when its type
                                    // definition is the Workgroup type, the case the search above
                                    // does not return.
                                    if (folder_type.ToString() == folder_type_name)
                                    {
                                        string name = GetWorkgroupName(managed_by_value);
                                        if (!string.IsNullOrEmpty(name))
                                        {
                                            ArrayUtil.Append<string>(ref _ralrotroWorkgroupIds, managed_by_value);
                                            ArrayUtil.Append<string>(ref _ralrotroWorkgroupNames, name);
                                        }
                                    }
                                }
                                else
                                {
                                    _connection.Logger.LogUserErrorMessage("Failed to get type definition of {0}", managed_by_value);
                                    result = false;
                                }
                            }
                            else
                            {
                                _connection.Logger.LogUserErrorMessage("Failed to get handle on group: {0}", managed_by_value);
                                result = false;
                            }

                        }
                        else
                        {
                            _connection.Logger.LogUserErrorMessage("Failed to get type definition of Workgroup");
                            result = false;
                        }
                    }

                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Failed to find workgroups for [{0}]", managed_by_value);
                    result = false;
                }

                
                return result;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return false;
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref tmp_handle);
            }

        }

        /// <summary>
        /// This function is used to get all RALROTRO Document Types for the current batch and load them
        /// into memory so that they can be accessed in later processes.
        /// </summary>
        /// <param name="batch_name">The batch name</param>
        /// <returns>true if successful, false otherwise</returns>
        private bool GetDocTypeNames(string batch_name)
        {
            _ralrotroDocumentTypeIds = null;
            _ralrotroDocumentTypeNames = null;

            try
            {
                string batch_id = GetCachedScannerBatchIdByName(batch_name);
                _connection.Logger.LogInfoNormal("Batch ID = {0}", batch_id);
                string[] batch_document_types = new string[0];
                batch_document_types = GetScannerBatchDocumentTypeIds(batch_id);
                _connection.Logger.LogInfoNormal("Document Types = {0}", string.Join(",", batch_document_types));
                bool result = true;
                if (batch_document_types != null)
                {
                    for (int i = 0; i < batch_document_types.Length; i++)
                    {
                        string doctype = GetDocTypeNameWithSomeChecking(batch_document_types[i]);
                        if (!string.IsNullOrEmpty(doctype))
                        {
                            ArrayUtil.Append<string>(ref _ralrotroDocumentTypeIds, batch_document_types[i]);
                            ArrayUtil.Append<string>(ref _ralrotroDocumentTypeNames, doctype);
                        }
                    }
                    _lastDocumentTypeBatchName = batch_name;
                }
                else
                {
                    result = false;
                }
                return result;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// This function is used to get RALROTRO cached scanner batch id by name.
        /// </summary>
        /// <param name="batch_name">The batch name</param>
        /// <returns>ID of the batch requested</returns>
        private string GetCachedScannerBatchIdByName(string batch_name)
        {
            try
            {
                string id = "";
                string cache_path = Path.Combine(GetCacheDirectory(), "PriraTor_RALROTRO_Cache_BA.TMP");

                // The batch cache file is read only while the in-memory list is empty. After that,
                // only misses reach the server.
                if ((_scannerBatchIds == null) || (_scannerBatchIds.Length == 0))
                {
                    LoadCacheFile(ref _scannerBatchIds, ref _scannerBatchNames, cache_path);
                }

                // The batch name must match a cached name exactly.
                int i = ArrayUtil.IndexOf<string>(_scannerBatchNames, batch_name);
                _connection.Logger.LogInfoDetail("Batch name index = {0}", i);

                if (i > -1)
                {
                    id = _scannerBatchIds[i];
                }
                else
                {
                    _connection.Logger.LogInfoNormal("Batch name '{0}' not found in cache", batch_name);
                    // A name not in the cache is looked up live and appended to the cache file.
                    // Names that fail the lookup are not cached, so they are searched again on
                    // every call.
                    id = GetScannerBatchIdByName(batch_name, _connection.ObjectiveHandler.CurrentUserID);
                    if (!string.IsNullOrEmpty(id))
                    {
                        ArrayUtil.Append<string>(ref _scannerBatchIds, id);
                        ArrayUtil.Append<string>(ref _scannerBatchNames, batch_name);
                        SaveCacheFile(ref _scannerBatchIds, ref _scannerBatchNames, cache_path);
                    }
                }
                return id;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }

        }

        /// <summary>
        /// This function is used to test the version of Objective being used is 8 or higher. 
        /// </summary>
        /// <returns>true if the version of Objective is 8 or higher</returns>
        private bool IsVersion8OrHigher()
        {
            return (_connection.ObjectiveHandler.ApiVersion.Major >= 8);
        }

        /// <summary>
        /// This function is used to get the scanner batch id from the batch name.
        /// </summary>
        /// <param name="batch_name">The batch name</param>
        /// <param name="current_user_id">Current user id</param>
        /// <returns>Scanner batch ID if found, empty string otherwise</returns>
        private string GetScannerBatchIdByName(string batch_name, string current_user_id)
        {
            try
            {
                string document = "";

                // remove and spaces round string
                batch_name = batch_name.Trim();

                // remove any brackets from the batch name to handle unusual naming conventions used by some customers. We will possible have to 
                // handle this more generically in the future. 
                batch_name = batch_name.Replace("(", "");
                batch_name = batch_name.Replace(")", "");

                _connection.Logger.LogInfoDetail("Batch Name = {0}", batch_name);
                StringBuilder search_list = new StringBuilder(new string('\0', NAME_BUFFER_1000));

                // Use a different operator based on the version of Objective being used. 
                string query_string;
                // Servers at version 8 and above use the "is exactly" operator; older ones use
                // "is".
                if (IsVersion8OrHigher())
                {
                    query_string = string.Format("name \"is exactly\" \"{0}\" and \"{1}\" is N", batch_name, IS_DISABLED_FIELD_NAME);
                }
                else
                {
                    query_string = string.Format("name is \"{0}\" and \"{1}\" is N", batch_name, IS_DISABLED_FIELD_NAME);
                }

                _connection.Logger.LogInfoDetail("Scanner batch search query = {0}", query_string);
                int num_results = 0;
                int return_code = ObjectiveAPI.ObjPBSearchObject(SCANNER_BATCH_TYPE_NAME, query_string, 2, search_list, search_list.Capacity, ref num_results);

                _connection.Logger.LogInfoDetail("Results count = {0}", num_results);

                // Check if there is exactly one matching batch. 
                if (return_code == 0)
                {
                    document = search_list.ToString();
                    // Ids the current user cannot see are dropped from the result.
                    document = RemoveNonPrivilegedItems(document, current_user_id);

                    // The count checked is the raw search count, so one match that the user cannot
                    // see returns an empty list of ids.
                    if (num_results != 1)
                    {
                        _connection.Logger.LogUserErrorMessage("Did not find one and only one Scanner Batch named [{0}]", batch_name);
                        return "";
                    }
                }
                return document;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to remove non-privileged items from the items list.
        /// </summary>
        /// <param name="items">Item listing</param>
        /// <param name="current_user_id">Current user ID</param>
        /// <returns>if doocument has been found, empty string otherwise</returns>
        private string RemoveNonPrivilegedItems(string items, string current_user_id)
        {
            List<string> id_list = new List<string>();
            try
            {
                // Ids are split on commas, and only ids passing the CanSee check are kept.
                string[] id_array = items.Split(new char[1] { ',' });
                for (int i = 0; i < id_array.Length; i++)
                {
                    if (ObjectiveHelper.UserHasPermission(id_array[i], current_user_id, PermissionTypes.CanSee))
                    {
                        id_list.Add(id_array[i]);
                    }
                }
                return string.Join(",", id_list);
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to detemine a list of RALROTRO document types for a given scanner batch.
        /// </summary>
        /// <param name="scanner_batch_id">Scanner Batch ID</param>
        /// <returns>Text string containing document types</returns>
        private string[] GetScannerBatchDocumentTypeIds(string scanner_batch_id)
        {
            try
            {
                // In version 8.2 multiple selection values are separated by a comma. 
                bool version_82_or_greater = _connection.ObjectiveHandler.ApiVersion >= new Version(8, 2);

                string document_type_ids = GetCatalogueFieldValue(SCANNER_BATCH_CATALOGUE_NAME, DOCUMENT_TYPES_FIELD_NAME, scanner_batch_id, version_82_or_greater);
                string additional_ids = GetCatalogueFieldValue(SCANNER_BATCH_CATALOGUE_NAME, ADDITIONAL_DOC_TYPES_FIELD_NAME, scanner_batch_id, false);
                string[] file_ids = document_type_ids.Split(version_82_or_greater ? ',' : '\n');
                // Additional Document Types is always read as a single value split on commas.
                string[] additional_file_ids = additional_ids.Split(new char[1] { ',' });
                file_ids = ArrayUtil.Combine<string>(file_ids, additional_file_ids);

                //remove any empty items. 
                file_ids = ArrayUtil.RemoveEmptyValues(file_ids);

                return file_ids;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return null;
            }
        }

        /// <summary>
        /// This function is used to get catalogue field value.
        /// </summary>
        /// <param name="catalogue_name">Catalogue name</param>
        /// <param name="field_name">Catalogue field name</param>
        /// <param name="object_id">Object ID to get catalogue value from</param>
        /// <param name="is_multi_value_field">True if field is multi-value field, false otherwise</param>
        /// <returns>catalogue value if field is found, empty string otherwise</returns>
        private string GetCatalogueFieldValue(string catalogue_name, string field_name, string object_id, bool is_multi_value_field = false)
        {
            int cat_handle = 0;

            try
            {
                string cat_id = GetCatalogueID(catalogue_name);
                string result = "";
                if (!string.IsNullOrEmpty(cat_id))
                {
                    // A catalogue handle is opened for the object and freed in the finally block
                    // on every path.
                    cat_handle = ObjectiveAPI.ObjPBGetCatHandle(object_id, cat_id);
                    if (cat_handle > 0)
                    {
                        // The value is cut off at FIELD_BUFFER_2000 characters.
                        StringBuilder field_return = new StringBuilder(new string('\0', FIELD_BUFFER_2000));
                        int field_state;
                        if (is_multi_value_field)
                        {
                            field_state = ObjectiveAPI.ObjPBGetCatFieldValueMV(cat_handle, field_name, field_return, field_return.Capacity);
                        }
                        else
                        {
                            field_state = ObjectiveAPI.ObjPBGetCatFieldValue(cat_handle, field_name, field_return, field_return.Capacity);
                        }

                        if (field_state == 0)
                        {
                            result = field_return.ToString();
                        }
                        else
                        {
                            _connection.Logger.LogUserErrorMessage("Failed to get catalogue value: {0}", GetObjectiveError());
                            result = "";
                        }
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("Failed to get catalogue: {0}", GetObjectiveError());
                        result = "";
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Failed to get catalogue ID for: {0}", catalogue_name);
                    result = "";
                }
                return result;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref cat_handle);
            }
        }

        /// <summary>
        /// This function is used to get objective error based on ObjPBGetErrorMsg
        /// </summary>
        /// <returns>error if there is.</returns>
        private string GetObjectiveError()
        {
            try
            {
                StringBuilder objective_error = new StringBuilder(new string('\0', ERROR_BUFFER_255));
                if (ObjectiveAPI.ObjPBGetErrorMsg(objective_error, objective_error.Capacity) == 0)
                {
                    return objective_error.ToString();
                }
                return "";
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get catalogue ID based on ObjPBSearchObject.
        /// </summary>
        /// <param name="catalogue_name">Catalogue name</param>
        /// <returns>type ID if it is found, empty string otherwise</returns>
        private string GetCatalogueID(string catalogue_name)
        {
            try
            {
                StringBuilder type_id = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                _connection.Logger.LogInfoNormal("Determining catalogue type");

                // The catalogue object type is looked up by a fixed id instead of by name.
                string catalogue_type = _connection.ObjectiveHandler.GetObjectNameUsingID("dotdA25", true);

                string query;
                if (IsVersion8OrHigher())
                {
                    query = string.Format("name \"is exactly\" \"{0}\"", catalogue_name);
                }
                else
                {
                    query = string.Format("name is \"{0}\"", catalogue_name);
                }

                _connection.Logger.LogInfoNormal("Executing search for catalogue: {0}", query);

                int num_results = 0;
                int return_code = ObjectiveAPI.ObjPBSearchObject(catalogue_type, query, 2, type_id, type_id.Capacity, ref num_results);
                _connection.Logger.LogInfoNormal("Num results = {0}", num_results);

                // A result counts only when exactly one catalogue has this name. The search is
                // capped at 2 so duplicates can be detected.
                if (num_results == 1)
                {
                    return type_id.ToString();
                }
                return "";
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get document type name by making some checks.
        /// </summary>
        /// <param name="doc_type_id">document type id</param>
        /// <returns>Document type name if all conditions are met, empty string otherwise.</returns>
        private string GetDocTypeNameWithSomeChecking(string doc_type_id)
        {
            int handle = 0;
            string doc_type_name = "";

            try
            {
                StringBuilder name_buffer = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                string disabled = GetCatalogueFieldValue(DOCUMENT_TYPE_CATALOGUE_NAME, IS_DISABLED_FIELD_NAME, doc_type_id);
                // Only the value "Y" counts as disabled. An empty value, for example when the
                // field could not be read, is treated as enabled.
                if (disabled != "Y")
                {
                    if (ObjectiveHelper.UserHasPermission(doc_type_id, _connection.ObjectiveHandler.CurrentUserID, PermissionTypes.CanSee))
                    {
                        handle = ObjectiveAPI.ObjPBGetObjectHdl(doc_type_id);
                        if (handle != 0)
                        {
                            if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "name", name_buffer, name_buffer.Capacity) == 0)
                            {
                                doc_type_name = name_buffer.ToString();
                                _connection.Logger.LogUserErrorMessage("Document type = {0}", doc_type_name);
                            }
                            else
                            {
                                _connection.Logger.LogUserErrorMessage("Failed to get name of document type: {0}", doc_type_id);
                            }
                        }
                        else
                        {
                            _connection.Logger.LogUserErrorMessage("Failed to find DocType handle for: {0}", handle);
                        }
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("Unable to retrieve Document Type Name: User has insuffient privileges");
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Unable to retrieve Document Type Name: Document Type is disabled");
                }

                return doc_type_name;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }


        }

        /// <summary>
        /// This function is used to populate the two arrays (id, name) with data from our local file
        /// </summary>
        /// <param name="cached_ids">Cached Document ID listing</param>
        /// <param name="cached_names">Cached document name listing.</param>
        /// <param name="cache_path">Path to cache file</param>
        /// <returns>true if successful, false otherwise</returns>
        private bool LoadCacheFile(ref string[] cached_ids, ref string[] cached_names, string cache_path)
        {
            try
            {
                // The arrays are reset to empty before reading, so a missing file gives empty
                // arrays and a true result.
                cached_ids = new string[0];
                cached_names = new string[0];

                if (File.Exists(cache_path))
                {
                    _connection.Logger.LogInfoDetail("Found cache file at {0}", cache_path);

                    // Read the cache values here.
                    string[] lines = File.ReadAllLines(cache_path);

                    // Remove empty values from the array 
                    string[] new_lines = ArrayUtil.RemoveEmptyValues(lines);

                    // Parse each value
                    foreach (string line in new_lines)
                    {
                        // Each line is "id;name". Lines without exactly one ';' are skipped, so a
                        // name containing ';' is lost from the cache.
                        string[] value = line.Split(new char[1] { ';' });
                        if (value.Length == 2)
                        {
                            ArrayUtil.Append<string>(ref cached_ids, value[0]);
                            ArrayUtil.Append<string>(ref cached_names, value[1]);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// This function is used to save changes to the cache file.
        /// </summary>
        /// <param name="type_ids">ID listing</param>
        /// <param name="type_names">name listing</param>
        /// <param name="cache_path">Path to cache file</param>
        /// <returns>true if successful, false otherwise</returns>
        private bool SaveCacheFile(ref string[] type_ids, ref string[] type_names, string cache_path)
        {
            try
            {
                // Creates the cache directory on first use. CreateDirectory does nothing if it
                // already exists.
                Directory.CreateDirectory(Directory.GetParent(cache_path).ToString());

                using (var writer = new StreamWriter(cache_path, false))
                {
                    // Lines are written as "id;name" to match LoadCacheFile. Names are assumed to
                    // be at the same index as ids, and the file is overwritten each time.
                    for (int i = 0; i < type_ids.Length; i++)
                    {
                        writer.WriteLine(string.Format("{0};{1}", type_ids[i], type_names[i]));
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// This function is used to get the agency as managed by the specified scanner batch.
        /// </summary>
        /// <param name="scanner_batch_id">The scanner batch</param>
        /// <returns>ID of agency</returns>
        private string GetAgencyIdFromScannerBatch(string scanner_batch_id)
        {
            string agency_id = "";
            int handle = 0;

            try
            {
                StringBuilder type_name = new StringBuilder(new string('\0', NAME_BUFFER_1000));

                if (ObjectiveAPI.ObjPBGetObjTypeIdByName(AGENCY_TYPE_NAME, type_name, type_name.Capacity) == 0)
                {
                    string agency_type_id = type_name.ToString();
                    agency_id = GetCatalogueFieldValue(SCANNER_BATCH_CATALOGUE_NAME, MANAGED_BY_FIELD_NAME, scanner_batch_id);
                    handle = ObjectiveAPI.ObjPBGetObjectHdl(agency_id);
                    if (handle > 0)
                    {
                        type_name = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                        if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_type_definition", type_name, type_name.Capacity) == 0)
                        {
                            string current_type_id = type_name.ToString();
                            // The walk climbs through "id_parent" until it reaches an object whose
                            // type definition is the Agency type. A read failure stops the walk
                            // and leaves agency_id at the last group reached.
                            while (current_type_id != agency_type_id)
                            {
                                type_name = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                                if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_parent", type_name, type_name.Capacity) == 0)
                                {
                                    agency_id = type_name.ToString();
                                    // The old handle is freed before it is replaced, so only one
                                    // handle is open at a time. The finally block frees the last
                                    // one.
                                    ObjectiveHelper.FreeObjectHandle(ref handle);
                                    handle = ObjectiveAPI.ObjPBGetObjectHdl(agency_id);
                                    if (handle > 0)
                                    {
                                        type_name = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                                        if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_type_definition", type_name, type_name.Capacity) == 0)
                                        {
                                            current_type_id = type_name.ToString();
                                        }
                                        else
                                        {
                                            _connection.Logger.LogUserErrorMessage("Failed to get type definition of group {0}", agency_id);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        _connection.Logger.LogUserErrorMessage("Failed to get handle on group: {0}", agency_id);
                                        break;
                                    }
                                }
                                else
                                {
                                    _connection.Logger.LogUserErrorMessage("Failed to get parent of group: {0}", agency_id);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            _connection.Logger.LogUserErrorMessage("Failed to get type definition of group {0}", agency_id);
                        }
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("Failed to get handle on group: {0}", agency_id);
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Failed to get type definition catalogue of Agency");
                }
                return agency_id;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }
        }

        /// <summary>
        /// This function is used to get a Managed By business unit (i.e. a valid destination folder)
        /// </summary>
        /// <param name="scanner_batch_id">Scanner Batch ID</param>
        /// <returns>Managed By ID</returns>
        private string GetManagedByBusinessUnit(string scanner_batch_id)
        {
            try
            {
                return GetCatalogueFieldValue(SCANNER_BATCH_CATALOGUE_NAME, MANAGED_BY_FIELD_NAME, scanner_batch_id);
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get the name of the specified Workgroup ID
        /// </summary>
        /// <param name="group_id">The group ID</param>
        /// <returns>Name of the workgroup if found, empty string otherwise</returns>
        private string GetWorkgroupName(string group_id)
        {
            int handle = 0;

            try
            {
                StringBuilder name_buffer = new StringBuilder(new string('\0', NAME_BUFFER_10000));
                handle = ObjectiveAPI.ObjPBGetObjectHdl(group_id);
                string workgroup_name = "";

                if (handle != 0)
                {
                    if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "name", name_buffer, name_buffer.Capacity) == 0)
                    {
                        workgroup_name = name_buffer.ToString();
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("Failed to get name of {0}", group_id);
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Failed to find workgroup: {0}", group_id);
                }

                return workgroup_name;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }
        }

        // ----------------------------------------------------

        /// <summary>
        /// This function is used to ge the document type id from the document type name.
        /// </summary>
        /// <param name="batch_name">The batch name</param>
        /// <param name="type_name">The doc type name</param>
        /// <returns>Document type ID if found, empty string otherwise</returns>
        internal string GetDocumentTypeIDFromDocumentTypeName(string batch_name, string type_name)
        {
            try
            {
                string type_id = "";
                if (!string.IsNullOrEmpty(batch_name))
                {
                    // The document types are reloaded only when the batch name changes, compared
                    // ignoring case.
                    if (!_lastDocumentTypeBatchName.Equals(batch_name, StringComparison.CurrentCultureIgnoreCase))
                        GetCachedDocumentTypes(batch_name, false);

                    // Type names are looked up with ArrayUtil.IndexOf on the cached name list.
                    int i = ArrayUtil.IndexOf<string>(_ralrotroDocumentTypeNames, type_name);

                    if (i > -1)
                    {
                        type_id = _ralrotroDocumentTypeIds[i];
                    }
                    else
                    {
                        _connection.Logger.LogErrorSevere("Error in GetDocumentTypeIDFromDocumentTypeName - Failed to find type ID for name: {0}", type_name);
                        type_id = "";
                    }

                }
                else
                {
                    _connection.Logger.LogInfoNormal("Getting Document Type with no Batch");
                    // With no batch, the type is found by a name search across all document types,
                    // which needs exactly one match.
                    type_id = GetDocumentTypeId(type_name);
                    _connection.Logger.LogInfoDetail("Type ID: {0}", type_id);
                }
                return type_id;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get RALROTRO document type id from type name.
        /// </summary>
        /// <param name="type_name">The type name</param>
        /// <returns>Document type ID if found, empty string otherwise</returns>
        internal string GetDocumentTypeId(string type_name)
        {
            try
            {
                string query_string;
                if (IsVersion8OrHigher())
                {
                    query_string = string.Format("name \"is exactly\" \"{0}\"", type_name);
                }
                else
                {
                    query_string = string.Format("name is \"{0}\"", type_name);
                }

                StringBuilder search_list = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                _connection.Logger.LogInfoDetail("Document type search query = {0}", query_string);

                // As of Objective version 7.3.2, ObjPBSearchObject no longer returns arrays as space-delimited. The excess space characters are converted to 
                // string terminator characters \0, initializing all unused positions in the array to an empty string. This causes a String.Split(' ') to create 
                // elements equal to the buffer size, with a huge number of empty string elements. The fix is to pass in 2 as the iMaxListSize to ObjPBSearchObject. 
                // 2 because this is the maximum number of elements we'll ever retrieve from a search, 32 would also work but pass in the actual value for clarity.
                int num_results = 0;
                ObjectiveAPI.ObjPBSearchObject(DOCUMENT_TYPE_TYPE_NAME, query_string, 2, search_list, search_list.Capacity, ref num_results);
                _connection.Logger.LogInfoDetail("Results count = {0}", num_results);

                string document;
                // Check if there is exactly one matching document type. 
                if (num_results == 1)
                {
                    document = search_list.ToString();
                }
                else
                {
                    document = "";
                }
                return document;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }

        }

        /// <summary>
        /// This function is used to get the Object Type Catalogue ID for the specified sub-type object
        /// </summary>
        /// <param name="sub_type_id">SUB type ID</param>
        /// <returns>Type Catalogue ID</returns>
        internal string GetObjectTypeCatalogueId(string sub_type_id)
        {
            int handle = 0;

            try
            {
                StringBuilder type_id = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                handle = ObjectiveAPI.ObjPBGetObjectHdl(sub_type_id);
                if (handle > 0)
                {
                    if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_type_catalogue", type_id, type_id.Capacity) == 0)
                    {
                        return type_id.ToString();
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("Failed to get type definition catalogue of: {0}", sub_type_id);
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Failed to find handle for: {0}", sub_type_id);
                }
                return "";
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }
        }

        // ----------------------------------------------------

        /// <summary>
        /// This function is used to get parent Id using ELRILIO File Searching.
        /// </summary>
        /// <param name="input_value">Input value</param>
        /// <param name="parent_id">Parent Id which we need to get</param>
        /// <returns>true if the parent upload folder can be located, false otherwise</returns>
        internal bool GetParentUsingElrilioFileSearch(string input_value, ref string parent_id)
        {
            bool result = true;

            try
            {
                _connection.Logger.LogInfoNormal("Extracting RALROTRO File value: {0}", input_value);

                // Input must have exactly three backslash-separated parts, e.g.
                // "N-0042\Sub\Child". Any other count is rejected before a search is made.
                string[] extracted_value = input_value.Split(new char[1] { '\\' });

                if (extracted_value.Length == 3)
                {
                    // RALROTRO File Number
                    string file_number = extracted_value[0];

                    //RalroTro Subfolder
                    string ralrotro_subfolder = extracted_value[1] + "\\" + extracted_value[2];

                    if ((!string.IsNullOrEmpty(file_number) && (!string.IsNullOrEmpty(ralrotro_subfolder))))
                    {
                        _connection.Logger.LogInfoNormal("Attempting to validate RALROTRO File: {0}", file_number);

                        parent_id = GetElrilioFileFolderId(file_number, ralrotro_subfolder);
                        _connection.Logger.LogInfoNormal("RALROTRO Folder ID =  {0}", parent_id);

                        if (string.IsNullOrEmpty(parent_id))
                        {
                            _connection.Logger.LogUserErrorMessage("Search for RALROTRO File '{0}' failed to return a subfolder ID.", file_number);
                            result = false;
                        }
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("Incorrect format for RALROTRO File Number/RALROTRO Sub Folder.");
                        result = false;
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Input value is using an incorrect format: {0}", input_value);
                    result = false;
                }
                return result;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// This function is used to get document parent ID using ELRILIO File Searching.
        /// </summary>
        /// <param name="file_number">file number</param>
        /// <param name="subfolder_name">subfolder name</param>
        /// <returns>Parent Id if it is obtained, empty string otherwise</returns>
        internal string GetElrilioFileFolderId(string file_number, string subfolder_name)
        {
            try
            {
                // "-1" means no lookup was completed, because the file was not found or the
                // children could not be listed. "" from GetFolderID means the listing worked but
                // no match was found.
                string sub_folder_id = "-1";
                string file_number_value = ExtractElrilioFileNumber(file_number);

                if (!string.IsNullOrEmpty(file_number_value))
                {
                    _connection.Logger.LogInfoNormal("Searching for the Folder ID using the File Number: {0}", file_number_value);

                    string elrilio_folder_id = GetElrilioFolderIdFromFileNumber(file_number_value);

                    if (!string.IsNullOrEmpty(elrilio_folder_id))
                    {
                        // Check if subfolder_name ends with a '\'
                        if (subfolder_name.EndsWith("\\"))
                        {
                            _connection.Logger.LogInfoNormal("Checking If SubFolder(s) {0} Exists.", subfolder_name.Replace("\\", ""));
                            sub_folder_id = GetFolderID(elrilio_folder_id, subfolder_name.Replace("\\", ""), "f", true);
                        }
                        else
                        {
                            //There may be 2 child folders which need to be identified.
                            var elrilio_parent_child_folders = subfolder_name.Split('\\');

                            _connection.Logger.LogInfoNormal("Checking If Subfolder(s) {0} exists within parent {1}.", elrilio_parent_child_folders[0], elrilio_folder_id);
                            sub_folder_id = GetFolderID(elrilio_folder_id, elrilio_parent_child_folders[0], "f", true);

                            _connection.Logger.LogInfoNormal("Checking If Subfolder(s) {0} exists within parent {1}.", elrilio_parent_child_folders[1], sub_folder_id);
                            sub_folder_id = GetFolderID(sub_folder_id, elrilio_parent_child_folders[1], "f", true);
                        }
                    }
                    // Only the "-1" case logs "not found" and disconnects. A "" result returns
                    // silently as a failed lookup.
                    if (sub_folder_id != "-1")
                    {
                        if (!string.IsNullOrEmpty(sub_folder_id))
                            return sub_folder_id;
                        else
                            return "";
                    }
                    else
                    {
                        _connection.Logger.LogInfoNormal("Search for parent folder failed");
                        _connection.Logger.LogUserErrorMessage("ELRILIO file number not found");
                        // The connection is dropped on this failure, so later calls on the same
                        // handler depend on reconnecting.
                        _connection.ObjectiveHandler.Disconnect();

                        return "";
                    }
                }
                else
                {
                    _connection.Logger.LogErrorSevere("ELRILIO file number is using an incorrect format");
                    return "";
                }
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get folder ID.
        /// </summary>
        /// <param name="parent_folder_id">Parent folder id</param>
        /// <param name="folder_name">Folder name</param>
        /// <param name="object_type">Object Type</param>
        /// <param name="elrilio_fix">ELRILIO fix</param>
        /// <returns>Folder ID if parent search by child object is 0, empty string if parent is empty otherwise -1.</returns>
        internal string GetFolderID(string parent_folder_id, string folder_name, string object_type, bool elrilio_fix)
        {
            int max_returned_objects = 5000;
            int count = 0;
            int child_handle = 0;
            StringBuilder child_name_buffer;

            try
            {

                StringBuilder child_ids_buffer = new StringBuilder(new string('\0', LIST_BUFFER_25000));
                // At most max_returned_objects children are listed into a buffer of
                // LIST_BUFFER_25000 characters. Children beyond either limit are not compared.
                if (ObjectiveAPI.ObjPBGetObjectChildren(parent_folder_id, max_returned_objects, child_ids_buffer, child_ids_buffer.Capacity, ref count) == 0)
                {
                    if (count > 0)
                    {
                        _connection.Logger.LogInfoDetail("Parent folder contains '{0}' items", count);

                        // The children come back as a comma-separated id list.
                        string[] ids = (child_ids_buffer.ToString()).Split(new char[1] { ',' });
                        string return_id = "";

                        // Loop around all sub-objects
                        for (int i = 0; i < ids.Length; i++)
                        {
                            _connection.Logger.LogInfoDetail("Item {0} ID: {1}", i + 1, ids[i]);
                            // The first character of an id marks its object type. Only children
                            // whose prefix equals object_type are named and compared; for example,
                            // "f" is for folders and "A" is for the document-name check.
                            if (ids[i].Substring(0, 1) == object_type)
                            {
                                ids[i] = ids[i] ?? "";
                                ObjectiveHelper.FreeObjectHandle(ref child_handle);
                                child_handle = ObjectiveAPI.ObjPBGetObjectHdl(ids[i]);
                                child_name_buffer = new StringBuilder(new string('\0', FIELD_BUFFER_255));
                                ObjectiveAPI.ObjPBGetObjectAttr(child_handle, "name", child_name_buffer, child_name_buffer.Capacity);

                                string child_name = child_name_buffer.ToString();

                                // Names match ignoring case in the current culture, so "Enquiries"
                                // matches "enquiries".
                                if (child_name.Equals(folder_name, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    return_id = ids[i].Trim();
                                    break;
                                }
                                //Typos keep pulling through that we have to handle here.
                                else if (elrilio_fix && child_name.Equals("inquiries", StringComparison.CurrentCultureIgnoreCase) && folder_name.Equals("enquiries", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    _connection.Logger.LogInfoDetail("Converting folder typo 'enquiries' to 'inquiries'");
                                    return_id = ids[i].Trim();
                                    break;
                                }
                                else if (elrilio_fix && child_name.Equals("inquiries", StringComparison.CurrentCultureIgnoreCase) && folder_name.Equals("inquires", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    _connection.Logger.LogInfoDetail("Converting folder typo 'enquiries' to 'inquiries'");
                                    return_id = ids[i].Trim();
                                    break;
                                }
                                else if (elrilio_fix && child_name.Equals("err", StringComparison.CurrentCultureIgnoreCase) && folder_name.Equals("err", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    _connection.Logger.LogInfoDetail("Converting folder typo 'err' to 'eer'");
                                    return_id = ids[i].Trim();
                                    break;
                                }
                            }
                        }
                        // "" here means the listing worked but no child of the requested type has
                        // the name.
                        return return_id;
                    }
                    else
                    {
                        _connection.Logger.LogInfoNormal("Parent folder '{0}' is empty", parent_folder_id);
                        return "";
                    }
                }
                else
                {
                    _connection.Logger.LogWarnNormal("Search Parent Folder For Children Objects Failed");
                    HandleObjective70Error("Search Folder For Children Objects error");
                    // "-1" is kept apart from "" so callers can tell a failed listing from a
                    // missing child.
                    return "-1";
                }

            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref child_handle);
            }
        }

        /// <summary>
        /// This function is used to handle Objective 70 error.
        /// </summary>
        /// <param name="start_error_message">Start error message</param>
        internal void HandleObjective70Error(string start_error_message)
        {
            try
            {
                StringBuilder objective_error = new StringBuilder(new string('\0', ERROR_BUFFER_255));
                ObjectiveAPI.ObjPBGetErrorMsg(objective_error, objective_error.Capacity);
                // Logs the server's last error message after the given prefix. The message is cut
                // off at ERROR_BUFFER_255 characters.
                _connection.Logger.LogErrorSevere("{0}: {1}", start_error_message, objective_error);
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
            }
        }

        /// <summary>
        /// This function is used to extract ELRILIO File Number.
        /// </summary>
        /// <param name="file_number">File number to be extracted</param>
        /// <returns>ELRILIO file number of  extraction is successful, empty string otherwise.</returns>
        internal string ExtractElrilioFileNumber(string file_number)
        {
            try
            {
                // The part before the first hyphen is always discarded. Input with no hyphen
                // throws in the next line and returns "".
                string[] extracted_string = file_number.Split(new char[1] { '-' });

                if (extracted_string[1] != "1")
                {
                    // if the string contains a forwde slash, we don't remove leading 0's
                    if (extracted_string[1].Contains("/"))
                    {
                        file_number = extracted_string[1];
                    }
                    else
                    {
                        // Only leading zeros are removed, so "X-000420" becomes "420" and "X-0"
                        // becomes "". An empty result is reported by the caller as a bad format.
                        file_number = Regex.Replace(extracted_string[1], "^0+", "");
                    }
                }
                else
                {
                    // When the second part is exactly "1", the number is rebuilt from the next
                    // parts. For example "X-1-20-3" becomes "1-20/3". Fewer than four parts throws
                    // IndexOutOfRange, which the catch turns into "".
                    file_number = string.Format("{0}-{1}/{2}", extracted_string[1], extracted_string[2], extracted_string[3]);
                }

                _connection.Logger.LogInfoNormal("ELRILIO File Number = {0}", file_number);
                return file_number;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return ""; ;
            }
        }

        /// <summary>
        /// This function is used to get ELRILIO file folder Id  from file number
        /// </summary>
        /// <param name="file_number">The file number</param>
        /// <returns>File folder Id if it is found, empty string otherwise</returns>
        internal string GetElrilioFolderIdFromFileNumber(string file_number)
        {
            int rc;
            int results_handle = 0;
            int num_results = 0;
            int max_files = 10;
            string elrilio_folder_id = "";
            int handle = 0;

            try
            {
                _connection.Logger.LogInfoNormal("Running File Search Query");

                rc = ObjectiveAPI.ObjPBSearchObject2("file", string.Format("\"file number\" \"is exactly\" \"{0}\"", file_number), max_files, ref results_handle, ref num_results);

                _connection.Logger.LogInfoNormal("Processing Initial File Search Query Result");

                if (rc == 0)
                {
                    // Only a single matching file number is accepted; 0 or several matches give
                    // "".
                    if (num_results == 1)
                    {
                        _connection.Logger.LogInfoNormal("Found 1 file that matches");

                        // Search results are read from index 1.
                        rc = ObjectiveAPI.ObjPBGetSearchResult(results_handle, 1, ref handle);
                        if (rc == 0)
                        {
                            _connection.Logger.LogInfoNormal("Getting file details");

                            StringBuilder elrilio_id = new StringBuilder(new string('\0', FIELD_BUFFER_255));
                            rc = ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_object", elrilio_id, elrilio_id.Capacity);
                            if (rc == 0)
                            {
                                elrilio_folder_id = elrilio_id.ToString();
                            }
                            else
                            {
                                HandleObjective70Error("Search By File Number error");
                                elrilio_folder_id = "";
                            }
                        }
                    }
                    else if (num_results > 1)
                    {
                        _connection.Logger.LogErrorSevere("Error in GetElrilioFolderIdFromFileNumber - Search By File Number error - more than 1 file found");
                        elrilio_folder_id = "";
                    }
                    else if (num_results == 0)
                    {
                        _connection.Logger.LogErrorSevere("Error in GetElrilioFolderIdFromFileNumber - Search By File Number error - no files found");
                        elrilio_folder_id = "";
                    }
                }
                else
                {
                    _connection.Logger.LogInfoNormal("Search For Parent Folder Failed");
                    HandleObjective70Error("Search By File Number error");
                    elrilio_folder_id = "";
                }

                _connection.Logger.LogInfoNormal("ELRILIO Folder ID: {0}", elrilio_folder_id);
                return elrilio_folder_id;

            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
            finally
            {
                // The search results handle is freed on every path, including exceptions.
                ObjectiveHelper.FreeSearchResults(ref results_handle);
            }
        }

        /// <summary>
        /// This function is used to get the workgroup content to store work items of the specified document type. Of note,
        /// the scanner batch will contain only 1 workgroup.
        /// </summary>
        /// <param name="workgroup_name">Workgroup name</param>
        /// <param name="scanner_batch_name">Scanner batch name</param>
        /// <param name="document_type_id">Document type id</param>
        /// <param name="document_name">Document name</param>
        /// <param name="parent_id">Parent Id</param>
        /// <returns>true if all values are set correctly, false otherwise</returns>
        internal bool GetParentUsingWorkgroupDistribution(string workgroup_name, string scanner_batch_name, string document_type_id, ref string document_name, ref string parent_id)
        {
            bool starting_directory_set = false;

            try
            {
                string name_format;

                if (!string.IsNullOrEmpty(document_type_id))
                {
                    // Work out the destination for work items.
                    _connection.Logger.LogInfoNormal("Obtaining parent using 'Workgroup' field value");
                    parent_id = GetParentByWorkgroupField(workgroup_name, scanner_batch_name);
                    _connection.Logger.LogInfoNormal("RALROTRO parent Folder ID = {0}", parent_id);

                    if (!string.IsNullOrEmpty(parent_id))
                    {
                        // Validate folder is still valid and the user has create privileges to this folder.
                        if (ObjectiveHelper.ObjectIsValid(parent_id))
                        {
                            if (ObjectiveHelper.UserHasPermission(parent_id, _connection.ObjectiveHandler.CurrentUserID, PermissionTypes.CanCreate))
                            {
                                //Get the name format to appply to the file. 
                                name_format = GetDocumentTypeNameFormat(document_type_id);
                                _connection.Logger.LogInfoDetail("Name Format = {0}", name_format);

                                // Questionable, but such is life. For compatibility.
                                if ((!string.IsNullOrEmpty(name_format)) || (!string.IsNullOrEmpty(document_name)))
                                {
                                    name_format = name_format.Replace("{free text}", document_name);
                                    // Collapses runs of hyphens left by empty placeholders, e.g.
                                    // "X--{free text}-" with empty free text becomes "X--" and
                                    // then "X-".
                                    name_format = CommonFunctions.ReplaceRegEx(name_format, "-+", "-", true);
                                    // Trims one leading or trailing hyphen after the collapse, so
                                    // "-DA-X-" becomes "DA-X". A name made only of hyphens ends up
                                    // empty and is rejected below.
                                    name_format = CommonFunctions.ReplaceRegEx(name_format, @"^-|-$", "", true);

                                    if (!string.IsNullOrEmpty(name_format))
                                    {
                                        int next_unique_number = 0;
                                        const int ITERATION_LIMIT = 10;
                                        string type_id;
                                        string candidate_name;

                                        // Keep iterating using the next unique number until a valid document name has been obtained.
                                        do
                                        {
                                            _connection.Logger.LogInfoDetail("Checking if document name unique number '{0}' is available", next_unique_number);
                                            // The unique number is zero-padded to two digits, so 0
                                            // becomes "00" and 7 becomes "07". The loop stops at
                                            // the first name with no existing child of type "A"
                                            // under the parent. It also stops after
                                            // ITERATION_LIMIT tries, so only "00" to "09" are
                                            // tested here.
                                            candidate_name = name_format.Replace("{unique number#00}", string.Format("{0:00}", next_unique_number));
                                            // GetFolderID returns "" when no child has this name
                                            // and "-1" when the child listing fails. A failed
                                            // listing is not "", so the loop moves on to the next
                                            // number instead of accepting the name.
                                            type_id = GetFolderID(parent_id, candidate_name, "A", false);
                                            next_unique_number++;

                                        } while ((type_id != "") && (next_unique_number < ITERATION_LIMIT));

                                        // type_id is still non-empty only when all ten candidates
                                        // were taken or could not be checked.
                                        if (string.IsNullOrEmpty(type_id))
                                        {
                                            document_name = candidate_name;
                                            _connection.Logger.LogInfoNormal("Document Name has been formatted to: {0}", document_name);
                                            starting_directory_set = true;
                                        }
                                        else
                                        {
                                            _connection.Logger.LogUserErrorMessage("The specified document name cannot be formatted. No more unique numbers available...");
                                        }
                                    }
                                }
                                else
                                {
                                    _connection.Logger.LogUserErrorMessage("A document name must be entered as the selected Document Type does not have a designated name format");
                                }
                            }
                            else
                            {
                                _connection.Logger.LogUserErrorMessage("You do not have the required privileges to create a document in the destination container.");
                            }
                        }
                        else
                        {
                            _connection.Logger.LogUserErrorMessage("The destination Folder is invalid (possibly deleted). Inform Administrator.");
                        }
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("Failed to obtain RALROTRO Workgroup Folder.");
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Unable to find parent upload folder. A valid RALROTRO Document Type is required.");
                }

                return starting_directory_set;
            }

            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// This function is used to get Naming Format from the document catalogue field.
        /// </summary>
        /// <param name="document_type_id">The document type id</param>
        /// <returns>A document naming format</returns>
        internal string GetDocumentTypeNameFormat(string document_type_id)
        {
            return GetCatalogueFieldValue(DOCUMENT_TYPE_CATALOGUE_NAME, NAMING_FORMAT_FIELD_NAME, document_type_id);
        }

        /// <summary>
        /// This function is used to get parent Id by workgroup field.
        /// </summary>
        /// <param name="workgroup_name">The workgroup name</param>
        /// <param name="batch_name">The batch name to query with specified workgroup name</param>
        /// <returns>work allocation folder if it is found, empty string otherwise</returns>
        internal string GetParentByWorkgroupField(string workgroup_name, string batch_name)
        {
            try
            {
                _connection.Logger.LogInfoNormal("Workgroup = {0}", workgroup_name);
                string return_folder_id = GetWorkgroupFolderId(workgroup_name, batch_name);
                _connection.Logger.LogInfoDetail("Work allocation folder: {0}", return_folder_id);
                if (!string.IsNullOrEmpty(return_folder_id))
                {
                    return return_folder_id;
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Failed to locate the Work To Be Allocated Folder for workgroup '{0}'", workgroup_name);
                    return "";
                }
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get work to be allocated folder ID.
        /// </summary>
        /// <param name="workgroup_name">The workgroup name</param>
        /// <param name="batch_name">The batch name to query with specified workgroup name</param>
        /// <returns>work allocation folder if it is found, empty string otherwise.</returns>
        internal string GetWorkgroupFolderId(string workgroup_name, string batch_name)
        {
            try
            {
                // The workgroup list is reloaded only when the batch changes, compared ignoring
                // case.
                if (!batch_name.Equals(_lastWorkgroupBatchName, StringComparison.CurrentCultureIgnoreCase))
                {
                    _connection.Logger.LogInfoDetail("Batch name has changed: {0}", batch_name);
                    GetCachedWorkgroups(batch_name, false);
                }

                string work_to_be_alloc_id;

                _connection.Logger.LogInfoDetail("Looking for workgroup in array: {0}", workgroup_name);
                int i = ArrayUtil.IndexOf<string>(_ralrotroWorkgroupNames, workgroup_name);
                _connection.Logger.LogInfoDetail("Found ID at index: {0}", i);

                if (i > -1)
                {
                    string group_id = _ralrotroWorkgroupIds[i];
                    _connection.Logger.LogInfoDetail("Found group id: {0}", group_id);
                    // The destination is the Work to be Allocated folder of the named workgroup,
                    // not the workgroup itself.
                    work_to_be_alloc_id = GetCatalogueFieldValue(WORKGROUP_CATALOGUE_NAME, WORK_TO_BE_ALLOCATED_FIELD_NAME, group_id);
                    _connection.Logger.LogInfoDetail("Workgroup folder id found: {0}", work_to_be_alloc_id);
                }
                else
                {
                    work_to_be_alloc_id = "";
                }
                return work_to_be_alloc_id;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get parent using file distribution.
        /// </summary>
        /// <param name="transaction_reference">The transaction reference</param>
        /// <param name="document_type_id">The document type id</param>
        /// <param name="document_name">The document name</param>
        /// <param name="parent_id">The parent folder id which we need to get</param>
        /// <param name="previous_search_details">previous search parameters</param>
        /// <returns>true if starting directory is set correctly, false otherwise</returns>
        internal bool GetParentUsingFileDistribution(string transaction_reference, string document_type_id, ref string document_name, ref string parent_id, ref SearchDetails previous_search_details)
        {
            bool starting_directory_set = false;

            try
            {
                string name_format;

                if (!string.IsNullOrEmpty(document_type_id))
                {
                    // Work out the destination for work items.
                    _connection.Logger.LogInfoNormal("Obtaining parent using 'Transaction Reference' field value");
                    parent_id = GetParentByFileField("Transaction Reference", document_type_id, transaction_reference, ref previous_search_details);
                    _connection.Logger.LogInfoNormal("RALROTRO parent Folder ID = {0}", parent_id);
                    if (!string.IsNullOrEmpty(parent_id))
                    {
                        // Validate folder is still valid and the user has create privileges to this folder.
                        if (ObjectiveHelper.ObjectIsValid(parent_id))
                        {
                            if (ObjectiveHelper.UserHasPermission(parent_id, _connection.ObjectiveHandler.CurrentUserID, PermissionTypes.CanCreate))
                            {
                                //Get the name format to appply to the file. 
                                name_format = GetDocumentTypeNameFormat(document_type_id);
                                _connection.Logger.LogInfoNormal("Name Format = {0}", name_format);

                                if ((!string.IsNullOrEmpty(name_format)) || (!string.IsNullOrEmpty(document_name)))
                                {
                                    // Example
                                    // {file-transaction reference}-DA-PROPOSED BRICK WALL-{unique#00}-{file number}

                                    // Another example
                                    // {file-transaction reference}{file number}-{unique number#00}-{free text}
                                    // 01-020-013-1-01-01-APPLIC

                                    _connection.Logger.LogInfoNormal("Transaction Reference: {0}", transaction_reference);

                                    // The transaction reference is substituted before the hyphen
                                    // clean-up, so hyphens inside the reference are also collapsed
                                    // where they repeat.
                                    name_format = name_format.Replace("{file-transaction reference}", transaction_reference);
                                    name_format = name_format.Replace("{free text}", document_name);
                                    name_format = CommonFunctions.ReplaceRegEx(name_format, "-+", "-", true);
                                    name_format = CommonFunctions.ReplaceRegEx(name_format, @"^-|-$", "", true);

                                    _connection.Logger.LogInfoNormal("New Name Format: {0}", name_format);

                                    if (!string.IsNullOrEmpty(name_format))
                                    {
                                        int next_unique_number = 1;
                                        const int ITERATION_LIMIT = 10;
                                        string type_id;
                                        string candidate_name;

                                        // Keep iterating using the next unique number until a valid document name has been obtained.
                                        do
                                        {
                                            _connection.Logger.LogInfoDetail("Checking if document name unique number '{0}' is available", next_unique_number);
                                            // Numbering starts at 1 on this path, so the
                                            // candidates run from "01" to "09", one fewer than in
                                            // the workgroup path.
                                            candidate_name = name_format.Replace("{unique number#00}", string.Format("{0:00}", next_unique_number));
                                            type_id = GetFolderID(parent_id, candidate_name, "A", false);
                                            next_unique_number++;

                                        } while ((type_id != "") && (next_unique_number < ITERATION_LIMIT));

                                        if (string.IsNullOrEmpty(type_id))
                                        {
                                            document_name = candidate_name;
                                            _connection.Logger.LogInfoNormal("Document Name has been formatted to: {0}", document_name);
                                            starting_directory_set = true;
                                        }
                                        else
                                        {
                                            _connection.Logger.LogUserErrorMessage("The specified document name cannot be formatted. No more unique numbers available...");
                                        }
                                    }
                                }
                                else
                                {
                                    _connection.Logger.LogUserErrorMessage("A document name must be entered as the selected Document Type does not have a designated name format");
                                }
                            }
                            else
                            {
                                _connection.Logger.LogUserErrorMessage("You do not have the required privileges to create a document in the destination container.");
                            }
                        }
                        else
                        {
                            _connection.Logger.LogUserErrorMessage("The destination Folder is invalid (possibly deleted). Inform Administrator.");
                        }
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("Failed to obtain RALROTRO File using Transaction Reference.");
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Unable to find parent upload folder. A valid RALROTRO Document Type is required.");
                }

                return starting_directory_set;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// This function is used to get parent using file field.
        /// </summary>
        /// <param name="field_name">The field name</param>
        /// <param name="document_type_id">The document type id</param>
        /// <param name="field_value">The field value</param>
        /// <param name="previous_search_details">previous search parameters</param>
        /// <returns>parentId, empty string otherwise.</returns>
        internal string GetParentByFileField(string field_name, string document_type_id, string field_value, ref SearchDetails previous_search_details)
        {
            string parentId;
            try
            {
                //Get the default file type for the file. 
                _connection.Logger.LogInfoNormal("Getting Default File Type");
                string default_file_type = GetDocumentTypeDefaultFileType(document_type_id);

                // Get the ID of the document to update.
                _connection.Logger.LogInfoNormal("Getting the File ID");
                string destination_file_id = GetFileIdByFieldValue(default_file_type, field_name, "is exactly", field_value, ref previous_search_details);

                if (!string.IsNullOrEmpty(destination_file_id))
                {
                    // Get the Default folder that the document is to be stored in.
                    _connection.Logger.LogInfoNormal("Getting the Document's Default Folder");
                    string default_sub_folder = GetDocumentTypeDefaultSubFolder(document_type_id);

                    // With no default sub-folder set, the document goes directly into the matched
                    // file.
                    if (string.IsNullOrEmpty(default_sub_folder))
                    {
                        parentId = destination_file_id;
                    }
                    else
                    {
                        // Obtain the the folder ID.
                        _connection.Logger.LogInfoNormal("Getting the Document's Default Folder ID");
                        parentId = GetSubFolderId(destination_file_id, default_sub_folder);
                    }
                }
                else
                {
                    _connection.Logger.LogInfoNormal("No Destination ID found");
                    parentId = "";
                }

                return parentId;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get default file type.
        /// </summary>
        /// <param name="document_type_id">The document type id</param>
        /// <returns>document_default_file_type</returns>
        internal string GetDocumentTypeDefaultFileType(string document_type_id)
        {
            return GetCatalogueFieldValue(DOCUMENT_TYPE_CATALOGUE_NAME, DEFAULT_FILE_TYPE_FIELD_NAME, document_type_id);
        }

        /// <summary>
        /// This function is used to get the document default folder to centralise path logic. 
        /// </summary>
        /// <param name="document_type_id">The doc type ID</param>
        /// <returns>Document default folder if found, empty string otherwise</returns>
        internal string GetDocumentTypeDefaultSubFolder(string document_type_id)
        {
            return GetCatalogueFieldValue(DOCUMENT_TYPE_CATALOGUE_NAME, DEFAULT_FILE_SUBFOLDER_FIELD_NAME, document_type_id);
        }

        /// <summary>
        /// This function is used to get file ID by field value.
        /// </summary>
        /// <param name="file_catalogue_id">File catalogue id</param>
        /// <param name="search_field">Field name to search for</param>
        /// <param name="query_operator">The search query operator</param>
        /// <param name="field_value">The field value</param>
        /// <param name="previous_search_details">previous search parameters</param>
        /// <returns>id, if it is obtained, empty string otherwise</returns>
        internal string GetFileIdByFieldValue(string file_catalogue_id, string search_field, string query_operator, string field_value, ref SearchDetails previous_search_details)
        {
            bool db_hit = true;
            string id = "";
            StringBuilder id_buffer;
            string search_string;
            int return_code;
            int num_results = 0;

            try
            {
                // Check to see if last search is identical and return the existing ID.
                if (PriraTor.PluginUtils.Common.ExtensionMethods.NonNull(previous_search_details.FileCatalogueId).Equals(file_catalogue_id) &&
                    PriraTor.PluginUtils.Common.ExtensionMethods.NonNull(previous_search_details.SearchField).Equals(search_field) &&
                    PriraTor.PluginUtils.Common.ExtensionMethods.NonNull(previous_search_details.QueryOperator).Equals(query_operator) &&
                    PriraTor.PluginUtils.Common.ExtensionMethods.NonNull(previous_search_details.FieldValue).Equals(field_value))
                {
                    id = previous_search_details.ReturnId;

                    _connection.Logger.LogInfoNormal("Using last file search result: {0}", id);

                    db_hit = false;
                }

                // Database hit required, previous search parameters changed...
                if (db_hit)
                {
                    // Search for the destination file.
                    id_buffer = new StringBuilder(new string('\0', FIELD_BUFFER_2000));

                    // The search is limited to files in the given catalogue whose "date closed" is
                    // blank, so closed files never match.
                    search_string = string.Format("\"catalogue\" \"is\" \"{0}\" and \"{1}\" \"{2}\" \"{3}\" and \"date closed\" \"is blank\" \"\"", file_catalogue_id, search_field, query_operator, field_value);
                    _connection.Logger.LogInfoDetail("File search query = {0}", search_string);

                    // A maximum of 2 is enough to tell a single match from several.
                    return_code = (ObjectiveAPI.ObjPBSearchObject("file", search_string, 2, id_buffer, id_buffer.Capacity, ref num_results));

                    _connection.Logger.LogInfoDetail("Results count = {0}", num_results);


                    if (return_code == 0)
                    {
                        // The details of the previous search are replaced only after exactly one
                        // match. A failed search leaves the last good entry in place for the next
                        // call.
                        if (num_results == 1)
                        {
                            // Update previous search parameters.
                            previous_search_details.FileCatalogueId = file_catalogue_id;
                            previous_search_details.SearchField = search_field;
                            previous_search_details.QueryOperator = query_operator;
                            previous_search_details.FieldValue = field_value;
                            previous_search_details.ReturnId = id_buffer.ToString();

                            id = id_buffer.ToString();
                        }
                        else
                        {
                            _connection.Logger.LogUserErrorMessage("Unable to find one and only one File which meets the entered criteria");
                            id = "";
                        }
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("An error has occurred while searching for file which meets the entered criteria");
                        id = "";
                    }
                }
                return id;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
        }

        /// <summary>
        /// This function is used to get child folder ID of its parent ID.
        /// </summary>
        /// <param name="parent_id">Parent id</param>
        /// <param name="folder_name">Folder name to get child folder Id</param>
        /// <returns>Child folder ID if it is obtained, empty string otherwise</returns>
        internal string GetChildFolderId(string parent_id, string folder_name)
        {

            int max_returned_objects = 5000;
            int count = 0;
            int child_handle = 0;
            int return_code;
            int buffer_length = FIELD_BUFFER_255;
            StringBuilder child_name_buffer;
            string child_name;
            StringBuilder child_ids_buffer;
            string[] ids;
            string return_id = "";
            try
            {
                _connection.Logger.LogInfoNormal("ParentID = {0}, FolderName = {1}", parent_id, folder_name);
                child_ids_buffer = new StringBuilder(new string('\0', LIST_BUFFER_25000));
                return_code = ObjectiveAPI.ObjPBGetObjectChildren(parent_id, max_returned_objects, child_ids_buffer, child_ids_buffer.Capacity, ref count);

                if (return_code == 0)
                {
                    if (count > 0)
                    {
                        ids = (child_ids_buffer.ToString()).Split(new char[1] { ',' });

                        // Loop around all sub-objects.
                        for (int i = 0; i < ids.Length; i++)
                        {
                            _connection.Logger.LogInfoNormal("Extended IDs {0}: {1}", i, ids[i]);
                            // Only children whose id starts with "f" or "q" are candidates for a
                            // sub-folder.
                            if (ids[i].StartsWith("f") || ids[i].StartsWith("q"))
                            {
                                ids[i] = ids[i] ?? "";
                                ObjectiveHelper.FreeObjectHandle(ref child_handle);
                                child_handle = ObjectiveAPI.ObjPBGetObjectHdl(ids[i].Trim());
                                child_name_buffer = new StringBuilder(new string('\0', buffer_length));
                                return_code = ObjectiveAPI.ObjPBGetObjectAttr(child_handle, "name", child_name_buffer, child_name_buffer.Capacity);
                                child_name = child_name_buffer.ToString();

                                _connection.Logger.LogInfoDetail("Return Code: {0} Child Name: {1}", return_code, child_name);

                                // Children whose name cannot be read are skipped instead of ending
                                // the search.
                                if (return_code == 0)
                                {
                                    _connection.Logger.LogInfoNormal("Sub Folder Name = {0}", child_name);
                                    if (folder_name.Equals(child_name, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        _connection.Logger.LogInfoNormal("Found Sub Folder {0}", folder_name);
                                        return_id = ids[i].Trim();
                                        _connection.Logger.LogInfoNormal("Sub Folder ID = {0}", return_id);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Error finding subfolders of [{0}]. {1}", parent_id, GetObjectiveError());
                }

                return return_id;

            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref child_handle);
            }
        }
        /// <summary>
        /// This function is used to get sub folder ID from the parent path.
        /// </summary>
        /// <param name="parent_id">Parent id</param>
        /// <param name="sub_path">Sub path</param>
        /// <returns>Destination sub folder Id if the parent folder can be located, empty string otherwise</returns>
        internal string GetSubFolderId(string parent_id, string sub_path)
        {
            string[] sub_folder_names;
            string destination_sub_folder_id = "";
            try
            {
                _connection.Logger.LogInfoNormal("ParentID = {0}, SubPath = {1}", parent_id, sub_path);
                // A path such as "A\B" is walked one level at a time from parent_id. Any missing
                // level gives "", not the deepest folder found.
                sub_folder_names = sub_path.Split('\\');
                string returned_folder_id = parent_id;
                for (int i = 0; i < sub_folder_names.Length; i++)
                {
                    returned_folder_id = GetChildFolderId(returned_folder_id, sub_folder_names[i]);
                    if (!string.IsNullOrEmpty(returned_folder_id))
                    {
                        destination_sub_folder_id = returned_folder_id;
                    }
                    else
                    {
                        _connection.Logger.LogWarnNormal("Sub folder could not be found");
                        destination_sub_folder_id = "";
                        break;
                    }
                }
                return destination_sub_folder_id;
            }
            catch (Exception e)
            {
                _connection.Logger.LogException(e);
                return "";
            }

        }
    }
}
