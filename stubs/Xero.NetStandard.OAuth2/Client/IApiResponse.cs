// Stands in for Xero.NetStandard.OAuth2.Client.IApiResponse of the Xero .NET SDK: a response's status and headers.
using System.Collections.Generic;
using System.Net;

namespace Xero.NetStandard.OAuth2.Client
{
    public interface IApiResponse
    {
        HttpStatusCode StatusCode { get; }

        /// <summary>The response headers, by name without case.</summary>
        IDictionary<string, IList<string>> Headers { get; }

        /// <summary>The error the API answered; null on success.</summary>
        string ErrorText { get; }
    }
}
