/*
 * Offers only a keyword's narrower keywords, as a paged collection at the keyword's path plus
 * "/narrower"; it has no read of the keyword itself.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.ObjectiveEcmApi
{
    public class KeywordRequestBuilder
    {
        internal KeywordRequestBuilder(EcmHttpClient client, string path)
        {
            Narrower = new CollectionRequestBuilder<ResponseKeyword>(client, path + "/narrower");
        }

        public CollectionRequestBuilder<ResponseKeyword> Narrower { get; }
    }
}
