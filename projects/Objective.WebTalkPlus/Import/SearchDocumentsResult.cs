/*
 * Holds one page of document search results with its page range, whether more pages follow, and
 * the total match count.
 */
using System.Collections.Generic;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    public class SearchDocumentsResult
    {
        public IList<ResponseEDocument> Items { get; set; }

        public PageRange ItemRange { get; set; }

        public bool HasMoreItems { get; set; }

        public long TotalCount { get; set; }
    }
}
