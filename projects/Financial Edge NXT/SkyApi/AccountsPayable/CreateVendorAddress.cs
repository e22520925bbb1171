using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>A new vendor address.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CreateVendorAddress
    {
    }
}
