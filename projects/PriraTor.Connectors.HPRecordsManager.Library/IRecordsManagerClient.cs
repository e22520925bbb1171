/*
 * Declares a WCF service contract whose operations connect to a database, import, check out,
 * upload and attach documents, browse and search stored objects, and read or set field values.
 * Every member is an operation, and each property exposes only its getter. The import, upload,
 * attach and search calls mostly return a bool and carry an error_message as an out or ref
 * parameter. The ServiceKnownType attributes name the concrete classes the serializer may meet
 * where a signature declares an interface, a generic or an enum.
 */
using Interop.TRIMSDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using PriraTor.Connectors.HPRecordsManager.Library.Models;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>
    /// WCF exposes a member only if it carries OperationContract. That is why each property puts
    /// the attribute on its getter.
    /// </summary>
    [ServiceContractAttribute()]
    public interface IRecordsManagerClient
    {
        IntPtr HostWindowHandle { [OperationContract] get; }

        [OperationContract]
        bool Connect(string database_id, string impersonate_login, out string error_message);

        /// <summary>
        /// Names and ids come back as two separate arrays rather than as one list of pairs.
        /// </summary>
        [OperationContract]
        bool GetDatabases(out string[] names, out string[] ids, out string error_message);

        string CurrentDatabaseID { [OperationContract] get; }

        string CurrentUserID { [OperationContract] get; }
        
        string ImpersonatedLoginName { [OperationContract] get; }

        [OperationContract]
        void Disconnect();

        bool IsConnected { [OperationContract] get; }

        /// <summary>
        /// Unlike IsConnected, this takes a database_id to ask about.
        /// </summary>
        [OperationContract]
        bool IsDatabaseConnected(string database_id);

        /// <summary>
        /// Identifies the record by its numeric URI and returns a local document_path as an out
        /// value.
        /// </summary>
        [OperationContract]
        bool ImportRecord(int record_uri, out string document_path, out string error_message);

        /// <summary>
        /// error_message is passed by ref, so the caller must initialise it before calling.
        /// record_info is declared as IRecordInfo, which is why RecordInfo is listed as a known
        /// type.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(RecordInfo))]
        bool AttachRendition(IntPtr parent_handle, string document_path, int record_uri, ApplyRecordNotesOptions notes_options, string rendition_description, ref string error_message, out IRecordInfo record_info);

        /// <summary>
        /// Has the same shape as AttachRendition, with a replace_existing flag where the rendition
        /// description was.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(RecordInfo))]
        bool AttachVersion(IntPtr parent_handle, string document_path, int record_uri, ApplyRecordNotesOptions notes_options, bool replace_existing, ref string error_message, out IRecordInfo record_info);

        /// <summary>
        /// Unlike the attach calls, it takes no parent handle and returns the concrete RecordInfo.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(RecordInfo))]
        bool ReplaceRecord(string document_path, int record_uri, ref string error_message, out RecordInfo record_info);
	
        /// <summary>
        /// Returns TrimActionResult instead of bool, so a caller can tell Cancel (0) apart from
        /// Error (-1) and Success (1).
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(RecordInfo))]
        TrimActionResult CreateRecord(IntPtr parent_handle, string document_path, CreateRecordOptions options, bool show_ui, ref string error_message, out IRecordInfo record_info);

        /// <summary>
        /// upload_fields is typed as IUploadFieldDictionary, so UploadFieldDictionary must be a
        /// known type for the concrete object to be serialized.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(UploadFieldDictionary))]
        bool GetOrCreateUploadContainer(IUploadFieldDictionary upload_fields, string container_record_type, bool create_missing_containers, ref string error_message);

        /// <summary>
        /// checkout_path is ref, so the caller supplies a starting value that the call may
        /// overwrite.
        /// </summary>
        [OperationContract]
        bool CheckOutDocument(int record_uri, ref string checkout_path, ref string error_message);

        /// <summary>
        /// error_message is out here rather than ref, so unlike the attach calls the caller need
        /// not initialise it.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(UploadFieldDictionary))]
        [ServiceKnownType(typeof(RecordInfo))]
        bool UploadDocument(string document_path, IUploadFieldDictionary upload_fields, string container_record_type, bool create_missing_containers, bool attach_document_to_record, bool latest_file_part_when_closed, out string error_message, out IRecordInfo record_info);

        /// <summary>
        /// Works like UploadDocument but targets an existing record_uri and adds replace_version.
        /// It has no attach_document_to_record flag.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(UploadFieldDictionary))]
        [ServiceKnownType(typeof(RecordInfo))]
        bool UploadRevision(string document_path, IUploadFieldDictionary upload_fields, int record_uri, bool replace_version, string container_record_type, bool create_missing_containers, bool latest_file_part_when_closed, out string error_message, out IRecordInfo record_info);
	
        [OperationContract]
        [ServiceKnownType(typeof(FieldDefinitionInfo))]
        IEnumerable<FieldDefinitionInfo> GetRecordTypeUserFields(string record_type_name);

        [OperationContract]
        [ServiceKnownType(typeof(ClassificationInfo))]
        IClassificationInfo BrowseClassifications(IntPtr parent_handle, string record_type_name);

		/// <summary>
		/// Of the four container and record browse calls, the two query forms take a
		/// saved_search_name ahead of the handle, and the other two take only the handle.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(RecordInfo))]
		IRecordInfo BrowseContainers(IntPtr parent_handle);

		[OperationContract]
		[ServiceKnownType(typeof(RecordInfo))]
		IRecordInfo BrowseContainersByClassification(IntPtr parent_handle);

		[OperationContract]
		[ServiceKnownType(typeof(RecordInfo))]
		IRecordInfo BrowseContainersByQuery(string saved_search_name, IntPtr parent_handle);

		[OperationContract]
		[ServiceKnownType(typeof(RecordInfo))]
		IRecordInfo BrowseRecordsByQuery(string saved_search_name, IntPtr parent_handle);

        /// <summary>
        /// Both ActionInfo and LocationInfo are listed because the result may carry location values
        /// inside the action.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(ActionInfo))]
        [ServiceKnownType(typeof(LocationInfo))]
        IActionInfo BrowseActions(IntPtr parent_handle);

        /// <summary>
        /// BrowseLocations and BrowseResponsibleLocations share one signature and differ only by
        /// operation name.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(LocationDialogOptions))]
        [ServiceKnownType(typeof(LocationInfo))]
        ILocationInfo BrowseLocations(LocationDialogOptions dialog_options, IntPtr parent_handle);

        [OperationContract]
        [ServiceKnownType(typeof(LocationDialogOptions))]
        [ServiceKnownType(typeof(LocationInfo))]
        ILocationInfo BrowseResponsibleLocations(LocationDialogOptions dialog_options, IntPtr parent_handle);

        [OperationContract]
        [ServiceKnownType(typeof(LookupSetInfo))]
        ILookupSetInfo BrowseLookupSets(IntPtr parent_handle);

        [OperationContract]
        [ServiceKnownType(typeof(RecordTypeInfo))]
        IRecordTypeInfo BrowseRecordTypes(RecordTypeFilters filter, IntPtr parent_handle);

        [OperationContract]
        [ServiceKnownType(typeof(ScheduleInfo))]
        IScheduleInfo BrowseRetentionSchedules(IntPtr parent_handle);

        /// <summary>
        /// This returns an array, unlike the other Browse calls, which each return one result.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(SecurityCaveatInfo))]
        ISecurityCaveatInfo[] BrowseSecurityCaveats(IntPtr parent_handle);

        [OperationContract]
        [ServiceKnownType(typeof(SecurityLevelInfo))]
        ISecurityLevelInfo BrowseSecurityLevels(IntPtr parent_handle);

        [OperationContract]
        [ServiceKnownType(typeof(WorkflowTemplateInfo))]
        IWorkflowTemplateInfo BrowseWorkflowTemplates(IntPtr parent_handle);

        /// <summary>
        /// Looks a template up by name, with no window handle.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(WorkflowTemplateInfo))]
        IWorkflowTemplateInfo GetWorkflowTemplate(string workflow_name);

		[OperationContract]
		[ServiceKnownType(typeof(RecordInfo))]
		RecordInfo BrowseRecords(string filter_file_types, IntPtr parent_handle);

		/// <summary>
		/// The result is wrapped in ClientResult&lt;RecordInfo&gt;, and that closed generic type is
		/// itself listed as a known type.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(ClientResult<RecordInfo>))]
		ClientResult<RecordInfo> BrowseContainerRecordUI(IntPtr parent_handle);

		[OperationContract]
        string BrowseLookupSetItems(string lookup_set_name, IntPtr parent_handle);

        [OperationContract]
        [ServiceKnownType(typeof(RecordSearchInfo))]
        IRecordSearchInfo BrowseRecordSearches(IntPtr parent_handle);

        /// <summary>
        /// return_type and max_results are optional. C# callers that omit them get
        /// SearchResultReturnType.First and 200.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(SearchFilter))]
        [ServiceKnownType(typeof(SearchResultReturnType))]
        List<string> SearchForObjectValue(string object_type, List<SearchFilter> search_filters, string result_format, SearchResultReturnType return_type = SearchResultReturnType.First, int max_results = 200);
		
        /// <summary>
        /// Returns its list inside a ClientResult rather than through out parameters, unlike
        /// SearchForLocations and SearchForRecords.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(ClientResult<List<ClassificationInfo>>))]
        ClientResult<List<ClassificationInfo>> SearchForClassifications(string filter_string, int max_results);

        [OperationContract]
        [ServiceKnownType(typeof(System.Collections.Generic.List<SearchFilter>))]
        [ServiceKnownType(typeof(LocationInfo))]
        bool SearchForLocations(List<SearchFilter> search_filters, int max_results, out List<ILocationInfo> search_results, out string error_message);

        /// <summary>
        /// record_type_filters is an IEnumerable&lt;string&gt; separate from the SearchFilter list.
        /// Results arrive as an out List&lt;IRecordInfo&gt;.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(System.Collections.Generic.List<SearchFilter>))]
        [ServiceKnownType(typeof(LogicalOperators))]
        [ServiceKnownType(typeof(RecordInfo))]
        bool SearchForRecords(IEnumerable<string> record_type_filters, List<SearchFilter> search_filters, int max_results, out List<IRecordInfo> search_results, out string error_message);

        /// <summary>
        /// Takes a record_number, not a URI, and returns the list through the out parameter named
        /// favourites.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(RecordInfo))]
        bool GetChildRecords(string record_number, out List<IRecordInfo> favourites, out string error_message);

		[OperationContract]
        [ServiceKnownType(typeof(RecordInfo))]
		bool GetFavouriteRecords(out List<IRecordInfo> favourites, out string error_message);

		/// <summary>
		/// These lookups take a name, URI or number and return interface types, so their concrete
		/// classes are listed as known types.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(ActionInfo))]
        [ServiceKnownType(typeof(LocationInfo))]
        IActionInfo GetActionInfo(string name);

        [OperationContract]
        [ServiceKnownType(typeof(LocationInfo))]
        ILocationInfo GetLocation(string location_name);

        [OperationContract]
        [ServiceKnownType(typeof(LocationInfo))]
        ILocationInfo GetLocationByUri(int location_uri);

        [OperationContract]
        [ServiceKnownType(typeof(RecordInfo))]
        IRecordInfo GetRecordInfoByUri(int record_uri);

        [OperationContract]
        [ServiceKnownType(typeof(RecordInfo))]
        IRecordInfo GetRecordInfoByNumber(string record_number);

        /// <summary>
        /// Field values come back as strings whatever the field's type. Records are addressed by
        /// number here, while locations are addressed by URI.
        /// </summary>
        [OperationContract]
        string GetRecordFieldValue(string record_number, string field_name);
		
        [OperationContract]
        string GetLocationFieldValue(int location_uri, string field_name);

        [OperationContract]
        [ServiceKnownType(typeof(MessageInfo))]
        MessageInfo[] GetQueuedLogMessages();

		/// <summary>
		/// Takes title, record type, parent container and custom fields, and reports a
		/// record_number through an out parameter alongside the bool.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(CustomField[]))]
		bool RecordExists(string title, string record_type, string parent_container, CustomField[] fields, out string record_number);

		/// <summary>
		/// Takes two record numbers and no RelationshipType argument.
		/// </summary>
		[OperationContract]
		bool AddRelationship(string record_number, string related_record_number);

		[OperationContract]
		[ServiceKnownType(typeof(CustomField[]))]
		bool SetRecordCustomFields(CustomField[] fields, string record_number, ref string error_message);

        /// <summary>
        /// Addresses the record through a RecordHandle rather than a URI or number, and returns a
        /// result object. Both types are listed as known types.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(RecordHandle))]
        [ServiceKnownType(typeof(DisplayRecordPropertiesForEditResult))]

        DisplayRecordPropertiesForEditResult DisplayRecordPropertiesForEdit(RecordHandle record_handle, IntPtr parent_window_handle);

    }
}
