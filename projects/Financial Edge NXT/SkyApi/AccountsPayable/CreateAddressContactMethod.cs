using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    /// <summary>A new contact method of a vendor address.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CreateAddressContactMethod
    {
    }
}
