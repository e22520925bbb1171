using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>The 1099 box numbers of an invoice.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PagedResponseOfBoxNumber
    {
    }
}
