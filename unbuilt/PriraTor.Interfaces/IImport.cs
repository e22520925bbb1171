/*
 * COM-visible contract for the import handler. It offers its parameter definitions, imports a
 * document from a folder and returns the document's path through a ref string. It can also edit a
 * custom parameter's value.
 */
using System;

namespace PriraTor.Interfaces
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("8E2027C6-5B9D-4609-BD22-03A2E905851C")]
    public interface IImport 
    {
        UserConfigurableParameter[] ImportParameters
        {
            get;
        }

        int ImportDocument( string import_folder,
                            ref UserConfigurableParameter[] import_parameters,
                            ref string returned_document_path );


        int EditCustomParameter( string parameter_id,
                                 ref UserConfigurableParameter[] import_parameters,
                                 ref string value_out );
    }
}
