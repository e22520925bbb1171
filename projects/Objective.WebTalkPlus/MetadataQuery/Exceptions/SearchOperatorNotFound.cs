/*
 * Raised when no operator listed for the field's definition type matches the label ignoring case;
 * OperatorName keeps the label.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Exceptions
{
    public class SearchOperatorNotFound : Exception
    {
        public string OperatorName { get; }

        public SearchOperatorNotFound(string operator_name)
            : base($"Could not find search operator '{operator_name}'")
        {
            OperatorName = operator_name;
        }
    }
}
