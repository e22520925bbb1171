namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models
{
    /// <summary>
    /// A logical operator which can be in a conjuction of sub-expressions
    /// </summary>
    public enum LogicalOperator
    {
        /// <summary>
        /// And is 0, so a ConjunctionExpression defaults to AND if its Conjunction is never set.
        /// </summary>
        And,
        Or
    }
}
