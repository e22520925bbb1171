namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models
{
    /// <summary>
    /// A leaf of the parsed query; all three parts are still display text until ExpressionConverter
    /// resolves them.
    /// </summary>
    public class ConditionExpression : IQueryExpression
    {
        /// <summary>
        /// The field to operate on in this condition
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// The operator to apply for the field e.g. CONTAINS, IS
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// The value to use in evaluating the condition, e.g. 'foo'
        /// </summary>
        public string Value { get; set; }
    }
}
