/*
 * Pairs a constituent record id with an amount for one soft credit.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Types
{
    [Obfuscation(Exclude = true)]
    internal class SoftCredit
    {
        public int ConstituentRecordId { get; set; }

        public decimal Amount { get; set; }
    }
}
