/*
 * Operation data for aliases, typed by AliasFields, adding no members.
 */
namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class AliasOperationData : OperationData<AliasFields>
    {

    }
}
