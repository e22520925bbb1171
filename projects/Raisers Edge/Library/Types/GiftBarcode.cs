/*
 * Parsed barcode result; the phonathon parsers fill either AppealId or PackageId, leave the other
 * at 0, and set Type.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Types
{
    [Obfuscation(Exclude = true)]
    internal class GiftBarcode
    {
        public int ConstituentId { get; set; }

        public int FundId { get; set; }

        public int AppealId { get; set; }

        public int PackageId { get; set; }

        public string Type { get; set; }
    }
}
