using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// Brief invoice info, as listed by an invoice search.
    /// </summary>
    [DataContract]
    public class InvoiceBasicData
    {
    }
}
