using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// The Upload Interface is used by PriraTor to allow a plugin implementing a connector type interface to supply a list of fields that must be mapped to fields in the 
    /// PriraTor Index file just before the file is uploaded. Each field has characteristics such as name, type, lookup, mandatory, visible that should be displayed in a list. This
    /// allows the end user to map fields from PriraTor to their EDRMS
    /// </summary>
    /// 
    [ComVisible(true), Guid("C9D0FF00-7073-4742-A043-2E86A353CAE2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUpload
    {
        /// <summary>
        /// Returns true if the system should allow new custom fields to be added by the user for mapping purposes
        /// </summary>
        /// <param name="upload_parameters"></param>
        /// <returns>true if the field names are free text (allowed a plugin could say yes here if drawn from a list
        ///          false if the system can't add a field name not defined by the plugin' eg. a dot.net assembly likemight be able to do this</returns>
        bool AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters);

        /// <summary>
        /// The names returned here are what UploadTargetField.FieldTypes and SelectedType must
        /// match.
        /// </summary>
        int GetUploadFieldTypes(ref string[] upload_field_types);

        /// <summary>
        /// A function to return those fields with permanent static types that are supported by the scanning system like sender_barcode, barcode, payload_path
        /// </summary>
        /// <param name="upload_fields"></param>
        /// <returns></returns>
        int GetBuiltinUploadFields(ref UploadTargetField[] upload_fields);

        /// <summary>
        /// A function that allows the plugin to return custom field types that can then reused over multiple sessions.
        /// This might not be particularly helpful eg. encrypted fields where conversation from static to encrypted for the upload
        /// might need to be done multiple times
        /// </summary>
        /// <param name="upload_fields"></param>
        /// <param name="upload_parameters"></param>
        /// <param name="custom_fields"></param>
        /// <returns></returns>
        int GetCustomUploadFields(ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields);

        /// <summary>
        /// The common properties of the plugin that would also be available for upload, import or output
        /// </summary>
        UserConfigurableParameter[] UploadParameters { get; }

        /// <summary>
        /// The main method for uploading a document which also provides access to a status provider to report back progress
        /// </summary>
        /// <param name="document_path"></param>
        /// <param name="index_file_path"></param>
        /// <param name="upload_fields"></param>
        /// <param name="upload_parameters"></param>
        /// <param name="upload_status"></param>
        /// <returns>True on success, false on failure</returns>
        bool UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status);
        
        /// <summary>
        /// Same contract as the EditCustomParameter on the other handlers, but applied to upload
        /// parameters.
        /// </summary>
        int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters, ref string value_out);

        /// <summary>
        /// The user's chosen static value comes back through field_value by ref.
        /// </summary>
        int BrowseStaticFieldValue(string field_name, ref string field_value, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] upload_fields);

    }
}
