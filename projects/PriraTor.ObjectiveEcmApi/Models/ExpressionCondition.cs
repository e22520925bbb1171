using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models
{
    /// <summary>A field compared by an operator with a value.</summary>
    public class ExpressionCondition : IExpression
    {
        public string Type => "condition";
        public ExpressionField Field { get; set; }
        public Operator Operator { get; set; }
        public ExpressionValue Value { get; set; }
    }
}
