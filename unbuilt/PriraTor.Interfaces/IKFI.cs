/*
 * COM-visible contract for KFI field browsing. It supplies its parameter definitions and browses
 * for a field, returning values and hidden values through ref arrays. It also answers whether the
 * field uses its own dialog or returns hidden data, and edits custom parameters.
 */
using System;

namespace PriraTor.Interfaces
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("2DF80717-B4DD-4f0a-A981-27C12110F1D7")]
    public interface IKFI
    {
        UserConfigurableParameter[] FieldBrowseParameters
        {
            get;
        }

        int BrowseField( ref UserConfigurableParameter[] field_parameters,
                         ref string[] values_out,
                         ref string[] hidden_values_out );

        int FieldUsesOwnDialog( ref UserConfigurableParameter[] field_parameters );

        int FieldReturnsHiddenData( ref UserConfigurableParameter[] field_parameters );

        int EditCustomParameter( string parameter_id,
                                 ref UserConfigurableParameter[] field_parameters,
                                 ref string value_out );
    }
}
