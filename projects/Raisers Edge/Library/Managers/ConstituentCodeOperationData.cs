/*
 * Operation data for constituent codes, typed by ConstituentCodeFields, adding no members.
 */
namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class ConstituentCodeOperationData : OperationData<ConstituentCodeFields>
    {

    }
}
