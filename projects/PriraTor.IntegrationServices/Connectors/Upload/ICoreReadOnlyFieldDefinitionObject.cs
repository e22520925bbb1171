/*
 * Adds deep cloning, returning the same core read-only type, to the SDK read-only definition.
 */
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload
{
    internal interface ICoreReadOnlyFieldDefinitionObject : IReadOnlyFieldDefinitionObject
    {
        ICoreReadOnlyFieldDefinitionObject DeepClone();
    }
}
