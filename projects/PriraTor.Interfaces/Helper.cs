using System;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// Creates parameter and field structs and grows arrays for scripting clients, which cannot
    /// easily build structs or resize arrays themselves.
    /// </summary>
    [Guid("6D0EB7CE-7DB4-4135-BB2A-991CD23577FF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)] 
    public class Helper : Helper_ClassInterface
    {

        //Makes it easier for a scripting language to create UserConfigurableParamater types. Do it without a lookup type
        public UserConfigurableParameter CreateParameter
        (
            [MarshalAs(UnmanagedType.BStr)] string id_new,
            [MarshalAs(UnmanagedType.BStr)] string display_name_new,
            ParameterType type_new,
            [MarshalAs(UnmanagedType.BStr)] string default_value,
            [MarshalAs(UnmanagedType.BStr)] string tool_tip = "",
            [MarshalAs(UnmanagedType.VariantBool)] bool new_change_requires_connection = false
        )
        {
            // An empty array is used instead of null, so LookupValues always marshals as an array.
            string[] lookup_values = new string[0]; //blank lookup array

            return CreateLookupParameter(id_new, display_name_new, type_new, default_value, tool_tip, ref lookup_values, new_change_requires_connection);
        }

        //Makes it easier for a scripting language to create UserConfigurableParamater types. Include lookup list param
        public UserConfigurableParameter CreateLookupParameter
        (
            [MarshalAs(UnmanagedType.BStr)] string id_new,
            [MarshalAs(UnmanagedType.BStr)] string display_name_new,
            ParameterType type_new,
            [MarshalAs(UnmanagedType.BStr)] string default_value,
            [MarshalAs(UnmanagedType.BStr)] string tool_tip,
            ref string[] lookup_values,
            [MarshalAs(UnmanagedType.VariantBool)] bool new_change_requires_connection = false
        )
        {
            UserConfigurableParameter new_parameter;
            new_parameter.ID = id_new;
            new_parameter.DisplayName = display_name_new;
            new_parameter.ParameterType = type_new;
            new_parameter.DefaultValue = default_value;
            new_parameter.Tooltip = tool_tip;
            new_parameter.LookupValues = lookup_values;
            // Value always starts empty. The caller's default only fills DefaultValue.
            new_parameter.Value = "";   //a new parameter starts off as blank
            new_parameter.ChangeRequiresConnection = new_change_requires_connection;

            return new_parameter;
        }

        public void AddParameter(ref UserConfigurableParameter[] parameter_list, ref UserConfigurableParameter new_parameter)
        {
            // Scripts may pass an uninitialised array, so it is replaced with an empty one and the
            // grown array goes back through ref.
            if (parameter_list == null)   //a null array has been passed in
            {
                parameter_list = new UserConfigurableParameter[0]; //convert it to a 0 length array so that resize works
            }
            
            // Every add copies the whole array, so building a list of n items costs about n
            // squared over 2 copies.
            Array.Resize(ref parameter_list, parameter_list.Length+1);  // make the array 1 item bigger

            // The new slot holds a default struct until the next line overwrites it.
            ref UserConfigurableParameter p = ref parameter_list[parameter_list.GetUpperBound(0)]; //get a reference to the last element in the array
            p = new_parameter;  //assign the new parameter overwriting default values
        }

        public int ParameterCount(ref UserConfigurableParameter[] parameter_list)
        {
            // The caller's null array is replaced with an empty one as a side effect, so the count
            // returned is 0.
            if (parameter_list == null)   //a null array has been passed in
            {
                parameter_list = new UserConfigurableParameter[0]; //convert it to a 0 length array so that resize works
            }

            return parameter_list.Length;
        }
        #region Upload Field Helpers

        public UploadTargetField CreateField
        (
            string field_name,
            string static_value_default,
            bool default_to_static_value,
            ref string[] field_types,
            string selected_type,
            bool is_system_mandatory,
            bool user_mandatory_default,
            int system_max_length,
            int user_max_length_default,
            bool is_custom_lookup
        )
        {
            // Every field must be assigned before the struct is returned, because it is a local
            // struct.
            UploadTargetField new_field;
            new_field.FieldName = field_name;
            new_field.StaticValueDefault = static_value_default;
            new_field.DefaultToStaticValue = default_to_static_value;
            new_field.FieldTypes = field_types;
            new_field.SelectedType = selected_type;
            // Value, isIgnored and isUserCustom are fixed here, not taken from the caller.
            new_field.Value = "";   //a new field starts off as blank
            new_field.isIgnored = false; //a new field defaults to not ignored
            new_field.isSystemMandatory = is_system_mandatory;
            new_field.UserMandatoryDefault = user_mandatory_default;
            new_field.SystemMaxLength = system_max_length;
            new_field.UserMaxLengthDefault = user_max_length_default;
            new_field.isCustomLookup = is_custom_lookup;
            new_field.isUserCustom = false; //a new field is always a system field

            return new_field;
        }

        public void AddField(ref UploadTargetField[] upload_fields, ref UploadTargetField new_field)
        {
            if (upload_fields == null)   //a null array has been passed in
            {
                upload_fields = new UploadTargetField[0]; //convert it to a 0 length array so that resize works
            }

            // Same growth pattern as AddParameter: one copy for each field added.
            Array.Resize(ref upload_fields, upload_fields.Length + 1);  // make the array 1 item bigger

            ref UploadTargetField p = ref upload_fields[upload_fields.GetUpperBound(0)]; //get a reference to the last element in the array
            p = new_field;  //assign the new field overwriting default values
        }

        public int FieldCount(ref UploadTargetField[] upload_fields)
        {
            if (upload_fields == null)   //a null array has been passed in
            {
                upload_fields = new UploadTargetField[0]; //convert it to a 0 length array so that resize works
            }

            return upload_fields.Length;
        }
        #endregion

        /// <summary>
        /// Returns an array containing the names of the fields
        /// </summary>
        /// <param name="upload_fields"></param>
        /// <returns></returns>
        public string[] FieldNames(ref UploadTargetField[] upload_fields)
        {
            if (upload_fields == null)   //a null array has been passed in
            {
                // With a null input this returns an empty array and also writes an empty array
                // back to the caller.
                upload_fields = new UploadTargetField[0]; //convert it to a 0 length array so that resize works
            }

            string[] results = new string[0];
            // Resizing an empty array to the field count gives that many null entries, which the
            // loop then fills in order.
            Array.Resize(ref results, upload_fields.Length);

            int i = 0;
            foreach (UploadTargetField f in upload_fields)
            {
                results[i++] = f.FieldName;
            }

            return results;
        }


    }
}
