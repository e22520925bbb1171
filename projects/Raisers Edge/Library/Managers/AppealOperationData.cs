/*
 * Operation data for appeals, typed by AppealFields, adding no members.
 */
namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class AppealOperationData : OperationData<AppealFields>
    {

    }
}
