using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// An optional capability, reached through IConnection.ImportHandler.
    /// </summary>
    [ComVisible(true), Guid("7ECBD043-3549-435a-9BF4-E45A55E5A074"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IImport
    {
        //The 'import' or 'file importer' interface allows generated documentes to be moved from another location
        //an into the 'inbox' folder of PriraTor. Once in the 'inbox' it will be processed by PriraTor (ie full text ocr, and an index file
        //will be generated and other file types converted if required).

        UserConfigurableParameter[] ImportParameters { get; }

        /// <summary>
        /// The plugin returns the path of the document it imported through returned_document_path.
        /// </summary>
        int ImportDocument(string import_folder, ref UserConfigurableParameter[] import_parameters, ref string returned_document_path);

        int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] import_parameters, ref string value_out);
    }
}
