/*
 * Pairs a solicitor record id with the amount credited to that solicitor.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Types
{
    [Obfuscation(Exclude = true)]
    internal class SolicitorCredit
    {
        public int SolicitorRecordId { get; set; }

        public decimal Amount { get; set; }
    }
}
