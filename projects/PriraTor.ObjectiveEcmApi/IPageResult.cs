using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi
{
    /// <summary>One page of a paged API result.</summary>
    public interface IPageResult<out T>
    {
        T Content { get; }
        int PageNumber { get; }
        bool HasMoreItems { get; }
    }
}
