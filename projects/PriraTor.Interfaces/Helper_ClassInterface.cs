/*
 * Declares the dual COM interface that Helper implements, letting script clients build
 * UserConfigurableParameter and UploadTargetField values and append them to arrays passed by
 * reference; Helper treats a null array as empty.
 */
using System;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// The interface exposed to COM clients for the Helper class
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("D6D4684E-8634-447c-BC61-8CE356E7A991")]
    public interface Helper_ClassInterface
    {
        /// <summary>
        /// Helper forwards to CreateLookupParameter with an empty lookup array; no defaults are
        /// declared here, so callers through this interface pass every argument.
        /// </summary>
        UserConfigurableParameter CreateParameter(string id_new, string display_name_new, ParameterType type_new, string default_value, string tool_tip, bool new_change_requires_connection);

        UserConfigurableParameter CreateLookupParameter(string id_new, string display_name_new, ParameterType type_new, string default_value, string tool_tip, ref string[] lookup_values, bool new_change_requires_connection);

        /// <summary>
        /// The array grows by one and the new item goes last, so each call reallocates.
        /// </summary>
        void AddParameter(ref UserConfigurableParameter[] parameter_list, ref UserConfigurableParameter new_parameter);

        int ParameterCount(ref UserConfigurableParameter[] parameter_list);

        /// <summary>
        /// The new field starts with a blank Value and is neither ignored nor user custom.
        /// </summary>
        UploadTargetField CreateField
        (
            string field_name,
            string static_value_default,
            [MarshalAs(UnmanagedType.VariantBool)] bool default_to_static_value,
            ref string[] field_types,
            string selected_type,
            [MarshalAs(UnmanagedType.VariantBool)] bool is_system_mandatory,
            [MarshalAs(UnmanagedType.VariantBool)] bool user_mandatory_default,
            int system_max_length,
            int user_max_length_default,
            [MarshalAs(UnmanagedType.VariantBool)] bool is_custom_lookup
        );

        void AddField(ref UploadTargetField[] field_list, ref UploadTargetField new_field);

        /// <summary>
        /// Names come back in array order.
        /// </summary>
        string[] FieldNames(ref UploadTargetField[] upload_fields);

        int FieldCount(ref UploadTargetField[] upload_fields);
    }
}
