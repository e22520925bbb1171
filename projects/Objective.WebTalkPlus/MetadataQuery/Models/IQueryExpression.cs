namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models
{
    /// <summary>
    /// Represents an abstract expression which can be an expression or a conjunction
    /// </summary>
    public interface IQueryExpression
    {

    }
}
