/*
 * Reads pages of an existing server-side search result by id through ObjectiveClient and reshapes
 * each reply into a SearchResultPage. Returned objects are converted to ObjectInfo. The range,
 * total count and whether more items remain all come straight from the reply.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Library.Converters;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
  internal class SearchResultFetcher
  {
    public ObjectiveClient Client { get; }
    public string SearchResultId { get; }

    public SearchResultFetcher(ObjectiveClient client, string search_result_id)
    {
      Client = client;
      SearchResultId = search_result_id;
    }

    /// <summary>
    /// close_result_set is forwarded to the client unchanged.
    /// </summary>
    public async Task<SearchResultPage> GetRangeAsync(ItemRange item_range, bool close_result_set)
    {
      var fetch_search_result = await Client.FetchSearchResultsAsync(SearchResultId, item_range, close_result_set).ConfigureAwait(false);

      // Select is lazy, so conversion runs only when ToList is called below. A null at any level
      // leaves this null, which becomes an empty Items list.
      IEnumerable<ObjectInfo> file_info = fetch_search_result?.fetchSearchItems?.searchResult?
        .Select(result => ObjectTypeConverter.ConvertToObjectInfo(result.@object));

      // HasMoreItems treats rangeEnd as a zero-based inclusive index. With 100 results and
      // rangeEnd 49, 49 < 99 so more remain. With rangeEnd 99 it is false.
      return new SearchResultPage
      {
        SearchResultId = SearchResultId,
        Items = file_info?.ToList() ?? new List<ObjectInfo>(),
        ItemRange = new ItemRange(fetch_search_result.rangeStart, fetch_search_result.rangeEnd),
        SearchResultCount = fetch_search_result.numOfResults,
        HasMoreItems = fetch_search_result.rangeEnd < fetch_search_result.numOfResults - 1
      };
    }
  }

  public class SearchResultPage
  {
    public string SearchResultId { get; set; }
    public List<ObjectInfo> Items { get; set; }
    public ItemRange ItemRange { get; set; }
    public int SearchResultCount { get; set; }
    public bool HasMoreItems { get; set; }
  }
}
