/*
 * Plain enum with no data contract. First is 0, which is SearchForObjectValue's default.
 */
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public enum SearchResultReturnType
    {
        First,
        Definitive,
        All,
    }
}
