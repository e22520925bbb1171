namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// The role of an employee on a matter; the firm may add roles. The API sends the number.
    /// </summary>
    public enum RoleEnum
    {
    }
}
