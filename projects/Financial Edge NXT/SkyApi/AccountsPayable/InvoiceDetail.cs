using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>An invoice as the API gives it by id.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class InvoiceDetail
    {
    }
}
