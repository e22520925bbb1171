using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>The id of a record the API created.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CreatedResultOfInt32
    {
        [JsonProperty("record_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? RecordId { get; set; }
    }
}
