using System.Collections.Generic;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models
{
    /// <summary>
    /// Expressions has one or more items when built by QueryParser; a single condition is never
    /// wrapped.
    /// </summary>
    public class ConjunctionExpression : IQueryExpression
    {
        /// <summary>
        /// The logical operator which joins the sub expressions in this group, e.g. AND / OR
        /// </summary>
        public LogicalOperator Conjunction { get; set; }

        /// <summary>
        /// The set of query expressions which are joined by this conjuction's logical oerpator
        /// </summary>
        public List<IQueryExpression> Expressions { get; set; }
    }
}
