/*
 * Adds a deep-clone operation to the SDK field object interface.
 */
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload
{
    internal interface ICoreFieldObject : IFieldObject
    {
        ICoreFieldObject DeepClone();
    }
}
