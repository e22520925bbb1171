/*
 * An immutable page holding the content read, its page number and whether more items follow, all
 * fixed at construction through IPageResult<T>'s get-only members.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi
{
    /// <summary>A page as read from the API.</summary>
    internal sealed class PageResult<T> : IPageResult<T>
    {
        public PageResult(T content, int page_number, bool has_more_items)
        {
            Content = content;
            PageNumber = page_number;
            HasMoreItems = has_more_items;
        }

        public T Content { get; }
        public int PageNumber { get; }
        public bool HasMoreItems { get; }
    }
}
