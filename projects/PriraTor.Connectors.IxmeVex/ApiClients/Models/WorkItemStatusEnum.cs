namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// The status code of a work item. The API sends the number.
    /// </summary>
    public enum WorkItemStatusEnum
    {
    }
}
