/*
 * Shared enums and structs used by every plugin contract, plus the COM-visible upload handler.
 * UserConfigurableParameter describes one setting a user can edit, and UploadTargetField describes
 * one target field with both driver-set limits and user defaults. IUpload reports the field types
 * and built-in or custom fields it supports, uploads a document with an index file path while
 * reporting to an IStatusProvider, and lets a user browse static field values. Arrays of these
 * structs are passed by ref throughout, so a callee can fill or replace them.
 */
using System;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// Numbering starts at 1, so a default-initialised UserConfigurableParameter has ParameterType
    /// 0, which names no member.
    /// </summary>
    public enum ParameterType 
    {
        String            = 1,
        Password          = 2,
        Lookup            = 3,
        OptionalLookup    = 4,
        PositiveInteger   = 5,
        FilePath          = 6,
        FolderPath        = 7,
        Custom            = 8,
        CustomLocked      = 9
    };

    public enum PluginDebugLevel
    {
        TodoItem      = -1,
        ErrorSevere   = 1,
        WarnSevere    = 2,
        WarnNormal    = 4,
        InfoNormal    = 8,
        InfoDetail    = 16
    };

    /// <summary>
    /// A mutable value type with public fields. Reading an element out of an array gives a copy, so
    /// a change must be made through the array index to stick.
    /// </summary>
    public struct UserConfigurableParameter
    {
        public string ID;
        public string DisplayName;
        public string Value;
        public ParameterType ParameterType;
        public string DefaultValue;
        public string[] LookupValues;
        public string Tooltip;
        public bool ChangeRequiresConnection;
    }

    /// <summary>
    /// Also a value type, so the same copy rules apply when fields are taken from or put into the
    /// field arrays.
    /// </summary>
    public struct UploadTargetField
    {
        public string FieldName;
        public string Value;

        public string StaticValueDefault;
        public bool DefaultToStaticValue;
        public bool isIgnored; //do not upload this field to the system

        //user-editable settings
        //copied from driver settings ONLY for the user to edit.
        public string[] FieldTypes;
        public string SelectedType;

        public int SystemMaxLength; //-1 for not defined
        public int UserMaxLengthDefault; //-1 = any length
        public bool isSystemMandatory;
        public bool UserMandatoryDefault; //if isSystemMandatory false
        public bool isCustomLookup; //if editing a value for a field MUST be from a list. For building combo boxes
        public bool isUserCustom;//This is a custom field the user added.
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("0E8CD579-9AAE-4b75-9EBF-FB427DFD40DA")]
    public interface IUpload 
    {
        /// <summary>
        /// Takes the upload parameters by ref, so an implementation may change or replace them
        /// while answering.
        /// </summary>
        bool AllowArbitraryFieldNameEntry( ref UserConfigurableParameter[] upload_parameters );

        int GetUploadFieldTypes( ref string[] upload_field_types );

        int GetBuiltinUploadFields( ref UploadTargetField[] upload_fields );

        /// <summary>
        /// Receives the current fields and parameters, and returns custom fields through a third
        /// ref array.
        /// </summary>
        int GetCustomUploadFields( ref UploadTargetField[] upload_fields,
                                    ref UserConfigurableParameter[] upload_parameters,
                                    ref UploadTargetField[] custom_fields );

        UserConfigurableParameter[] UploadParameters
        {
            get;
        }

        /// <summary>
        /// Progress goes through the ref IStatusProvider, and the whole upload's result is a bool
        /// rather than the int returned by most other calls.
        /// </summary>
        bool UploadDocument( string document_path,
                             string index_file_path,
                             ref UploadTargetField[] upload_fields,
                             ref UserConfigurableParameter[] upload_parameters,
                             ref IStatusProvider upload_status );


        int EditCustomParameter( string parameter_id,
                                 ref UserConfigurableParameter[] upload_parameters,
                                 ref string value_out );

        /// <summary>
        /// field_value is passed by ref so the chosen value can be returned to the caller.
        /// </summary>
        int BrowseStaticFieldValue( string field_name,
                                    ref string field_value,
                                    ref UserConfigurableParameter[] upload_parameters,
                                    ref UploadTargetField[] upload_fields );
    }

}
