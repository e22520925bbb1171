using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    /// <summary>A custom field value of a journal entry.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CustomField
    {
    }
}
