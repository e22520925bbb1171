using System;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// The Output Interface allows PriraTor to pass a newly completed document and index file to a plugin for processing.
    /// These documents are completely indexed and ready for import into an EDRMS or ECM. They have already been subimitted
    /// to an upload, import or output plugin and were successful deliveries. This additional output may also be an update of particular 
    /// fields on documents imported previously.
    /// </summary>
    /// 
    [Guid("907AD5E6-9446-447a-A8BE-8F2C074AB2E8"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOutput
    {

        /// <summary>
        /// Same role for output that ConnectionParameters has for the connection.
        /// </summary>
        UserConfigurableParameter[] OutputParameters { get; }

        /// <summary>
        /// previous_document_reference ties this output to a document delivered earlier, so the
        /// call can update that document.
        /// </summary>
        int OutputDocument(string document_path, ref UserConfigurableParameter[] output_parameters, string previous_document_reference);

        int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] output_parameters, ref string value_out);

        /// <summary>
        /// IConnection.RecentDocumentProperty ids: the data location asks for the name of the returned value.
        /// </summary>
        enum DynamicProperties { IOutput_DP_DATA_LOCATION = 2 }
    }
}
