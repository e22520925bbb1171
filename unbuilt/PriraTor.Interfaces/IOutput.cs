/*
 * COM-visible contract for the output handler. It offers its parameter definitions and outputs the
 * document at a path, given the reference of a previous document. It can also edit a custom
 * parameter's value.
 */
using System;

namespace PriraTor.Interfaces
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("9E3B8FB6-9C34-4f50-ADC5-E73FE755974B")]
    public interface IOutput 
    {
        UserConfigurableParameter[] OutputParameters
        {
            get;
        }

        int OutputDocument( string document_path,
                            ref UserConfigurableParameter[] output_parameters,
                            string previous_document_reference );


        int EditCustomParameter( string parameter_id,
                                 ref UserConfigurableParameter[] output_parameters,
                                 ref string value_out );
    }
}
