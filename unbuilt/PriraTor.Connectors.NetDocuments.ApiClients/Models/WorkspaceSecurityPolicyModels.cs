namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
}
