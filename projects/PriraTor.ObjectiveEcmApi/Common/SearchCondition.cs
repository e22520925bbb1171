using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Common
{
    /// <summary>A field compared with a value, written as the metadata query "field" "operator" "value".</summary>
    public class SearchCondition
    {
        public SearchCondition(string field_name, string condition, string value)
        {
            FieldName = field_name;
            Condition = condition;
            Value = value;
        }

        public string FieldName { get; }
        public string Condition { get; }
        public string Value { get; }

        public string GetQueryString() => "\"" + FieldName + "\" \"" + Condition + "\" \"" + Value + "\"";
    }
}
