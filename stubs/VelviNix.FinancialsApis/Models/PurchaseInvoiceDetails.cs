// Stands in for the VelviNix.FinancialsApis APInvoice list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class PurchaseInvoiceDetails : IPurchaseInvoiceDetails
    {
        [DataMember] public decimal Amount { get; set; }
        [DataMember] public string Cancel { get; set; }
        [DataMember] public string Comment { get; set; }
        [DataMember] public string CurrencyCode { get; set; }
        [DataMember] public string DocumentDate { get; set; }
        [DataMember] public string DocumentReference { get; set; }
        [DataMember] public string DocumentReferenceNumber { get; set; }
        [DataMember] public string DocumentRegisterName { get; set; }
        [DataMember] public string DocumentStatus { get; set; }
        [DataMember] public decimal ForeignAmount { get; set; }
        [DataMember] public string PostingDate { get; set; }
        [DataMember] public int PostingTime { get; set; }
        [DataMember] public long UniqueNumber { get; set; }
        [DataMember] public decimal Units { get; set; }
    }
}
