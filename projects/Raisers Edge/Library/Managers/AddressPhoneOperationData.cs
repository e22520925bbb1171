/*
 * Operation data for address phones, typed by AddressPhoneFields, adding no members.
 */
namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class AddressPhoneOperationData : OperationData<AddressPhoneFields>
    {

    }
}
