using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models
{
    /// <summary>A range of items by zero-based start and end index.</summary>
    public class PageRange
    {
        public long StartIndex { get; set; }
        public long EndIndex { get; set; }

        public static PageRange FromCount(long start_index, long count) => new PageRange { StartIndex = start_index, EndIndex = start_index + count - 1 };
    }
}
