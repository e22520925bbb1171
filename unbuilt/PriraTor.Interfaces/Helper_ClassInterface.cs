/*
 * Builds parameter and field structs and appends them to the arrays that the plugin interfaces
 * pass by ref. CreateParameter hands an empty lookup array to CreateLookupParameter, and both
 * create methods set every struct member and start Value as an empty string. AddParameter and
 * AddField grow the list by one slot with Array.Resize and write the new array back through the
 * ref argument. A null list is treated as empty: each method swaps it for a zero-length array in
 * the caller's variable, so the count methods return 0 and leave the caller with a real array.
 */
using System;

namespace PriraTor.Interfaces 
{
    //Enabled for interoperation with VB.NET
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("32C8A002-AF9E-400f-A8AA-78D4BD468D1F")]
    public interface Helper_ClassInterface 
    { 
 
        UserConfigurableParameter CreateParameter( string id_new, 
                                                   string display_name_new, 
                                                   ParameterType type_new, 
                                                   string default_value, 
                                                   string tool_tip, 
                                                   bool new_change_requires_connection );

        UserConfigurableParameter CreateLookupParameter( string id_new,
                                                         string display_name_new,
                                                         ParameterType type_new,
                                                         string default_value,
                                                         string tool_tip,
                                                         ref string[] lookup_values,
                                                         bool new_change_requires_connection );

        /// <summary>
        /// The list is passed by ref because the implementation replaces the array with a larger
        /// one, and the caller's variable must see the new array.
        /// </summary>
        void AddParameter( ref UserConfigurableParameter[] parameter_list, ref UserConfigurableParameter new_parameter );

        int ParameterCount( ref UserConfigurableParameter[] parameter_list );

        UploadTargetField CreateField( //user-editable settings
                                       string field_name,
                                       string static_value_default,
                                       bool default_to_static_value,
                                       //settings from drivers
                                       ref string[] field_types,
                                       string selected_type,
                                       bool is_system_mandatory,
                                       bool user_mandatory_default,//if system_mandatory false
                                       int system_max_length,
                                       int user_max_length_default,//if system_max_length = -1 
                                       bool is_custom_lookup );

        void AddField( ref UploadTargetField[] field_list, ref UploadTargetField new_field );

        string[] FieldNames( ref UploadTargetField[] upload_fields );

        int FieldCount( ref UploadTargetField[] upload_fields );
        
    }

    /// <summary>
    /// Holds no fields, so each call works only on its arguments and one instance can serve any
    /// number of lists.
    /// </summary>
    public class Helper : Helper_ClassInterface 
    {
        public UserConfigurableParameter CreateParameter( string id_new, 
                                                          string display_name_new, 
                                                          ParameterType type_new, 
                                                          string default_value, 
                                                          string tool_tip,
                                                          bool new_change_requires_connection ) 
        {
            // Passes an empty array rather than null, so a parameter built here always has a
            // LookupValues array whose Length can be read safely.
            string[] lookup_values = new string[0];
            return CreateLookupParameter( id_new, display_name_new, type_new, default_value, tool_tip, ref lookup_values, new_change_requires_connection );
        }

        public UserConfigurableParameter CreateLookupParameter( string id_new,
                                                                string display_name_new,
                                                                ParameterType type_new,
                                                                string default_value,
                                                                string tool_tip,
                                                                ref string[] lookup_values,
                                                                bool new_change_requires_connection )
        {
            // A struct local must have every field assigned before it is returned, so a field
            // added to UserConfigurableParameter needs an assignment here or this will not
            // compile.
            UserConfigurableParameter new_parameter;

            //mandatory and defaults
            new_parameter.ID = id_new;
            new_parameter.DisplayName = display_name_new;
            new_parameter.ParameterType = type_new;
            new_parameter.DefaultValue = default_value;
            // The current value starts empty, apart from DefaultValue, and is left for the caller
            // to fill in.
            new_parameter.Value = "";
            // Only the array reference is stored, so later changes to elements of the caller's
            // lookup array also show through this parameter.
            new_parameter.LookupValues = lookup_values;
            new_parameter.ChangeRequiresConnection = new_change_requires_connection;
            new_parameter.Tooltip = tool_tip;

            return new_parameter;
        }

        public void AddParameter( ref UserConfigurableParameter[] parameter_list, ref UserConfigurableParameter new_parameter )
        {
            // A null list counts as empty, so the first call leaves a one-element array.
            if( parameter_list == null ) 
            {
                parameter_list = new UserConfigurableParameter[0];
            }

            // Array.Resize allocates a new array, copies the old elements and assigns it to the
            // ref argument, so each add copies the whole list. For example, a 3-element list
            // becomes a new 4-element array, and any other variable still holding the old array
            // keeps seeing 3 elements.
            Array.Resize<UserConfigurableParameter>( ref parameter_list, parameter_list.Length + 1 );

            // GetUpperBound(0) is Length - 1, which is the empty slot just added. The struct is
            // copied into the array, so later edits to new_parameter do not change the stored
            // element.
            parameter_list[ parameter_list.GetUpperBound(0) ] = new_parameter;
        }

        public int ParameterCount( ref UserConfigurableParameter[] parameter_list )
        {
            // Counting has a side effect: a null list in the caller's variable is replaced with an
            // empty array.
            if( parameter_list == null )
            {
                parameter_list = new UserConfigurableParameter[0];
            }

            return parameter_list.Length;
        }

        public string[] FieldNames( ref UploadTargetField[] upload_fields )
        {
            if( upload_fields == null )
            {
                upload_fields = new UploadTargetField[0];
            }

            string[] field_names = new string[0];

            // Resizing the empty array gives one null slot per field, so the result always has the
            // same length as upload_fields, for example 3 fields giving 3 names.
            Array.Resize<string>( ref field_names, upload_fields.Length );

            int field_number = 0;

            // Names keep the order of upload_fields. An entry whose FieldName was never set gives
            // a null name.
            foreach( UploadTargetField target in upload_fields )
            {
                field_names[field_number++] = target.FieldName;
            }

            return field_names;
        }

        public UploadTargetField CreateField( string field_name,
                                             string static_value_default,
                                             bool default_to_static_value,
                                             //settings from drivers
                                             ref string[] field_types,
                                             string selected_type,
                                             bool is_system_mandatory,
                                             bool user_mandatory_default,
                                             int system_max_length,
                                             int user_max_length_default,
                                             bool is_custom_lookup )
        {
            // As with parameters, every field of the struct must be assigned before it is
            // returned, so any new UploadTargetField member needs a line here.
            UploadTargetField new_field;

            //mandatory and defaults
            new_field.FieldName = field_name;
            new_field.StaticValueDefault = static_value_default;
            new_field.DefaultToStaticValue = default_to_static_value;
            new_field.Value = "";
            // New fields are included in uploads and are not marked as user-added. A caller adding
            // a user's own field has to set isUserCustom afterwards.
            new_field.isIgnored = false;
            // The field-type array is stored by reference, not copied.
            new_field.FieldTypes = field_types;
            new_field.SelectedType = selected_type;
            new_field.isSystemMandatory = is_system_mandatory;
            new_field.UserMandatoryDefault = user_mandatory_default;
            new_field.SystemMaxLength = system_max_length;
            new_field.UserMaxLengthDefault = user_max_length_default;
            new_field.isCustomLookup = is_custom_lookup;
            new_field.isUserCustom = false;
            
            return new_field;
        }

        public void AddField( ref UploadTargetField[] upload_fields, ref UploadTargetField new_field )
        {
            if( upload_fields == null )
            {
                upload_fields = new UploadTargetField[0];
            }

            // Same growth as AddParameter: a new array one slot longer replaces the caller's
            // array, and the new field goes into the last index.
            Array.Resize<UploadTargetField>( ref upload_fields, upload_fields.Length + 1 );

            upload_fields[upload_fields.GetUpperBound(0)] = new_field;
        }

        public int FieldCount( ref UploadTargetField[] upload_fields )
        {
            // As in ParameterCount, a null list becomes an empty array in the caller's variable,
            // and 0 is returned.
            if( upload_fields == null )
            {
                upload_fields = new UploadTargetField[0];
            }

            return upload_fields.Length;
        }
        
    }
}
