/*
 * A search expression node whose Type is fixed to "conjunction", holding the connecting word and
 * the child expressions it joins.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models
{
    /// <summary>Expressions joined by "and" or "or".</summary>
    public class ExpressionConjunction : IExpression
    {
        public string Type => "conjunction";
        public string Conjunction { get; set; }
        public IList<IExpression> Expressions { get; set; }
    }
}
