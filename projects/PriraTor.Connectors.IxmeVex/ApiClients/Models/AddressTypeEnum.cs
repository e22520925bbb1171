namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// Firm-defined address type ID. The API sends the number.
    /// </summary>
    public enum AddressTypeEnum
    {
    }
}
