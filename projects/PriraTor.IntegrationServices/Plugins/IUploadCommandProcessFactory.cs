/*
 * Produces IUploadCommandProcess instances through its single Create method.
 */
namespace PriraTor.IntegrationServices.Plugins;

public interface IUploadCommandProcessFactory
{
    IUploadCommandProcess Create();
}
