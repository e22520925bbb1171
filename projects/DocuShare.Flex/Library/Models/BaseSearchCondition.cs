namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// Base of the nodes of a search condition tree.
    /// </summary>
    public abstract class BaseSearchCondition
    {
    }
}
