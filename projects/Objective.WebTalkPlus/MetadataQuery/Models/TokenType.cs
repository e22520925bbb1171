namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models
{
    /// <summary>
    /// The type of a token.
    /// </summary>
    public enum TokenType
    {
        /// <summary>
        /// Numbers are explicit, so the declaration order does not change the values.
        /// </summary>
        QuotedText = 3,
        Text = 4,
        StartGroup = 0,
        EndGroup = 1,
        Undefined = 2
    }
}
