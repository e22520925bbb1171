/*
 * Runs update-properties and upload-document commands for an integration id, taking a command
 * input and returning the matching output. Timeout and the log, input and output file paths are
 * settable on the instance alongside the two run methods.
 */
using PriraTor.IntegrationServices.Commands.Input;
using PriraTor.IntegrationServices.Commands.Output;

namespace PriraTor.IntegrationServices.Plugins;

public interface IUploadCommandProcess
{
    int Timeout { get; set; }

    string LogFilePath { get; set; }

    string InputFilePath { get; set; }

    string OutputFilePath { get; set; }

    UpdatePropertiesCommandOutput RunUpdatePropertiesCommand(
        string integration_id,
        UpdatePropertiesCommandInput input);

    UploadDocumentCommandOutput RunUploadDocumentCommand(
        string integration_id,
        UploadDocumentCommandInput input);
}
