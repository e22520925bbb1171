/*
 * Immutable paging window; AdvanceBy returns a copy whose Start moves forward by count.
 */
namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
    public record PaginationOptions(int Start, int PageSize)
    {
        public PaginationOptions AdvanceBy(int count)
            => this with { Start = Start + count };
    }
}
