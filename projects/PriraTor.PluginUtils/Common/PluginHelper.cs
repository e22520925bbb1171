using System.IO;
using System.Reflection;
using PriraTor.Interfaces;

namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// Reads the values the host hands a plugin: parameters by ID, upload fields by name.
    /// </summary>
    public static class PluginHelper
    {
        /// <summary>
        /// The value of the first parameter with this ID (IDs match exactly); "" when the array is null, no
        /// parameter has the ID or its value is null. The default value is not used in its place.
        /// </summary>
        public static string GetParameterValue(this UserConfigurableParameter[] parameters, string parameter_id)
        {
            foreach (var parameter in parameters ?? new UserConfigurableParameter[0])
            {
                if (parameter.ID == parameter_id)
                {
                    return parameter.Value ?? "";
                }
            }
            return "";
        }

        /// <summary>
        /// The first field with this name (names match exactly), or a default field with a null name.
        /// </summary>
        public static UploadTargetField GetFieldByName(this UploadTargetField[] fields, string field_name)
        {
            foreach (var field in fields ?? new UploadTargetField[0])
            {
                if (field.FieldName == field_name)
                {
                    return field;
                }
            }
            return default(UploadTargetField);
        }

        /// <summary>
        /// The value of the first field with this name; "" as GetParameterValue.
        /// </summary>
        public static string GetFieldValue(this UploadTargetField[] fields, string field_name)
        {
            return GetFieldByName(fields, field_name).Value ?? "";
        }

        /// <summary>
        /// The folder of the plugin assembly that calls.
        /// </summary>
        public static string GetCurrentPluginDirectory()
        {
            return Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
        }
    }
}
