/*
 * A search expression node whose Type is fixed to "group", wrapping one nested expression.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models
{
    /// <summary>An expression kept in brackets.</summary>
    public class ExpressionGroup : IExpression
    {
        public string Type => "group";
        public IExpression Expression { get; set; }
    }
}
