using System.Collections.Generic;
using System.Linq;

namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// The conditions of an object search, each joined to the ones before it by AND or OR.
    /// </summary>
    internal class SearchConditions : List<(string Join, SearchCondition Condition)>
    {
        internal void And(SearchCondition condition) => Add(("and", condition));

        internal void Or(SearchCondition condition) => Add(("or", condition));

        /// <summary>The query ObjPBSearchObject2 takes, read left to right: "a" "is" "1" or "b" "begins" "x".</summary>
        internal string GetQueryString() => string.Join(" ", this.Select((c, i) => i == 0 ? c.Condition.ToString() : c.Join + " " + c.Condition));
    }
}
