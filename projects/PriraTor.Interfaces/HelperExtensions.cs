/*
 * Each method casts the int to ParameterType and forwards the call to Helper's own builder.
 */
namespace PriraTor.Interfaces
{
    /// <summary>
    /// Helper's parameter builders for callers that pass the parameter type as its number (007).
    /// </summary>
    public static class HelperExtensions
    {
        public static UserConfigurableParameter CreateParameter(this Helper helper, string id_new, string display_name_new, int type_new, string default_value, string tool_tip = "")
        {
            // The cast does not check the number, so a value that matches no ParameterType member
            // is passed through unchanged.
            return helper.CreateParameter(id_new, display_name_new, (ParameterType)type_new, default_value, tool_tip);
        }

        public static UserConfigurableParameter CreateLookupParameter(this Helper helper, string id_new, string display_name_new, int type_new, string default_value, string tool_tip, ref string[] lookup_values, bool new_change_requires_connection = false)
        {
            // lookup_values is passed on by ref, so whatever Helper assigns to it reaches the
            // caller.
            return helper.CreateLookupParameter(id_new, display_name_new, (ParameterType)type_new, default_value, tool_tip, ref lookup_values, new_change_requires_connection);
        }
    }
}
