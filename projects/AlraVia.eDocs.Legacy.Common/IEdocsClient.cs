/*
 * Defines the contract that the connector's action providers use to reach an eDocs system. It
 * covers the connection state and the current library, profile form metadata, interactive lookups,
 * and the upload and versioning calls. The interactive lookups return EdocsResult so callers can
 * tell a cancel from a failure. Lookups that take a ref string receive the current value and write
 * the chosen one back through that same parameter. Upload-style calls return the new record id
 * through an out parameter.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.AlraVia.eDocs
{

    /// <summary>
    /// Takes a format-style message plus its arguments for reporting an error to the user.
    /// </summary>
    public delegate void LogUserErrorCallback (string message, params string[] args);
    
    /// <summary>
    /// Column types reported for profile form columns; UploadDocumentProvider maps DateType to
    /// "Date", IntegerType to "Integer" and everything else to "String".
    /// </summary>
    public enum FieldTypes
    {
        DateType,
        IntegerType,
        StringType
    }

    /// <summary>
    /// Providers translate Success and Cancelled one-to-one into ActionResult, and treat every
    /// other value as Error.
    /// </summary>
    public enum EdocsResult {
        Success,
        Cancelled,
        Error
    }
    
    public interface IEdocsClient
    {
        LogUserErrorCallback LogUserErrorCallback { get; set; }
        nint ParentWindow { get; set; }
        bool IsConnected { get; }
        string CurrentLibrary { get; }
        string CurrentUser { get; }
        string CurrentPassword { get; }

        bool AddDocumentRelationship(int document_number, int related_to);
        /// <summary>
        /// replace_document is passed as true when the parent number came from the replace field;
        /// profiled_record_id becomes the document number that the upload reports.
        /// </summary>
        bool AddVersion(string document_path, string parent_document, string docname, string application_id, string author_id, string type_id, string typeist_id, string version_comments, out string profiled_record_id, bool replace_document);
        bool SetCurrentLibrary(string library_name, out string error_message);
        bool Connect(string library, string username, string password, out string error_message);
        bool Disconnect();
        IList<string> GetLibraryNames();
        bool GetProfileFormColumns(string profile_form, string application_id, out List<FieldDetails> field_details);
        string[] GetProfileFormNames(string filter = "");
        bool IsClosedFilePart(string file_part_number);
        EdocsResult OpenFile(string import_folder, out string file_name, out string record_id, out string document_name);
        EdocsResult SaveDocumentUsingProfileForm(string document_path, bool hide_form, string parent_id, string docname, string profile_form, string application_id, string author_id, string type_id, string typist_id, string storage, IEnumerable<(string Name, string Value)> user_defined_fields, out string profiled_record_id);
        EdocsResult SaveVersionUsingProfileForm(string document_path, bool hide_form, string record_id, string docname, string profile_form, string application_id, string author_id, string typist_id);
        EdocsResult ShowFilePartLookup(ref string location_name, ref string location_id);
        EdocsResult ShowFolderLookup(bool show_documents, out string location_name, ref string location_id);
        EdocsResult ShowProfileFormColumnsLookup(IContext context, nint owner_handle, string profile_form, string application_id, ref string selected_text);
        EdocsResult ShowProfileFormColumnValueLookup(string profile_form_name, string column_name, ref string selected_item);
        EdocsResult ShowProfileFormLookup(IContext context, nint owner_handle, ref string selected_text);
        /// <summary>
        /// document_security carries the field's current value in and the chosen trustees out, and
        /// is only read back by callers as a single string.
        /// </summary>
        EdocsResult ShowTrusteesLookup(string profile_form_name, ref string document_security);
        bool UploadDocument(string document_path, UploadDocumentOptions upload_options, out string profiled_record_id);
    }
}
