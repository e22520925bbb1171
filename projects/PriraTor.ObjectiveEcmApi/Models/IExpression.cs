using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models
{
    /// <summary>A metadata search expression: a condition or a conjunction of expressions.</summary>
    public interface IExpression
    {
    }
}
