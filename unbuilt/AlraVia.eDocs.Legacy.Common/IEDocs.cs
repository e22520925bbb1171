using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.AlraVia.eDocs
{
    /// <summary>
    /// Success is zero; callers map Cancelled and any unknown value separately, so order matters
    /// when adding members.
    /// </summary>
    public enum EdocsResult
    {
        Success = 0,
        Cancelled,
        Error
    }

    /// <summary>
    /// Values are compared by name in the upload provider; only DateType and IntegerType get
    /// special handling there.
    /// </summary>
    public enum FieldTypes
    {
        DateType = 0,
        IntegerType,
        StringType
    }

    /// <summary>
    /// Format-style callback: args fill the placeholders in message.
    /// </summary>
    public delegate void LogUserErrorCallback(string message, params string[] args);

    public interface IEdocsClient
    {
        LogUserErrorCallback LogUserErrorCallback { get; set; }

        IntPtr ParentWindow { get; set; }

        bool IsConnected { get; }
        string CurrentLibrary { get; }

        string CurrentUser { get; }

        string CurrentPassword { get; }

        bool AddDocumentRelationship(int document_number, int related_to);
        /// <summary>
        /// With replace_document true the new version replaces the parent instead of being added
        /// next to it; profiled_record_id receives the resulting number.
        /// </summary>
        bool AddVersion(string document_path,
            string parent_document, string docname, string application_id,
            string author_id, string type_id,
            string typeist_id, string version_comments,
            out string profiled_record_id,
            bool replace_document);

        bool SetCurrentLibrary(string library_name, out string error_message);

        /// <summary>
        /// Connect to the eDocs repository.
        /// </summary>
        bool Connect(string library, string username, string password,
            out string error_message);

        /// <summary>
        /// Disconnect from the eDocs repository.
        /// </summary>
        bool Disconnect();

        /// <summary>
        /// Gets a list of loaded library names.
        /// </summary>
        IList<string> GetLibraryNames();

        /// <summary>
        /// Get the specified profile form's field details.
        /// </summary>
        bool GetProfileFormColumns(string profile_form, string application_id,
            out List<FieldDetails> field_details);

        /// <summary>
        /// Gets the profile form names that match the specified filter value.
        /// </summary>
        /// <param name="filter">
        /// A filter value to search profile form names by.
        /// Empty value will return all profile form names.
        /// </param>
        /// <returns>
        /// A collection of accepted profile form names.
        /// </returns>
        string[] GetProfileFormNames(string filter = "");

        /// <summary>
        /// Used to block filing into a closed file part before any upload starts.
        /// </summary>
        bool IsClosedFilePart(string file_part_number);

        EdocsResult OpenFile(string import_folder, out string file_name,
            out string record_id, out string document_name);

        EdocsResult SaveDocumentUsingProfileForm(string document_path,
            bool hide_form,
            string parent_id, string docname, string profile_form,
            string application_id, string author_id, string type_id, string typist_id,
            string storage, IEnumerable<(string, string)> user_defined_fields,
            out string profiled_record_id);

        EdocsResult SaveVersionUsingProfileForm(string document_path, bool hide_form,
            string record_id, string docname, string profile_form,
            string application_id, string author_id, string typist_id);

        EdocsResult ShowFilePartLookup(ref string location_name,
            ref string location_id);

        /// <summary>
        /// show_documents true lets documents be picked as well as folders; location_id carries the
        /// current selection in and the chosen one out.
        /// </summary>
        EdocsResult ShowFolderLookup(bool show_documents, out string location_name,
            ref string location_id);


        /// <summary>
        /// Display a lookup showing the columns of the specified profile form.
        /// </summary>
        EdocsResult ShowProfileFormColumnsLookup(IContext context,
            IWin32Window owner,
            string profile_form, string application_id,
            ref string selected_text);

        /// <summary>
        /// Despite the parameter name, callers pass the profile form name here.
        /// </summary>
        EdocsResult ShowProfileFormColumnValueLookup(string profile_form_name,
            string column_name,
            ref string selected_item);

        /// <summary>
        /// Displays a lookup of all the profile form names.
        /// </summary>
        EdocsResult ShowProfileFormLookup(IContext context,
            IWin32Window owner, ref string selected_text);
        /// <summary>
        /// document_security carries the current trustee string in and the selected one out.
        /// </summary>
        EdocsResult ShowTrusteesLookup(string profile_form_name, ref string document_security);

        bool UploadDocument(string document_path, UploadDocumentOptions upload_options,
            out string profiled_record_id);
    }
}
