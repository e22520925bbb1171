/*
 * Resolves scanner batch names, document types and workgroups against the repository reached
 * through ObjectiveAPI, and picks the destination folder and final name for an uploaded document.
 * Document types and workgroups for a batch, and a name-to-ID list of scanner batches, are kept in
 * memory and mirrored in semicolon-separated text files under the common application data folder.
 * GetCachedDocumentTypes and GetCachedWorkgroups fill those lists, and the lookup methods call
 * them again whenever the batch name differs from the one recorded for the loaded list. Every
 * catalogue field read goes through GetCatalogueFieldValue, which finds the catalogue by name,
 * opens a catalogue handle and grows its buffer until the value fits. Destinations come from a
 * file number plus sub-folder path, a workgroup's allocation folder, or a file found by
 * transaction reference; the last two then number the document name until GetFolderID reports no
 * clash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PriraTor.PluginUtils.Common;
using ObjectivePlugin.Objective;
using ObjectivePlugin.Plugin;
using ObjectivePlugin.RalroTro.Exceptions;

namespace ObjectivePlugin.RalroTro
{
    /// <summary>
    /// One instance keeps per-batch state between calls: which batch the document-type and
    /// workgroup lists belong to, and every scanner batch ID resolved so far. Calls on one instance
    /// share and replace these lists, so lookups for different batches reload them in turn.
    /// </summary>
    class RalroTroScanning
    {
        /// <summary>
        /// Source of the logger and of ObjectiveHandler (current user ID, object names,
        /// Disconnect); the parameterless constructor leaves it null.
        /// </summary>
        private PluginConnection _connection;
        /// <summary>
        /// Replaced as a whole, never cleared in place, by GetDocTypeNames and by LoadCacheFile;
        /// read back by name in GetDocumentTypeIDFromDocumentTypeName.
        /// </summary>
        private List<DocumentType> _documentTypes;
        /// <summary>
        /// Batch name the current _documentTypes belongs to; a case-insensitive mismatch with the
        /// requested batch triggers a reload.
        /// </summary>
        private string _lastDocumentTypeBatchName;
        /// <summary>
        /// Replaced as a whole by GetWorkgroupNames and LoadCacheFile; searched by name in
        /// GetWorkgroupFolderId.
        /// </summary>
        private List<Workgroup> _workgroups;
        /// <summary>
        /// Batch name the current _workgroups belongs to; compared case-insensitively in
        /// GetWorkgroupFolderId to decide on a reload.
        /// </summary>
        private string _lastWorkgroupBatchName;
        /// <summary>
        /// Shared across all batches and backed by a single cache file; grows by one entry each
        /// time a batch name misses and the server search succeeds.
        /// </summary>
        private List<ScannerBatch> _scannerBatches;

        /// <summary>
        /// Object type names passed by name to the search and type-ID calls below.
        /// </summary>
        private const string AGENCY_TYPE_NAME = "Agency";
        private const string DOCUMENT_TYPE_TYPE_NAME = "Document Type";
        private const string SCANNER_BATCH_TYPE_NAME = "Scanner Batch";
        private const string WORKGROUP_TYPE_NAME = "Workgroup";

        /// <summary>
        /// Catalogue names resolved to IDs by a name search in GetCatalogueId on every field read.
        /// </summary>
        private const string DOCUMENT_TYPE_CATALOGUE_NAME = "Document Type Type Catalogue";
        private const string SCANNER_BATCH_CATALOGUE_NAME = "Scanner Batch Type Catalogue";
        private const string WORKGROUP_CATALOGUE_NAME = "Workgroup Type Catalogue";

        /// <summary>
        /// Catalogue field names read with GetCatalogueFieldValue; the same literal "Is Disabled"
        /// and "Work to be Allocated" also appear inside hand-built query strings.
        /// </summary>
        private const string IS_DISABLED_FIELD_NAME = "Is Disabled";
        private const string MANAGED_BY_FIELD_NAME = "Managed By";
        private const string DOCUMENT_TYPES_FIELD_NAME = "Document Types";
        private const string ADDITIONAL_DOC_TYPES_FIELD_NAME = "Additional Document Types";
        private const string DEFAULT_FILE_TYPE_FIELD_NAME = "Default File Type";
        private const string DEFAULT_FILE_SUBFOLDER_FIELD_NAME = "Default File Sub-Folder";
        private const string NAMING_FORMAT_FIELD_NAME = "Naming Format";
        private const string WORK_TO_BE_ALLOCATED_FIELD_NAME = "Work to be Allocated";

        /// <summary>
        /// Workgroups whose Work to be Allocated value equals this ID are left out of the workgroup
        /// search query.
        /// </summary>
        private const string TOP_LEVEL_FOLDER_ID = "fA00";

        /// <summary>
        /// Each StringBuilder below is built from a string of this many null characters so its
        /// Capacity, passed to the API as the buffer length, is at least that size;
        /// NAME_BUFFER_1000 also serves as the maximum result count of the workgroup search.
        /// </summary>
        private const int NAME_BUFFER_10000 = 10000;
        private const int NAME_BUFFER_1000 = 1000;
        private const int FIELD_BUFFER_2000 = 2000;
        private const int FIELD_BUFFER_255 = 255;
        private const int ID_BUFFER_7 = 7;
        private const int ERROR_BUFFER_255 = 255;
        private const int LIST_BUFFER_25000 = 25000;

        /// <summary>
        /// Returns the field itself, not a copy, so a reference taken earlier keeps pointing at the
        /// old list after a reload replaces it.
        /// </summary>
        public IReadOnlyList<DocumentType> DocumentTypes
        {
            get { return _documentTypes; }
        }

        public string LastDocumentTypeBatchName
        {
            get { return _lastDocumentTypeBatchName; }
        }

        public IReadOnlyList<Workgroup> Workgroups
        {
            get { return _workgroups; }
        }

        public string LastWorkgroupBatchName
        {
            get { return _lastWorkgroupBatchName; }
        }

        public IReadOnlyList<ScannerBatch> ScannerBatches
        {
            get { return _scannerBatches; }
        }

        /// <summary>
        /// Leaves every field null; any method that logs or touches the lists needs the connection
        /// constructor.
        /// </summary>
        internal RalroTroScanning()
        {
        }

        /// <summary>
        /// Starts with empty lists and empty batch names; because the last-batch names are "", a
        /// later call with an empty batch name compares equal and skips the reload in
        /// GetWorkgroupFolderId.
        /// </summary>
        internal RalroTroScanning(PluginConnection plugin_connection)
        {
            _connection = plugin_connection;
            _documentTypes = new List<DocumentType>();
            _lastDocumentTypeBatchName = "";
            _workgroups = new List<Workgroup>();
            _lastWorkgroupBatchName = "";
            _scannerBatches = new List<ScannerBatch>();
        }

        /// <summary>
        /// Populate cache with available doc types for a Liquid Office Scaning batch
        /// </summary>
        /// <param name="batch_name">The name of the scanner batch</param>
        /// <param name="refresh_cache">Refresh the cache</param>
        internal bool GetCachedDocumentTypes(string batch_name, bool refresh_cache)
        {
            // Determine which type of module the cache works for.
            string cacheFilePath = Path.Combine(GetCacheDirectory(), string.Format("PriraTor_QUANODEX_Cache_DT_{0}.TMP", batch_name));

            // Determine which mode we are processing in and process accordingly

            // No cache or refresh chosen
            if (refresh_cache || !File.Exists(cacheFilePath))
            {
                // Refresh path: GetDocTypeNames rebuilds the list and records the batch name, and
                // the return value then reflects only whether writing the cache file succeeded.
                // Exceptions from the batch and catalogue lookups are not caught here and reach
                // the caller.
                _connection.Logger.LogInfoNormal("Refreshing RALROTRO Cache");
                GetDocTypeNames(batch_name);
                return SaveCacheFile(_documentTypes, cacheFilePath);
            }

            // Use existing cache
            _connection.Logger.LogInfoNormal("Using RALROTRO Cache");
            // LoadCacheFile assigns a fresh empty list before reading, so on a read failure
            // _documentTypes is empty, false is returned and the recorded batch name is left
            // unchanged.
            if (!LoadCacheFile(cacheFilePath, out _documentTypes))
            {
                return false;
            }
            // Recorded before the emptiness check, so a later lookup for the same batch does not
            // reload even if the rebuild below fails.
            _lastDocumentTypeBatchName = batch_name;
            // LoadCacheFile never leaves the list null, so this is true exactly when the file held
            // no valid Id;Name line; such a file causes a server rebuild on every non-refresh call
            // for that batch until it gains entries.
            if (_documentTypes?.Any() == false)
            {
                _connection.Logger.LogWarnNormal("ELRILIO Cache file is empty");
                GetDocTypeNames(batch_name);
                return SaveCacheFile(_documentTypes, cacheFilePath);
            }
            return true;
        }

        /// <summary>
        /// Get cache location
        /// </summary>
        /// <returns></returns>
        private string GetCacheDirectory()
        {
            // Builds the folder from the machine-wide application data path plus fixed
            // sub-folders; both cache methods and the scanner batch cache combine their file names
            // with it.
            try
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FenbeVo", "PriraTor", "Cache", "RALROTRO");
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                // With "" here Path.Combine yields just the file name, which is then resolved
                // against the process's current directory.
                return "";
            }
        }

        /// <summary>
        /// Populate cache with available workgroups for a Liquid Office Scaning batch
        /// </summary>
        /// <param name="batch_name">The name of the scanner batch</param>
        /// <param name="refresh_cache">Refresh the cache</param>
        internal bool GetCachedWorkgroups(string batch_name, bool refresh_cache)
        {
            // Unlike GetCachedDocumentTypes, every failure except ScannerBatchNotFound is turned
            // into false by the catch below.
            bool result = true;

            try
            {
                // Determine which type of module the cache works for.
                string cacheFilePath = Path.Combine(GetCacheDirectory(), string.Format("PriraTor_RALROTRO_Cache_WG_{0}.TMP", batch_name));

                // A missing file is treated exactly like an explicit refresh request.
                refresh_cache = (refresh_cache || !File.Exists(cacheFilePath));

                // Determine which mode we are processing in and process accordingly

                // No cache or refresh chosen
                if (refresh_cache) {
                    // No cache or refresh chosen

                    _connection.Logger.LogInfoNormal("Refreshing RALROTRO Workgroup Cache");

                    // GetWorkgroupNames replaces _workgroups even when it returns false, so after
                    // a partial failure the in-memory list may be incomplete while the file on
                    // disk keeps its old content.
                    result = GetWorkgroupNames(batch_name);
                    if (result)
                    {
                        // The file is rewritten only after a fully successful rebuild.
                        result = SaveCacheFile(_workgroups, cacheFilePath);
                    }
                }
                else {
                    // Use existing cache
                    _connection.Logger.LogInfoNormal("Using RALROTRO Workgroup Cache");

                    // A read error returns false with _workgroups already reset to an empty list
                    // by LoadCacheFile.
                    result = LoadCacheFile(cacheFilePath, out _workgroups);
                    if (result)
                    {
                        _lastWorkgroupBatchName = batch_name;

                        // An empty cache file, for example one saved after a search that found no
                        // workgroups, triggers a rebuild from the server on each load.
                        if (_workgroups.Count == 0)
                        {
                            result = GetWorkgroupNames(batch_name);
                            _connection.Logger.LogWarnNormal("ELRILIO Cache file is empty");
                            if (result)
                            {
                                result = SaveCacheFile(_workgroups, cacheFilePath);
                            }
                        }
                    }                 
                    
                }

                return result;
            }
            catch (ScannerBatchNotFound)
            {
                // Batch lookup failures are rethrown so the caller can report the batch problem;
                // all other exceptions are logged and become false.
                throw;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return false;
            }

        }

        /// <summary>
        /// Gets workgroup names
        /// </summary>
        /// <param name="batch_name">The name of the scanner batch</param>
        /// <returns></returns>
        private bool GetWorkgroupNames(string batch_name)
        {
            // Becomes false on any API failure after the search, but _workgroups may already hold
            // the entries added before that point.
            var result = true;
            int handle = 0;
            try
            {
                // Get workgroups
                _workgroups = new List<Workgroup>();

                // Throws ScannerBatchNotFound when the name is unknown, ambiguous or not visible
                // to the user; the catch below rethrows it.
                string groupId = GetCachedScannerBatchIdByName(batch_name);
                _connection.Logger.LogInfoNormal("Batch ID = {0}", groupId);

                GetAgencyIdFromScannerBatch(groupId);

                // Returns "" on any error, in which case the query below is still built and run
                // with an empty ancestor group.
                string businessUnitId = GetManagedByBusinessUnit(groupId);

                // Finds enabled workgroups under the business unit, excluding those whose
                // allocation folder is TOP_LEVEL_FOLDER_ID. Values are inserted between double
                // quotes without escaping.
                string queryString = "\"ancestor group\" is \"" + businessUnitId + "\" and \"Work to be Allocated\" \"is not\" \"" + TOP_LEVEL_FOLDER_ID + "\" and \"Is Disabled\" is N";
                _connection.Logger.LogInfoDetail("Query string = {0}", queryString);

                var resultCount = 0;
                var stringBuilder = new StringBuilder(new string('\0', NAME_BUFFER_10000));
                // Up to NAME_BUFFER_1000 IDs are returned as one comma-separated string in the
                // 10000-character buffer; zero means success.
                if (ObjectiveAPI.ObjPBSearchObject(WORKGROUP_TYPE_NAME, queryString,NAME_BUFFER_1000,stringBuilder,stringBuilder.Capacity,ref resultCount)==0)
                {
                    _connection.Logger.LogInfoNormal("Query returned X number of results: {0}", resultCount);

                    // A successful search with no hits leaves result true and the list empty, so
                    // the caller saves an empty cache file.
                    if (resultCount > 0)
                    {
                        // RemoveEmptyEntries drops empty pieces such as those left by doubled or
                        // trailing commas, so each remaining piece is passed to GetWorkgroupName
                        // as an ID.
                        var workgroupIds = stringBuilder.ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                  
                        for (var id = 0; id < workgroupIds.Length; id++)
                        {
                            var workgroupName = GetWorkgroupName(workgroupIds[id]);
                            // IDs whose handle or name cannot be read come back as "" and are
                            // skipped, so the list keeps search order minus unreadable entries.
                            if (!string.IsNullOrEmpty(workgroupName))
                            {
                                _workgroups.Add(new Workgroup { Id = workgroupIds[id], Name = workgroupName });
                            }
                        }

                        stringBuilder = new StringBuilder(new string('\0', NAME_BUFFER_10000));
                        // The Workgroup type ID is fetched so the business unit's own type can be
                        // compared with it below.
                        if (ObjectiveAPI.ObjPBGetObjTypeIdByName(WORKGROUP_TYPE_NAME,stringBuilder,stringBuilder.Capacity)==0)
                        {
                            var workgroupTypeId = stringBuilder.ToString();
                            // Kept in the outer variable so the finally block frees it on every
                            // exit path.
                            handle = ObjectiveAPI.ObjPBGetObjectHdl(businessUnitId);
                            if (handle != 0)
                            {
                                stringBuilder = new StringBuilder(new string('\0', NAME_BUFFER_10000));
                                if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_type_definition", stringBuilder, stringBuilder.Capacity)==0)
                                {
                                    // The business unit is added as a workgroup too, but only when
                                    // its type definition is the Workgroup type.
                                    if (stringBuilder.ToString() == workgroupTypeId)
                                    {
                                        var workgroupName = GetWorkgroupName(businessUnitId);
                                        if (!string.IsNullOrEmpty(workgroupName))
                                        {
                                            _workgroups.Add(new Workgroup { Id = businessUnitId, Name = workgroupName });
                                        }
                                    }
                                }
                                else
                                {
                                    // The failures here happen after the search results were
                                    // added, so false is returned with a partly filled list.
                                    _connection.Logger.LogUserErrorMessage("Failed to get type definition of {0}", businessUnitId);
                                    result = false;
                                }
                            }
                            else
                            {
                                _connection.Logger.LogUserErrorMessage("Failed to get handle on group: {0}", businessUnitId);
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
                    // The search itself failed, so the list stays empty; the message names the
                    // business unit that was searched under.
                    _connection.Logger.LogUserErrorMessage("Failed to find workgroups for [{0}]", businessUnitId);
                    result = false;
                }

                return result;
            }
            catch (ScannerBatchNotFound)
            {
                throw;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return false;
            }
            finally
            {
                // handle stays 0 when no object was opened.
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }
        }

        /// <summary>
        /// Gets document type names
        /// </summary>
        /// <param name="batch_name">The name of the scanner batch</param>
        private void GetDocTypeNames(string batch_name)
        {
            // A fresh list replaces the old one before any lookup, so an exception below leaves
            // _documentTypes empty or partial while _lastDocumentTypeBatchName still names the
            // previous batch.
            _documentTypes = new List<DocumentType>();
            var scannerBatchId = GetCachedScannerBatchIdByName(batch_name);
            _connection.Logger.LogInfoNormal("Batch ID = {0}", scannerBatchId);

            // Catalogue errors while reading the batch's type lists are not caught here and abort
            // the whole rebuild.
            var documentTypeIds = GetScannerBatchDocumentTypeIds(scannerBatchId);
            _connection.Logger.LogInfoNormal("Document Types = {0}",string.Join(",",documentTypeIds));

            // Only GetDocumentTypeNameError is caught per item: disabled types, types the user
            // cannot see and unreadable names are logged and skipped. A catalogue error from the
            // disabled check is a different exception type and stops the loop.
            foreach (var documentTypeId in documentTypeIds)
            {
                try
                {
                    var documentTypeName = GetDocTypeNameWithSomeChecking(documentTypeId);
                    // An empty name is not stored, so the type cannot be found by name later.
                    if (!string.IsNullOrEmpty(documentTypeName))
                    {
                        _documentTypes.Add(new DocumentType { Id = documentTypeId, Name = documentTypeName });
                    }
                }
                catch (GetDocumentTypeNameError ex)
                {
                    _connection.Logger.LogWarnNormal(ex.Message);
                }
            }

            // Set only after the loop completes, so a rebuild that throws leaves the old batch
            // name recorded.
            _lastDocumentTypeBatchName = batch_name;
        }

        /// <summary>
        /// Returns the batch ID, trying the in-memory list first, then the shared cache file, then
        /// a server search whose result is appended to both.
        /// </summary>
        private string GetCachedScannerBatchIdByName(string batch_name)
        {
            var cacheFilePath = Path.Combine(GetCacheDirectory(), "PriraTor_RALROTRO_Cache_BA.TMP");
            // The file is read only while the list is empty; once it holds an entry, later calls
            // use memory only.
            if (_scannerBatches == null || _scannerBatches.Count == 0)
            {
                // A failed read leaves an empty list, so the lookup falls through to the server
                // search.
                LoadCacheFile(cacheFilePath, out _scannerBatches);
            }

            // Matches the name as passed, before any trimming, case-insensitively in the current
            // culture; the first matching entry wins.
            var matching = _scannerBatches?.Find(i => string.Equals(i.Name, batch_name, StringComparison.CurrentCultureIgnoreCase));
            if (matching != null)
            {
                _connection.Logger.LogInfoDetail("Found scanner batch '" + matching.Name + "' (Id='" + matching.Id + "') in cache");
                return matching.Id;
            }

            _connection.Logger.LogInfoNormal("Batch name '{0}' not found in cache", batch_name);
            // Throws ScannerBatchNotFound on any search or permission problem, in which case
            // nothing is added to the cache.
            var groupId = GetScannerBatchIdByName(batch_name, _connection.ObjectiveHandler.CurrentUserID);
            if (_scannerBatches == null)
            {
                _scannerBatches = new List<ScannerBatch>();
            }
            // Stored under the untrimmed name the caller passed, because GetScannerBatchIdByName
            // only changes its own copy; the next lookup with the same text then hits the cache.
            _scannerBatches.Add(new ScannerBatch() { Id = groupId, Name = batch_name });
            // Rewrites the whole file with every known batch; a write failure is only logged.
            SaveCacheFile(_scannerBatches, cacheFilePath);
            return groupId;
        }

        /// <summary>
        /// Get scanner batch by name.
        /// </summary>
        /// <param name="batch_name">The name of the scanner batch.</param>
        /// <param name="current_user_id">ID of the currently logged in user.</param>
        private string GetScannerBatchIdByName(string batch_name, string current_user_id)
        {
            // Normalises the name before searching: "  Batch (North) " becomes "Batch North".
            batch_name = batch_name.Trim();
            batch_name = batch_name.Replace("(", "");
            batch_name = batch_name.Replace(")", "");

            _connection.Logger.LogInfoDetail("Batch Name = {0}", batch_name);

            var groupIdBuffer = new StringBuilder(new string('\0', NAME_BUFFER_1000));
            // Searches for an exact, enabled match; the name is placed between double quotes
            // without escaping.
            var queryString = "name \"is exactly\" \"" + batch_name + "\" and \"Is Disabled\" is N";
            int resultCount = 0;

            _connection.Logger.LogInfoNormal("Scanner batch search query = {0}", queryString);
            
            // A maximum of 2 results is enough to tell a unique hit from an ambiguous one.
            var result = ObjectiveAPI.ObjPBSearchObject(SCANNER_BATCH_TYPE_NAME, queryString, 2, groupIdBuffer, groupIdBuffer.Capacity, ref resultCount);
            
            _connection.Logger.LogInfoNormal("Results count = {0}", resultCount);

            // Four failure cases each throw ScannerBatchNotFound with its own reason: search
            // error, no hit, more than one hit, and no CanSee permission.
            if (result != 0)
            {
                throw new ScannerBatchNotFound(batch_name, "search failed. Error=" + ObjectiveHelper.GetApiErrorMessage());
            }

            if (resultCount == 0)
            {
                throw new ScannerBatchNotFound(batch_name, "search returned 0 results");
            }

            if (resultCount > 1)
            {
                throw new ScannerBatchNotFound(batch_name, "search returned ambiguous results");
            }

            // With exactly one hit the buffer holds a single ID.
            var groupId = groupIdBuffer.ToString(); 
            if (!ObjectiveHelper.UserHasPermission(groupId, current_user_id, PermissionTypes.CanSee))
            {
                throw new ScannerBatchNotFound(batch_name, "user has insufficient permissions");
            }

            return groupId;
        }

        /// <summary>
        /// Gets the Document Types for the specified Scanner Batch
        /// </summary>
        /// <param name="scanner_batch_id">The ID of the selected Scanner Batch</param>
        /// <returns>The Document Types which are enabled and available for the selected Scanner Batch</returns>
        private List<string> GetScannerBatchDocumentTypeIds(string scanner_batch_id)
        {
            // The main list is read as a multi-value field, the additional list as a single-value
            // field; both are split on commas. Example: "d1,d2" and ",d3" give d1, d2, d3 after
            // empty entries are dropped.
            var documentTypes = GetCatalogueFieldValue(SCANNER_BATCH_CATALOGUE_NAME, DOCUMENT_TYPES_FIELD_NAME, scanner_batch_id, true)?.Split(new char[] { ',' }) ?? new string[0];
            var additionalDocTypes = GetCatalogueFieldValue(SCANNER_BATCH_CATALOGUE_NAME, ADDITIONAL_DOC_TYPES_FIELD_NAME, scanner_batch_id)?.Split(new char[] { ',' }) ?? new string[0];
            // Duplicates are kept, so an ID present in both lists is looked up twice and added
            // twice.
            return documentTypes.Concat(additionalDocTypes).Where(i => !string.IsNullOrEmpty(i)).ToList();
        }

        /// <summary>
        /// Reads one field of one object in the named catalogue and returns its text; it throws
        /// CatalogueNotFound or GetCatalogueFieldValueError instead of returning an empty value on
        /// failure.
        /// </summary>
        private string GetCatalogueFieldValue(string catalogue_name, string field_name, string object_id,
            bool is_multi_value_field = false)
        {
            // The catalogue is searched by name on every call, so each field read costs a search
            // plus a handle.
            var catalogueId = GetCatalogueId(catalogue_name);

            var objectHandle = ObjectiveAPI.ObjPBGetCatHandle(object_id, catalogueId);
            // Zero or negative means no handle, and nothing needs freeing yet.
            if (objectHandle <= 0)
            {
                throw new GetCatalogueFieldValueError(field_name, "get catalogue handle failed. Error=" + ObjectiveHelper.GetApiErrorMessage());
            }

            try
            {
                // resize buffer till you make it work
                var fieldValueBufferSize = FIELD_BUFFER_2000;
                // Starts at FIELD_BUFFER_2000 characters.
                var fieldValueBuilder = new StringBuilder(new string('\0', fieldValueBufferSize));
                int bufferResult = 0;

                do
                {
                    if (is_multi_value_field)
                    {
                        bufferResult = ObjectiveAPI.ObjPBGetCatFieldValueMV(objectHandle, field_name, fieldValueBuilder, fieldValueBuilder.Capacity);
                    }
                    else
                    {
                        bufferResult = ObjectiveAPI.ObjPBGetCatFieldValue(objectHandle, field_name, fieldValueBuilder, fieldValueBuilder.Capacity);
                    }

                    // A return of 1 means the buffer was too small: it grows by 2000 each round
                    // (2000, 4000, 6000, …) with no upper limit until the value fits.
                    if (bufferResult == 1)
                    {
                        fieldValueBufferSize += FIELD_BUFFER_2000;
                        _connection.Logger.LogInfoNormal("Buffer too small, increasing size to {0}", fieldValueBufferSize, bufferResult);
                        fieldValueBuilder = new StringBuilder(new string('\0', fieldValueBufferSize));
                    }

                } while (bufferResult == 1);

                // Negative values are errors; any other value except 1 is taken as success and the
                // buffer text is returned.
                if (bufferResult < 0)
                {
                    throw new GetCatalogueFieldValueError(field_name, "server returned an error. Error=" + ObjectiveHelper.GetApiErrorMessage());
                }

                return fieldValueBuilder.ToString();
            }
            finally
            {
                // Frees the catalogue handle on both the normal and the exception path.
                ObjectiveHelper.FreeObjectHandle(ref objectHandle);
            }
        }
        /// <summary>
        /// Returns the API's last error text, or "" if it cannot be read; used to enrich the log
        /// message in GetChildFolderId.
        /// </summary>
        private string GetObjectiveError()
        {
            try
            {
                var errorBuilder = new StringBuilder(new string('\0', ERROR_BUFFER_255));
                if (ObjectiveAPI.ObjPBGetErrorMsg(errorBuilder, errorBuilder.Capacity) == 0)
                    return errorBuilder.ToString();
                return "";
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }

        private string GetCatalogueId(string catalogue_name)
        {
            _connection.Logger.LogInfoNormal("Determining catalogue type");

            // The catalogue object type name is looked up from the fixed ID passed here before the
            // catalogue itself can be searched.
            var catalogueTypeId = _connection.ObjectiveHandler.GetObjectNameUsingID("dotdA25", true);
            var queryString = "name \"is exactly\" \"" + catalogue_name + "\"";

            var catalogueIdBuffer = new StringBuilder(new string('\0', NAME_BUFFER_1000));
            var resultCount = 0;
            _connection.Logger.LogInfoNormal("Executing search for catalogue: {0}", queryString);

            // A maximum of 2 results again separates a unique match from an ambiguous one.
            var result = ObjectiveAPI.ObjPBSearchObject(catalogueTypeId, queryString, 2, catalogueIdBuffer, catalogueIdBuffer.Capacity, ref resultCount);
            _connection.Logger.LogInfoNormal("Num results = {0}", resultCount);

            // Each failure throws CatalogueNotFound; callers that rethrow it let a missing
            // catalogue reach the caller instead of becoming an empty value.
            if (result != 0)
            {
                throw new CatalogueNotFound(catalogue_name, "search failed. Error=" + ObjectiveHelper.GetApiErrorMessage());
            }

            if (resultCount == 0)
            {
                throw new CatalogueNotFound(catalogue_name, "search return 0 results");
            }

            if (resultCount > 1)
            {
                throw new CatalogueNotFound(catalogue_name, "search return ambiguous results");
            }

            return catalogueIdBuffer.ToString();
        }

        /// <summary>
        /// Checks run in order: disabled flag, CanSee permission, then the name read. The first
        /// three failures throw GetDocumentTypeNameError, while catalogue errors throw their own
        /// types.
        /// </summary>
        private string GetDocTypeNameWithSomeChecking(string doc_type_id)
        {
            // Ensure Document Type is Enabled
            if (GetCatalogueFieldValue(DOCUMENT_TYPE_CATALOGUE_NAME, IS_DISABLED_FIELD_NAME, doc_type_id) == "Y")
            {
                // Only an exact "Y" counts as disabled; blank or any other value passes.
                throw new GetDocumentTypeNameError(doc_type_id, "Document Type is disabled");
            }

            // Ensure user has permission
            if (!ObjectiveHelper.UserHasPermission(doc_type_id, _connection.ObjectiveHandler.CurrentUserID,PermissionTypes.CanSee))
            {
                throw new GetDocumentTypeNameError(doc_type_id, "User has insuffient privileges");
            }

            // Zero means no handle was opened, so the throw happens before the try and nothing is
            // freed.
            var objectHandle = ObjectiveAPI.ObjPBGetObjectHdl(doc_type_id);
            if (objectHandle == 0)
            {
                throw new GetDocumentTypeNameError(doc_type_id, "get object handle failed. Error=" + ObjectiveHelper.GetApiErrorMessage());
            }

            try
            {
                var nameBuilder = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                if (ObjectiveAPI.ObjPBGetObjectAttr(objectHandle, "name", nameBuilder, nameBuilder.Capacity) != 0)
                {
                    throw new GetDocumentTypeNameError(doc_type_id, "get object attribute failed. Error=" + ObjectiveHelper.GetApiErrorMessage());
                }

                var documentTypeName = nameBuilder.ToString();
                _connection.Logger.LogInfoNormal("Document Type Name = {0}", documentTypeName);
                return documentTypeName;
            }
            finally
            {
                // Frees the handle whether the name read succeeded or threw.
                ObjectiveHelper.FreeObjectHandle(ref objectHandle);
            }
        }
        /// <summary>
        /// Parses a cache file into items, one "Id;Name" line per item; a missing file counts as
        /// success with an empty list.
        /// </summary>
        private bool LoadCacheFile<TItem>(string cache_path, out List<TItem> items) where TItem : ICacheItem, new ()
        {
            // Assigned before the try, so callers always get a non-null list, even when the read
            // fails.
            items = new List<TItem>();

            try
            {
                if (File.Exists(cache_path))
                {
                    _connection.Logger.LogInfoDetail("Found cache file at {0}", cache_path);
                    var cache_lines = ArrayUtil.RemoveEmptyValues(File.ReadAllLines(cache_path));
                    foreach (string con in cache_lines)
                    {
                        // Only lines with exactly two parts are kept: "g1;Team" gives Id g1 and
                        // Name Team, "g1;" gives an empty Name, and "g1;Team;A" is skipped.
                        string[] item = con.Split(new char[] { ';' });
                        if (item.Length == 2)
                        {
                            items.Add(new TItem { Id = item[0], Name = item[1] });
                        }
                    }
                }
                return true; 
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Overwrites the cache file with one "Id;Name" line per item, the format LoadCacheFile
        /// reads back; a name containing ';' will not load again.
        /// </summary>
        private bool SaveCacheFile(IEnumerable<ICacheItem> items, string cache_path)
        {
            try
            {
                // The cache directory is created first, so the first save on a machine does not
                // fail for a missing folder.
                var directory = Directory.GetParent(cache_path);
                Directory.CreateDirectory(directory.ToString());
                // false opens the file for overwrite, so the previous content is truncated before
                // the write starts.
                using (StreamWriter outputFile = new StreamWriter(cache_path, false))
                {
                    // With a null items the count logs 0 but the loop then throws; the catch
                    // returns false, leaving an empty file behind.
                    var count = items != null ? items.Count() : 0;
                    _connection.Logger.LogInfoNormal($"Saving {count} items to cach file '{cache_path}'");

                    foreach (ICacheItem contextItem in items)
                        outputFile.WriteLine(contextItem.Id + ";" + contextItem.Name);
                }

                return true;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Gets managed by agency by extracting business unit from scanner batch attribute
        /// </summary>
        /// <returns>Agency Id</returns>
        private string GetAgencyIdFromScannerBatch(string scanner_batch_id)
        {
            // Walks up the parent chain from the batch's Managed By group until it reaches an
            // object whose type definition equals the Agency type ID, and returns that object's
            // ID.
            var businessUnit = "";
            var handle = 0;

            try
            {
                var nameBuilder = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                // The Agency type ID is the target the loop below compares against.
                if (ObjectiveAPI.ObjPBGetObjTypeIdByName(AGENCY_TYPE_NAME, nameBuilder, nameBuilder.Capacity) == 0)
                {
                    var groupTypeId = nameBuilder.ToString();

                    // Catalogue errors thrown here are caught at the end of the method and turn
                    // into "".
                    businessUnit = GetCatalogueFieldValue(SCANNER_BATCH_CATALOGUE_NAME, MANAGED_BY_FIELD_NAME, scanner_batch_id);
                    
                    handle = ObjectiveAPI.ObjPBGetObjectHdl(businessUnit);
                    if (handle != 0)
                    {
                        nameBuilder = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                        if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_type_definition", nameBuilder, nameBuilder.Capacity) == 0)
                        {
                            var businessUnitTypeId = nameBuilder.ToString();

                            // Each round reads id_parent, moves the handle to the parent and reads
                            // its type. Example: team → division → agency takes two rounds. The
                            // loop stops only on a match or on a logged read failure, and then
                            // returns the last group reached.
                            while (businessUnitTypeId != groupTypeId)
                            {
                                nameBuilder = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                                if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_parent", nameBuilder, nameBuilder.Capacity) == 0)
                                {
                                    businessUnit = nameBuilder.ToString();
                                    // The current handle is freed before the parent is opened, so
                                    // at most one handle is held at a time.
                                    ObjectiveHelper.FreeObjectHandle(ref handle);
                                    handle = ObjectiveAPI.ObjPBGetObjectHdl(businessUnit);
                                    if (handle != 0)
                                    {
                                        nameBuilder = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                                        if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_type_definition", nameBuilder, nameBuilder.Capacity) == 0)
                                        {
                                            businessUnitTypeId = nameBuilder.ToString();
                                        }
                                        else
                                        {
                                            _connection.Logger.LogUserErrorMessage("Failed to get type definition of group {0}", businessUnit);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        _connection.Logger.LogUserErrorMessage("Failed to get handle on group: {0}", businessUnit);
                                        break;
                                    }
                                }
                                else
                                {
                                    _connection.Logger.LogUserErrorMessage("Failed to get parent of group: {0}", businessUnit);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            _connection.Logger.LogUserErrorMessage("Failed to get type definition of group {0}", businessUnit);
                        }
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("Failed to get handle on group: {0}", businessUnit);
                    }
                }
                else
                {
                    _connection.Logger.LogUserErrorMessage("Failed to get type definition catalogue of Agency");
                }

                return businessUnit;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
            finally
            {
                // Frees whichever handle the walk ended on.
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }
        }

        /// <summary>
        /// Reads the batch's Managed By value and turns any error, including a missing catalogue,
        /// into "" so GetWorkgroupNames can continue.
        /// </summary>
        private string GetManagedByBusinessUnit(string scanner_batch_id)
        {
            try
            {
                return GetCatalogueFieldValue(SCANNER_BATCH_CATALOGUE_NAME, MANAGED_BY_FIELD_NAME, scanner_batch_id);
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Returns the object's name, or "" when the handle or the name cannot be read; callers
        /// treat "" as a reason to skip the ID.
        /// </summary>
        private string GetWorkgroupName(string group_id)
        {
            var handle = 0;
            try
            {
                handle = ObjectiveAPI.ObjPBGetObjectHdl(group_id);
                if (handle != 0)
                {
                    var nameBuilder = new StringBuilder(new string('\0', NAME_BUFFER_10000));
                    if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "name", nameBuilder, nameBuilder.Capacity) == 0)
                    {
                        return nameBuilder.ToString();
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
                return "";
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }
        }

        /// <summary>
        /// With a batch name, the type name must belong to that batch's cached types; without one
        /// it is searched across all document types.
        /// </summary>
        internal string GetDocumentTypeIDFromDocumentTypeName(string batch_name, string type_name)
        {
            try
            {
                if (!string.IsNullOrEmpty(batch_name))
                {
                    // DT must be part of the currently sent batch, otherwise user may search anything. Document type naming structures are not visible.
                    if (!_lastDocumentTypeBatchName.Equals(batch_name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Loads from the cache file rather than forcing a refresh; if loading
                        // fails the list may be empty, and the search below then returns "".
                        GetCachedDocumentTypes(batch_name, false);
                    }

                    // Case-insensitive match in the current culture; the first entry with that
                    // name wins.
                    var matching = _documentTypes?.Find(i => string.Equals(i.Name, type_name, StringComparison.CurrentCultureIgnoreCase));
                    if (matching != null)
                    {
                        _connection.Logger.LogInfoNormal("Found document type '" + matching.Name + "' (Id='" + matching.Id + "') in cache");
                        return matching.Id;
                    }

                    _connection.Logger.LogErrorSevere("Error in GetDocumentTypeIDFromDocumentTypeName - Failed to find type ID for name: {0}", type_name);
                    return "";
                }
                else
                {
                    // Can Occur from Document Import, when the user still has to select the actual scanning batch.
                    _connection.Logger.LogInfoNormal("Getting Document Type with no Batch");

                    string typeId = GetDocumentTypeId(type_name);
                    _connection.Logger.LogInfoDetail("Type ID: {0}", typeId);
                    return typeId;
                }
            }
            catch (CatalogueNotFound)
            {
                // A missing catalogue or batch is rethrown to the caller; every other error is
                // logged and returns "".
                throw;
            }
            catch (ScannerBatchNotFound)
            {
                throw;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Searches all document types by exact name and returns the ID only for exactly one hit.
        /// </summary>
        internal string GetDocumentTypeId(string type_name)
        {
            try
            {
                var queryString = "name \"is exactly\" \"" + type_name + "\"";
                var documentTypeIdBuffer= new StringBuilder(new string('\0', NAME_BUFFER_1000));
                var result_count = 0;

                _connection.Logger.LogInfoDetail("Document type search query = {0}", queryString);

                // The call's return code is not inspected; result_count starts at 0, and 0 or 2
                // results (the maximum requested) both give "".
                ObjectiveAPI.ObjPBSearchObject(DOCUMENT_TYPE_TYPE_NAME, queryString, 2, documentTypeIdBuffer,
                    documentTypeIdBuffer.Capacity, ref result_count);
                _connection.Logger.LogInfoDetail("Results count = {0}", result_count);

                if (result_count == 1)
                {
                    return documentTypeIdBuffer.ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Reads the id_type_catalogue attribute of the given object and returns "" on any failure.
        /// </summary>
        internal string GetObjectTypeCatalogueId(string sub_type_id)
        {
            var handle = 0;
            try
            {
                var nameBuilder = new StringBuilder(new string('\0', NAME_BUFFER_1000));
                handle = ObjectiveAPI.ObjPBGetObjectHdl(sub_type_id);
                if (handle != 0)
                {
                    if (ObjectiveAPI.ObjPBGetObjectAttr(handle, "id_type_catalogue", nameBuilder, nameBuilder.Capacity) == 0)
                    {
                        return nameBuilder.ToString();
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
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }
        }

        /// <summary>
        /// Expects "fileNumber\part1\part2": exactly three backslash-separated parts, for example
        /// "X-123\Correspondence\Incoming". On success parent_id receives the folder ID.
        /// </summary>
        internal bool GetParentUsingElrilioFileSearch(string input_value, ref string parent_id)
        {
            const string terminator = "\\";
            var result = true;

            try
            {
                _connection.Logger.LogInfoNormal("Extracting RALROTRO File value: {0}",input_value);
                var inputBits = input_value.Split(new string[] { terminator }, StringSplitOptions.None);
                // Two or four parts, for example "X-123\A" or "X-123\A\B\C", fail here.
                if (inputBits.Length == 3)
                {
                    var fileNumber = inputBits[0];
                    // The sub-folder is rebuilt with its separator, so an empty third part leaves
                    // a trailing backslash; GetElrilioFileFolderId reads that as a single-level
                    // path.
                    var subFolder = string.Format("{0}{1}{2}", inputBits[1], terminator, inputBits[2]);

                    // subFolder always contains the separator, so in practice only an empty file
                    // number fails this check.
                    if (!string.IsNullOrEmpty(fileNumber) && !string.IsNullOrEmpty(subFolder))
                    {
                        _connection.Logger.LogInfoNormal("Attempting to validate RALROTRO File: {0}", fileNumber);

                        // parent_id is overwritten through the ref even when the lookup returns
                        // "".
                        parent_id = GetElrilioFileFolderId(fileNumber, subFolder);
                        _connection.Logger.LogInfoNormal("RALROTRO Folder ID =  {0}", parent_id);

                        if (string.IsNullOrEmpty(parent_id))
                        {
                            _connection.Logger.LogUserErrorMessage("Search for RALROTRO File '{0}' failed to return a subfolder ID.", fileNumber);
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
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Searches Elrilio WTBA for the Folder ID using the File Number and SubFolder Path
        /// </summary>
        /// <param name="file_number">The Elrilio File Number used to perform a search on the ElriLio File</param>
        /// <param name="subfolder_name">The Elrilio  used subfolder path to traverse within a file to the destination folder</param>
        /// <returns>Elrilio Folder ID</returns>
        internal string GetElrilioFileFolderId(string file_number, string subfolder_name)
        {          
            const string searchPathTerminator = "\\";

            try
            {               
                // Returns "" when the number cannot be converted, which leads to the format error
                // branch below.
                var elrilioFileNumber = ExtractElrilioFileNumber(file_number);
                if (!string.IsNullOrEmpty(elrilioFileNumber))
                {                  
                    _connection.Logger.LogInfoNormal("Searching for the Folder ID using the File Number: {0}", elrilioFileNumber);
                    var elrilioFileFolderId = GetElrilioFolderIdFromFileNumber(elrilioFileNumber);                    

                    if (!string.IsNullOrEmpty(elrilioFileFolderId))
                    {
                        string result;

                        // Statement used to determine if attribute is blank, or is a direct path to a folder or is a hint to a subfolder.
                        if (subfolder_name.EndsWith(searchPathTerminator))
                        {
                            // Removes every backslash, not just the trailing one:
                            // "Correspondence\" becomes "Correspondence", and a direct call with
                            // "A\B\" would search for "AB".
                            _connection.Logger.LogInfoNormal("Checking If SubFolder(s) {0} Exists.", subfolder_name.Replace(searchPathTerminator, ""));
                            result = GetFolderID(elrilioFileFolderId, subfolder_name.Replace(searchPathTerminator, ""), "f", true);
                        }
                        else
                        {
                            // Only the first two segments are used. A value with no backslash
                            // leaves path[1] out of range; the exception is caught and ""
                            // returned.
                            var path = subfolder_name.Split(new char[] { '\\' });
                            _connection.Logger.LogInfoNormal("Checking If Subfolder(s) {0} exists within parent {1}.", path[0],elrilioFileFolderId);
                            result = GetFolderID(elrilioFileFolderId, path[0], "f", true);

                            // The second search runs even if the first level returned "" or "-1",
                            // using that value as the parent.
                            _connection.Logger.LogInfoNormal("Checking If Subfolder(s) {0} exists within parent {1}.", path[1],result);
                            result = GetFolderID(result, path[1], "f", true);
                        }

                        // "-1" from GetFolderID joins the not-found path below; "" means the last
                        // folder was not found and is returned without that logging.
                        if (result != "-1")
                        {
                            return (string.IsNullOrEmpty(result)) ? "" : result;
                        }                      
                    }

                    _connection.Logger.LogInfoNormal("Search for parent folder failed");
                    _connection.Logger.LogUserErrorMessage("ELRILIO file number not found");
                    // Closes the handler's session on this path; the other failure returns do not.
                    _connection.ObjectiveHandler.Disconnect();
                    return "";
                }
                else
                {
                    _connection.Logger.LogErrorSevere("ELRILIO file number is using an incorrect format");
                }

                return "";
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Pulls Child ID from the Parent Folder using the 'Name' attribute value and type prefix
        /// </summary>
        /// <param name="parent_folder_id">The parent folder in search of the child folder</param>
        /// <param name="folder_name">The folder name in the path recieved from Liquid Office</param>
        /// <param name="object_type">The type of Liquid Office object the folder will be</param>
        /// <param name="elrilio_fix">Flag used for specific instance where Elrilio have mispelling within Folder Name</param>
        /// <returns>The Folders ID</returns>
        internal string GetFolderID(string parent_folder_id, string folder_name, string object_type, bool elrilio_fix)
        {
            // Lists up to 5000 children of the parent into a 25000-character comma-separated
            // buffer and compares names of those whose ID starts with object_type.
            int default_children_buffer = 5000;
            var resultCount = 0;
            int handle = 0;          
            try
            {
                var allChildrenIds = new StringBuilder(new string('\0', LIST_BUFFER_25000));
                var allIds = ObjectiveAPI.ObjPBGetObjectChildren(parent_folder_id, default_children_buffer, allChildrenIds, allChildrenIds.Capacity, ref resultCount);

                if (allIds == 0)
                {
                    // An empty parent returns "" at the else branch, which the naming loops read
                    // as "name is free".
                    if (resultCount > 0)
                    {
                        _connection.Logger.LogInfoDetail("Parent folder contains '{0}' items", resultCount);

                        // Split all returned folders into array for processing
                        Array childrenIds = allChildrenIds.ToString().Split(new char[] { ',' });

                        var elrilioSearch = "";
                        for (int item = 0; item < childrenIds.Length; item++)
                        {
                            // The file-number path passes "f" and the naming loops pass "A" as the
                            // required first ID character. An empty piece, for example from a
                            // trailing comma, would make Substring throw; the catch then returns
                            // "".
                            _connection.Logger.LogInfoDetail("Item {0} ID: {1}", item + 1, childrenIds.GetValue(item));

                            // The fX handles a container
                            if (childrenIds.GetValue(item).ToString().Substring(0, 1) == object_type)
                            {
                                childrenIds.SetValue(childrenIds.GetValue(item) ?? "", item);
                                // The previous child's handle is freed before the next is opened;
                                // the last one is freed in finally.
                                ObjectiveHelper.FreeObjectHandle(ref handle);
                                handle = ObjectiveAPI.ObjPBGetObjectHdl(childrenIds.GetValue(item).ToString());
                                var childName = new StringBuilder(new string('\0', FIELD_BUFFER_255));
                                ObjectiveAPI.ObjPBGetObjectAttr(handle, "name", childName, childName.Capacity);
                                var childNameString = childName.ToString();

                                // The first child whose name matches case-insensitively wins, and
                                // its trimmed ID is returned.
                                if (childNameString.Equals(folder_name, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    elrilioSearch = childrenIds.GetValue(item).ToString().Trim();
                                    break;
                                }
                                
                                else if (elrilio_fix && childNameString.Equals("inquiries", StringComparison.CurrentCultureIgnoreCase)  && folder_name.Equals("enquiries", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    _connection.Logger.LogInfoDetail("Converting folder typo 'enquiries' to 'inquiries'");
                                    elrilioSearch = childrenIds.GetValue(item).ToString().Trim();
                                    break;
                                }
                                else if (elrilio_fix && childNameString.Equals("inquiries", StringComparison.CurrentCultureIgnoreCase) && folder_name.Equals("inquires", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    _connection.Logger.LogInfoDetail("Converting folder typo 'enquiries' to 'inquiries'");
                                    elrilioSearch = childrenIds.GetValue(item).ToString().Trim();
                                    break;
                                }
                                else if (elrilio_fix && childNameString.Equals("eer", StringComparison.CurrentCultureIgnoreCase) && folder_name.Equals("err", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    _connection.Logger.LogInfoDetail("Converting folder typo 'err' to 'eer'");
                                    elrilioSearch = childrenIds.GetValue(item).ToString().Trim();
                                    break;
                                }
                            }
                        }
                        return elrilioSearch;
                    }
                    else
                    {
                        _connection.Logger.LogInfoNormal("Parent folder '{0}' is empty", parent_folder_id);
                        return "";
                    }
                }
                _connection.Logger.LogWarnNormal("Search Parent Folder For Children Objects Failed");
                // Logs the API's error text; despite its name it throws nothing.
                HandleObjective70Error("Search Folder For Children Objects error");
                // "-1" is a sentinel distinct from "": GetElrilioFileFolderId checks for it,
                // while the unique-number loops treat it as a name clash and keep counting.
                return "-1";
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
            finally
            {
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }
        }

        /// <summary>
        /// Gets the error from Liquid Office Handle and generates custom exception
        /// </summary>
        /// <param name="start_error_message">The beginning of the exception message</param>
        internal void HandleObjective70Error(string start_error_message)
        {
            // Reads the last API error and logs it after the given prefix; a failure while reading
            // is logged and swallowed.
            try
            {
                var objError = new StringBuilder(new string('\0', ERROR_BUFFER_255));
                ObjectiveAPI.ObjPBGetErrorMsg(objError, objError.Capacity);
                _connection.Logger.LogErrorSevere("{0}: {1}", start_error_message, objError);
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Format ELRILIO File Number into Objective file naming format
        /// </summary>
        /// <param name="file_number">The attribute value passed through from Liquid Office</param>
        internal string ExtractElrilioFileNumber(string file_number)
        {
            // Splits on '-' and rebuilds the file number from the second part onwards; too few
            // parts throw an index error, which is caught and turned into "".
            try
            {
                // Split file number into parts
                var fileNumberParts = file_number.Split(new char[] { '-' });

                // A second part other than "1" is the file number itself: "ABC-000123" becomes
                // "123", and "ABC-000" becomes "", which the caller treats as a format error.
                if (fileNumberParts[1] != "1")
                {
                    // A second part that contains "/" is taken as is, without stripping
                    // zeros.
                    if (fileNumberParts[1].Contains("/"))
                        file_number = fileNumberParts[1];
                    else
                        file_number = System.Text.RegularExpressions.Regex.Replace(fileNumberParts[1], "^0+", "");
                }
                else
                {
                    // With a second part of exactly "1", four parts are required: "ABC-1-23-456"
                    // becomes "1-23/456"; "ABC-1-23" throws and yields "".
                    file_number = string.Format("{0}-{1}/{2}", fileNumberParts[1], fileNumberParts[2], fileNumberParts[3]);
                }


                _connection.Logger.LogInfoNormal("ELRILIO File Number = {0}", file_number);
                return file_number;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Locates file in Liquid Office using File Number
        /// </summary>
        /// <param name="file_number">The ELRILIO File Number used to perform a search on the ElriLio File</param>
        /// <returns>The Folder ID of the Elrilio File</returns>
        internal string GetElrilioFolderIdFromFileNumber(string file_number)
        {
            // Searches files by exact file number and returns the single hit's object ID, or ""
            // for none, several or any error.
            int resultHandle = 0;
            int resultID = 0;
            var maxResults = 10;
            var elrilioFolderId = "";
            var containerHdl = 0;

            try
            {
                _connection.Logger.LogInfoNormal("Running File Search Query");
                maxResults = 10;
                // maxResults is 10 so counts above one can be detected; resultID is compared below
                // as the result count, and resultHandle is freed in finally.
                var result = ObjectiveAPI.ObjPBSearchObject2("file", string.Format("\"file number\" \"is exactly\" \"{0}\"", file_number), maxResults, ref resultHandle, ref resultID);
                _connection.Logger.LogInfoNormal("Processing Initial File Search Query Result");

                if (result == 0)
                {
                    if (resultID == 1)
                    {
                        _connection.Logger.LogInfoNormal("Found 1 file that matches");

                        // Asks for result 1; if that call fails, elrilioFolderId stays "" and
                        // nothing is logged.
                        if (ObjectiveAPI.ObjPBGetSearchResult(resultHandle, 1,ref containerHdl)==0)
                        {
                            _connection.Logger.LogInfoNormal("Getting file details");
                            var nameBuffer = new StringBuilder(new string('\0', FIELD_BUFFER_255));
                            // id_object of the result is the folder ID handed to GetFolderID by
                            // the caller.
                            if (ObjectiveAPI.ObjPBGetObjectAttr(containerHdl, "id_object", nameBuffer, nameBuffer.Capacity) == 0)
                            {
                                elrilioFolderId = nameBuffer.ToString();
                            }
                            else
                            {
                                HandleObjective70Error("Search By File Number error");
                                elrilioFolderId = "";
                            }
                        }
                    }
                    else if (resultID > 1)
                    {
                        _connection.Logger.LogErrorSevere("Error in GetElrilioFolderIdFromFileNumber - Search By File Number error - more than 1 file found");
                        elrilioFolderId = "";
                    }
                    else if (resultID == 0)
                    {
                        _connection.Logger.LogErrorSevere("Error in GetElrilioFolderIdFromFileNumber - Search By File Number error - no files found");
                        elrilioFolderId = "";
                    }
                }
                else
                {
                    _connection.Logger.LogInfoNormal("Search For Parent Folder Failed");
                    HandleObjective70Error("Search By File Number error");
                    elrilioFolderId = "";
                }

                _connection.Logger.LogInfoNormal("ELRILIO Folder ID: {0}", elrilioFolderId);
                return elrilioFolderId;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
            finally
            {
                // Frees the search results on every path, including after exceptions.
                ObjectiveHelper.FreeSearchResults(ref resultHandle);
            }
        }

        /// <summary>
        /// Create the target destination for the document depending on upload type chosen
        /// </summary>
        /// <param name="workgroup_name">(optional) If required this is the Search Phrase or Workgroup Name</param>
        /// <param name="scanner_batch_name">The name of the scanning batch</param>
        /// <param name="document_type_id">The Document Type that is used to determine last unique number used</param>
        /// <param name="document_name">Document Name required for document name format 'free text' value</param>
        /// <param name="parent_id">(output) The ID of the upload container where the document will be uploaded</param>
        /// <returns>Boolean value representing the success of the binding process or not</returns>
        internal bool GetParentUsingWorkgroupDistribution(string workgroup_name, string scanner_batch_name, string document_type_id, ref string document_name, ref string parent_id)
        {
            string formatted_name;
            var result = false;
            string tmp_folder_id;

            try
            {
                // Without a document type there is no naming format to read, so the method stops
                // with a user message.
                if (!string.IsNullOrEmpty(document_type_id))
                {
                    _connection.Logger.LogInfoNormal("Obtaining parent using 'Workgroup' field value");
                    // Returns "" when the workgroup is unknown for the batch or its allocation
                    // folder cannot be read.
                    parent_id = GetParentByWorkgroupField(workgroup_name, scanner_batch_name);
                    _connection.Logger.LogInfoNormal("RALROTRO parent Folder ID = {0}", parent_id);

                    if (!string.IsNullOrEmpty(parent_id))
                    {
                        // The folder must still exist and the current user must have CanCreate on
                        // it before any name is built.
                        if (ObjectiveHelper.ObjectIsValid(parent_id))
                        {
                            // Get_PLA_GroupID ie Access Container for CanCreate
                            // Method Checks if user has correct access to destination containers to create Query
                            if (ObjectiveHelper.UserHasPermission(parent_id, _connection.ObjectiveHandler.CurrentUserID, PermissionTypes.CanCreate))
                            {
                                // A catalogue error here is caught below, logged and shown to the
                                // user, and the method returns false.
                                formatted_name = GetDocumentTypeNameFormat(document_type_id);
                                _connection.Logger.LogInfoDetail("Name Format = {0}", formatted_name);

                                // Must Continue with Unique number format
                                // Some checks for uniqueness or formatting are required
                                if (!string.IsNullOrEmpty(formatted_name) || !string.IsNullOrEmpty(document_name))
                                {
                                    // If the format is empty but a document name was given,
                                    // formatted_name stays "", so the method returns false without
                                    // a user message.
                                    formatted_name = formatted_name.Replace("{free text}", document_name);

                                    // format the Document Name
                                    formatted_name = CommonFunctions.ReplaceRegEx(formatted_name, @"-+", "-", true);
                                    formatted_name = CommonFunctions.ReplaceRegEx(formatted_name, @"^-|-$", "", true);

                                    if (!string.IsNullOrEmpty(formatted_name))
                                    {
                                        // Candidates run from "00" to "09": ten checks at most.
                                        var count = 0;
                                        tmp_folder_id = "";
                                        string unique_name;

                                        // Create a Recursive Loop to determine whether a unique number is available. Loop up to 10 times for performance
                                        do
                                        {
                                            _connection.Logger.LogInfoDetail("Checking if document name unique number '{0}' is available", count);
                                            // Only the exact token "{unique number#00}" is
                                            // replaced; a format without it checks the same name
                                            // every round, so one clash uses up all ten tries.
                                            unique_name = formatted_name.Replace("{unique number#00}", string.Format("{0:00}", count));
                                            // Any non-empty result, including the "-1" failure
                                            // value, counts as a clash and moves to the next
                                            // number.
                                            tmp_folder_id = GetFolderID(parent_id, unique_name, "A", false);
                                            count = count + 1;
                                        }
                                        while (tmp_folder_id != "" && count < 10);

                                        // After ten clashes tmp_folder_id is still non-empty, so
                                        // the user gets the no-more-numbers message and false is
                                        // returned.
                                        if (string.IsNullOrEmpty(tmp_folder_id))
                                        {
                                            // document_name is changed through the ref only on
                                            // success.
                                            document_name = unique_name;
                                            _connection.Logger.LogInfoNormal("Document Name has been formatted to: {0}", document_name);
                                            result = true;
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

                return result;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                // Shows the exception text to the user as well as logging it.
                _connection.Logger.LogUserErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Gets the Naming Format of the selected Document Type
        /// </summary>
        /// <param name="document_type_id">The Document Type chosen by the user at the PriraTor Workstation</param>
        /// <returns>Format of the Naming that the Document has to follow; depending on the Document Type selected</returns>
        internal string GetDocumentTypeNameFormat(string document_type_id)
        {
            // Returns the raw format text containing tokens such as "{free text}" and "{unique
            // number#00}"; catalogue errors propagate to the caller.
            return this.GetCatalogueFieldValue(DOCUMENT_TYPE_CATALOGUE_NAME, NAMING_FORMAT_FIELD_NAME, document_type_id);
        }

        /// <summary>
        /// Gets managed by agency by extracting business unit from scanner batch attribute
        /// </summary>
        /// <param name="workgroup_name">The Document's destination Workgroup</param>
        /// <param name="batch_name">The name of the Scanner Batch</param>
        /// <returns>Folder ID where the Document will be uploaded</returns>
        internal string GetParentByWorkgroupField(string workgroup_name, string batch_name)
        {          
            // Wraps GetWorkgroupFolderId with a user-facing message when no allocation folder is
            // found.
            try
            {                
                _connection.Logger.LogInfoNormal("Workgroup = {0}", workgroup_name);
                var allocationFolder = GetWorkgroupFolderId(workgroup_name, batch_name);
                _connection.Logger.LogInfoDetail("Work allocation folder: {0}", allocationFolder);

                if (!string.IsNullOrEmpty(allocationFolder))
                {
                    return allocationFolder;
                }
                _connection.Logger.LogUserErrorMessage("Failed to locate the Work To Be Allocated Folder for workgroup '{0}'", workgroup_name);
                return "";
            }
            catch (ScannerBatchNotFound)
            {
                // Batch lookup failures pass through; other errors become "".
                throw;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Gets the Work To Be Allocated folder in Liquid Office based on the searched text/selected workgroup value
        /// </summary>
        /// <param name="workgroup_name">(optional) In this case, this is a selected Workgroup Value</param>
        /// <param name="batch_name">The name of the scanning batch</param>
        /// <returns></returns>
        internal string GetWorkgroupFolderId(string workgroup_name, string batch_name)
        {            
            try
            {
                // Reloads the workgroup list when the batch differs from the recorded one; a null
                // batch_name throws here and the generic catch returns "".
                if (!batch_name.Equals(_lastWorkgroupBatchName, StringComparison.CurrentCultureIgnoreCase))
                {
                    _connection.Logger.LogInfoDetail("Batch name has changed: {0}", batch_name);
                    // The reload's result is not checked; a failed load leaves an empty or partial
                    // list, and the name search below then misses.
                    this.GetCachedWorkgroups(batch_name, false);
                }

                _connection.Logger.LogInfoDetail("Looking for workgroup in array: {0}", workgroup_name);

                // Case-insensitive match in the current culture; the first workgroup with that
                // name wins.
                var matching = _workgroups?.Find(i => string.Equals(i.Name, workgroup_name, StringComparison.CurrentCultureIgnoreCase));
                if (matching != null)
                {
                    _connection.Logger.LogInfoNormal("Found workgroup '" + matching.Name + "' (Id='" + matching.Id + "')");
                    // The workgroup's Work to be Allocated field holds the folder ID returned to
                    // the caller.
                    var folderId = GetCatalogueFieldValue(WORKGROUP_CATALOGUE_NAME, WORK_TO_BE_ALLOCATED_FIELD_NAME, matching.Id);
                    _connection.Logger.LogInfoDetail("Workgroup folder id found: {0}", folderId);
                    return folderId;
                }
            }
            catch (ScannerBatchNotFound)
            {
                throw;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
            }

            // Reached when no workgroup matched or when an error other than ScannerBatchNotFound
            // was logged.
            return "";
        }

        /// <summary>
        /// Same checks as GetParentUsingWorkgroupDistribution, but finds the parent as a file by
        /// transaction reference and also fills the "{file-transaction reference}" token;
        /// previous_search_details lets repeated calls with the same search skip the server.
        /// </summary>
        internal bool GetParentUsingFileDistribution(string transaction_reference, string document_type_id, ref string document_name, ref string parent_id, ref SearchDetails previous_search_details)
        {
            string formatted_name;
            const string field_name = "Transaction Reference";
            var result = false;

            try
            {
                if (!string.IsNullOrEmpty(document_type_id))
                {
                    _connection.Logger.LogInfoNormal("Obtaining parent using 'Transaction Reference' field value");
                    // Returns the file itself, or a sub-folder of it when the document type names
                    // one.
                    parent_id = GetParentByFileField(field_name, document_type_id, transaction_reference, ref previous_search_details);
                    _connection.Logger.LogInfoNormal("RALROTRO parent Folder ID = {0}", parent_id);

                    if (!string.IsNullOrEmpty(parent_id))
                    {
                        if (ObjectiveHelper.ObjectIsValid(parent_id))
                        {
                            // Get_PLA_GroupID ie Access Container for CanCreate
                            if (ObjectiveHelper.UserHasPermission(parent_id, _connection.ObjectiveHandler.CurrentUserID, PermissionTypes.CanCreate))
                            {
                                formatted_name = GetDocumentTypeNameFormat(document_type_id);
                                _connection.Logger.LogInfoNormal("Name Format = {0}", formatted_name);

                                // Must Continue with Unique number format
                                if (!string.IsNullOrEmpty(formatted_name) || !string.IsNullOrEmpty(document_name))
                                {
                                    _connection.Logger.LogInfoNormal("Transaction Reference: {0}",transaction_reference);
                                    // The transaction reference token is filled before free text,
                                    // so a reference containing "{free text}" would itself be
                                    // replaced by the document name.
                                    formatted_name = formatted_name.Replace("{file-transaction reference}", transaction_reference);

                                    formatted_name = formatted_name.Replace("{free text}", document_name);
                                    // format the Document Name
                                    formatted_name = CommonFunctions.ReplaceRegEx(formatted_name, @"-+", "-", true);
                                    formatted_name = CommonFunctions.ReplaceRegEx(formatted_name, @"^-|-$", "", true);
                                    _connection.Logger.LogInfoNormal("New Name Format: {0}", formatted_name);

                                    if (!string.IsNullOrEmpty(formatted_name))
                                    {
                                        // Starts at 1, so candidates are "01" to "09": nine
                                        // checks, one fewer than the workgroup route.
                                        var count = 1;
                                        var tmp_folder_id = "";
                                        string unique_name;

                                        do
                                        {
                                            _connection.Logger.LogInfoDetail("Checking if document name unique number '{0}' is available", count);
                                            unique_name = formatted_name.Replace("{unique number#00}", string.Format("{0:00}", count));
                                            // A non-empty result, including "-1", counts as a
                                            // clash.
                                            tmp_folder_id = GetFolderID(parent_id, unique_name, "A", false);

                                            count = count + 1;
                                        }
                                        while (tmp_folder_id != "" && count < 10);

                                        if (string.IsNullOrEmpty(tmp_folder_id))
                                        {
                                            document_name = unique_name;
                                            _connection.Logger.LogInfoNormal("Document Name has been formatted to: {0}", document_name);
                                            result = true;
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


                return result;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                // Unlike the workgroup route, the exception is only logged, not shown to the user.
                return false;
            }
        }

        /// <summary>
        /// Gets the Folder ID where the document will be uploaded - based on an RALROTRO File, selected by looking in the specified DRMS Catalogue
        /// </summary>
        /// <param name="field_name">The RALROTRO File Catalogue Field Name that will be used to search for the RALROTRO Document Type</param>
        /// <param name="document_type_id">The Document Type that was selected by the user at the PriraTor Workstation; which is used to determine RALROTRO File search columns</param>
        /// <param name="field_value">The value that will be used to search for the RALROTRO File in the DRMS</param>
        /// <returns>The Rendition of the RALROTRO Document</returns>
        internal string GetParentByFileField(string field_name, string document_type_id, string field_value, ref SearchDetails previous_search_details)
        {
            try
            {
                var destination_id = "";

                _connection.Logger.LogInfoNormal("Getting Default File Type");
                // The default file type value is used directly as the catalogue ID in the file
                // search query.
                string file_type = GetDocumentTypeDefaultFileType(document_type_id);


                _connection.Logger.LogInfoNormal("Getting the File ID");
                // Reuses the previous result when all four search inputs are unchanged.
                var destination_file_id = this.GetFileIdByFieldValue(file_type, field_name, "is exactly", field_value, ref previous_search_details);


                if (!string.IsNullOrEmpty(destination_file_id))
                {
                    _connection.Logger.LogInfoNormal("Getting the Document's Default Folder");
                    var file_subfolder = this.GetDocumentTypeDefaultSubFolder(document_type_id);
                    // An empty sub-folder setting places the document directly in the file.
                    if (string.IsNullOrEmpty(file_subfolder))
                    {
                        destination_id = destination_file_id;
                    }
                    else
                    {
                        _connection.Logger.LogInfoNormal("Getting the Document's Default Folder ID");
                        // Returns "" if any level of the sub-folder path is missing.
                        destination_id = this.GetSubFolderId(destination_file_id, file_subfolder);
                    }
                }
                else
                {
                    _connection.Logger.LogInfoNormal("No Destination ID found");
                    destination_id = "";
                }

                return destination_id;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Gets Default File Type
        /// </summary>
        /// <param name="document_type_id">The Document Type that was selected by the user at the PriraTor Workstation; which is used to determine RALROTRO File search columns</param>
        /// <returns>The Default File Type of the Document</returns>
        internal string GetDocumentTypeDefaultFileType(string document_type_id)
        {
            // Catalogue errors propagate to GetParentByFileField, which logs them and returns "".
            return GetCatalogueFieldValue(DOCUMENT_TYPE_CATALOGUE_NAME, DEFAULT_FILE_TYPE_FIELD_NAME, document_type_id);
        }

        /// <summary>
        /// Gets Default Folder for a specific Document Type
        /// </summary>
        /// <param name="document_type_id">The RALROTRO Document Type used to search for a Folder</param>
        /// <returns>Default Sub Folder's Name of the Document</returns>
        internal string GetDocumentTypeDefaultSubFolder(string document_type_id)
        {            
            return GetCatalogueFieldValue(DOCUMENT_TYPE_CATALOGUE_NAME, DEFAULT_FILE_SUBFOLDER_FIELD_NAME, document_type_id);
        }

        /// <summary>
        /// Gets an ELRILIO file's FolderID by searching for a value in the attribute
        /// </summary>
        /// <param name="file_catalogue_id">The File Type ID</param>
        /// <param name="search_field">The Internal Name of the Attribute to Perform the Search On</param>
        /// <param name="query_operator">The value that will be supplied to the 'query_operator' attribute</param>
        /// <param name="field_value">Attribute value used to search for the file</param>
        /// <returns>The File's Folder Id</returns>
        internal string GetFileIdByFieldValue(string file_catalogue_id, string search_field, string query_operator, string field_value, ref SearchDetails previous_search_details)
        {
            var doSearch = true;
            var file_id = "";

            try
            {
                // All four inputs must match the stored ones with ordinal string comparison; then
                // the remembered ID is returned without a server call.
                if (previous_search_details.FileCatalogueId.NonNull().Equals(file_catalogue_id)
                    && previous_search_details.SearchField.NonNull().Equals(search_field)
                    && previous_search_details.QueryOperator.NonNull().Equals(query_operator)
                    && previous_search_details.FieldValue.NonNull().Equals(field_value))
                {
                    file_id = previous_search_details.ReturnId;
                   
                    _connection.Logger.LogInfoNormal("Using last file search result: {0}", file_id);
                    doSearch = false;
                }

                if (doSearch)
                {
                    var fieldNameBuffer = new StringBuilder(new string('\0', FIELD_BUFFER_2000));                   
                    // Restricts the search to the given catalogue and to files whose date closed
                    // is blank; values are quoted without escaping.
                    var queryString = "\"catalogue\" \"is\" \"" + file_catalogue_id + "\" and \"" + search_field + "\" \"" + query_operator + "\" \"" + field_value + "\" and \"date closed\" \"is blank\" \"\"";
                    var count = 0;

                    _connection.Logger.LogInfoDetail("File search query = {0}", queryString);                 

                    // A maximum of 2 results lets a second match be detected.
                    var result = ObjectiveAPI.ObjPBSearchObject("file", queryString, 2, fieldNameBuffer, fieldNameBuffer.Capacity, ref count);

                    _connection.Logger.LogInfoDetail("Results count = {0}", count);

                    if (result == 0)
                    {
                        // We only want ONE and ONLY ONE result!!!
                        if (count == 1)
                        {
                            // The memo is updated only on a unique hit, so failed searches are
                            // repeated on every call.
                            previous_search_details.FileCatalogueId = file_catalogue_id;
                            previous_search_details.SearchField = search_field;
                            previous_search_details.QueryOperator = query_operator;
                            previous_search_details.FieldValue = field_value;
                            previous_search_details.ReturnId = fieldNameBuffer.ToString();

                            file_id = fieldNameBuffer.ToString();
                        }
                        else
                        {
                            _connection.Logger.LogUserErrorMessage("Unable to find one and only one File which meets the entered criteria");
                            file_id = "";
                        }
                    }
                    else
                    {
                        _connection.Logger.LogUserErrorMessage("An error has occurred while searching for file which meets the entered criteria");
                        file_id = "";
                    }
                }

                return file_id;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Like GetFolderID but accepts child IDs starting with "f" or "q", skips children whose
        /// name cannot be read, has no alternate spellings and returns "" rather than "-1" on an
        /// API failure.
        /// </summary>
        internal string GetChildFolderId(string parent_id, string folder_name)
        {
            int maxreturn = 5000;
            int resultCount = 0;
            int returnCode;
            int handle = 0;
            var childNameSize = 255;
            string childName;
            StringBuilder childNameBuffer;
            var childFolderId = "";

            try
            {
                _connection.Logger.LogInfoNormal("ParentID = {0}, FolderName = {1}", parent_id, folder_name);
                var allItems = new StringBuilder(new string('\0', LIST_BUFFER_25000));

                // Lists up to 5000 children of the parent into one comma-separated buffer.
                returnCode = ObjectiveAPI.ObjPBGetObjectChildren(parent_id, maxreturn, allItems, allItems.Capacity, ref resultCount);

                if (returnCode == 0)
                {
                    // Split all returned folders into array for processing
                    if (resultCount > 0)
                    {
                        Array childrenIDs = allItems.ToString().Split(new char[] { ',' });

                        for (int item = 0; item < childrenIDs.Length; item++)
                        {
                            _connection.Logger.LogInfoNormal("Extended IDs {0}: {1}", item, childrenIDs.GetValue(item));

                            // The fX handles a container
                            if (childrenIDs.GetValue(item).ToString().StartsWith("f") || childrenIDs.GetValue(item).ToString().StartsWith("q"))
                            {
                                childrenIDs.SetValue(childrenIDs.GetValue(item) ?? "", item);
                                ObjectiveHelper.FreeObjectHandle(ref handle);
                                // The ID is trimmed before opening, so spaces around commas do not
                                // break the handle lookup.
                                handle = ObjectiveAPI.ObjPBGetObjectHdl(childrenIDs.GetValue(item).ToString().Trim());
                                childNameBuffer = new StringBuilder(new string('\0', childNameSize));

                                returnCode = ObjectiveAPI.ObjPBGetObjectAttr(handle, "name", childNameBuffer, childNameBuffer.Capacity);
                                childName = childNameBuffer.ToString();
                                _connection.Logger.LogInfoDetail("Return Code: {0} Child Name: {1}", returnCode, childName);

                                // A child whose name read fails is skipped, and the search
                                // continues with the next one.
                                if (returnCode == 0)
                                {
                                    _connection.Logger.LogInfoNormal("Sub Folder Name = {0}", childName);

                                    // Case-insensitive match in the current culture; the first
                                    // matching child wins.
                                    if (folder_name.Equals(childName, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        _connection.Logger.LogInfoNormal("Found Sub Folder {0}", folder_name);
                                        childFolderId = childrenIDs.GetValue(item).ToString().Trim();

                                        // Is the ObjID of the folder I am looking for!
                                        _connection.Logger.LogInfoNormal("Sub Folder ID = {0}", childFolderId);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The API error text is added to the user message.
                    _connection.Logger.LogUserErrorMessage("Error finding subfolders of [{0}]. {1}", parent_id, GetObjectiveError());
                }

                return childFolderId;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
            finally
            {
                // Free the container objects created for sub-folder check.
                ObjectiveHelper.FreeObjectHandle(ref handle);
            }
        }

        /// <summary>
        /// Descends one level per backslash-separated segment: "Correspondence\Incoming" looks up
        /// Correspondence under the parent, then Incoming under that.
        /// </summary>
        internal string GetSubFolderId(string parent_id, string sub_path)
        {
            string[] paths = { };
            var currentParent = "";

            try
            {
                _connection.Logger.LogInfoNormal("ParentID = {0}, SubPath = {1}", parent_id, sub_path);
                // A trailing backslash adds an empty final segment, which matches only a child
                // whose name is empty.
                paths = sub_path.Split(new char[] { '\\' });

                // Data Check
                currentParent = parent_id;
                for (int path_index = 0; path_index < paths.Length; path_index++)
                {
                    currentParent = GetChildFolderId(currentParent, paths[path_index]);

                    // The first missing level stops the walk and returns "", never a partial path.
                    if (string.IsNullOrEmpty(currentParent))
                    {
                        _connection.Logger.LogWarnNormal("Sub folder could not be found");
                        currentParent = "";
                        break;
                    }
                }

                return currentParent;
            }
            catch (Exception ex)
            {
                _connection.Logger.LogException(ex);
                return "";
            }
        }
    }
}
