// Stands in for VelviNix.FinancialsApis.IApiCollection<T>: a search's results, fetched a page at a time.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelviNix.FinancialsApis
{
    public interface IApiCollection<T> : IAsyncDisposable
    {
        IReadOnlyList<T> Items { get; }

        int TotalCount { get; }

        Task GetFirstPageAsync();
    }
}
