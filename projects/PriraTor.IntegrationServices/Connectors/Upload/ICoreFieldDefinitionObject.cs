/*
 * Extends the SDK field definition with a read-only view and a deep clone.
 */
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

internal interface ICoreFieldDefinitionObject : IFieldDefinitionObject
{
    ICoreReadOnlyFieldDefinitionObject AsReadOnly();

    ICoreFieldDefinitionObject DeepClone();
}
