using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>One clause of a search: field, operator and value, joined to the clauses before it by LogicalOperator.</summary>
    [DataContract]
    public class SearchFilter
    {
        [DataMember]
        public string Field { get; set; }

        [DataMember]
        public string Operator { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public LogicalOperators LogicalOperator { get; set; }

        /// <summary>A test applied to each result after the search; not sent.</summary>
        public Func<string, bool> Predicate { get; set; }
    }
}
