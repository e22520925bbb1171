using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    /// <summary>A transaction code value of a journal entry distribution.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class TransactionCodeValue
    {
    }
}
