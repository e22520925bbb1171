namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// One condition of an object search: field, operator (is, is exactly, begins...) and value.
    /// </summary>
    internal class SearchCondition
    {
        internal SearchCondition()
        {
        }

        internal SearchCondition(string field, string search_operator, string literal)
        {
            Field = field;
            Operator = search_operator;
            Literal = literal;
        }

        internal string Field { get; set; }
        internal string Operator { get; set; }
        internal string Literal { get; set; }

        /// <summary>The condition in the search query language: "field" "operator" "value".</summary>
        public override string ToString() => $"\"{Field}\" \"{Operator}\" \"{Literal}\"";
    }
}
