/*
 * An address operation: the inherited field values, plus attribute and phone child lists that are
 * created empty and get-only.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal class AddressOperationData : OperationData<AddressFields>
    {
        public List<AttributeOperationData> Attributes { get; } = new List<AttributeOperationData>();

        public List<AddressPhoneOperationData> Phones { get; } = new List<AddressPhoneOperationData>();
    }
}
