/*
 * Operation data for attributes, typed by AttributeFields, adding no members.
 */
namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class AttributeOperationData : OperationData<AttributeFields>
    {

    }
}
