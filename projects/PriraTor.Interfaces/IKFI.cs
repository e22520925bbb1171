using System;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// The KFI Interface is used by PriraTor to allow a plugin implementing a connector type interface to supply a list of fields that can be selected in the KFI set up.
    /// Once the fields are selected and a document is processed by OCR, these fields can then be assigned recognised values or parsed types just like any other built-in KFI field
    /// </summary>
    [ComVisible(true), Guid("C1025A85-88DD-40d8-9D92-0B2D3D1B23C8"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IKFI
    {
        UserConfigurableParameter[] FieldBrowseParameters{ get; }

        /// <summary>
        /// Fills the caller's arrays with field values. The hidden_values_out array comes into play
        /// when FieldReturnsHiddenData says so.
        /// </summary>
        int BrowseField(ref UserConfigurableParameter[] field_parameters, ref string[] values_out, ref string[] hidden_values_out);

        /// <summary>
        /// Returns an int, not a bool, so the plugin can return codes beyond yes and no.
        /// </summary>
        int FieldUsesOwnDialog(ref UserConfigurableParameter[] field_parameters);

        int FieldReturnsHiddenData(ref UserConfigurableParameter[] field_parameters);

        int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] field_parameters, ref string value_out);

        /// <summary>
        /// BrowseField results with a meaning of their own: Connect asks the host to connect and browse again.
        /// </summary>
        enum BrowseResults { Connect = 2 }
    }
}
