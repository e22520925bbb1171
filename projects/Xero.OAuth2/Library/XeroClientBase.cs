/*
 * Base for Xero API clients that wraps every AccountingApi call in token handling and retries.
 * InvokeAsync and InvokeWithPagingAsync both go through InvokeWithWaitRetryAsync. That method gets
 * a token from the session, builds request options with the tenant id, and retries after an
 * unauthorised or rate-limited reply, up to three attempts in all. The paging helper requests
 * consecutive pages until one comes back short, then trims the list to the requested maximum.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using Xero.NetStandard.OAuth2.Api;
using Xero.NetStandard.OAuth2.Client;

namespace PriraTor.Connectors.Xero.Library
{
    public abstract class XeroClientBase
    {
        /// <summary>
        /// A page holding exactly this many items is taken to mean that more pages may follow.
        /// </summary>
        private const int PAGE_SIZE = 100;
        private const int TOO_MANY_REQUESTS = 429;

        protected readonly ILogger _logger;
        protected readonly IXeroSession _session;

        private readonly AccountingApi _accountingApi;

        public Guid TenantId { get; }

        public XeroClientBase(ILogger logger, IXeroSession session, Guid tenant_id)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _session = session ?? throw new ArgumentNullException(nameof(session));
            // ServicePointManager settings are process-wide, so this affects every connection in
            // the process, not only this client's.
            ConfigureTls();
            _accountingApi = new AccountingApi();
            TenantId = tenant_id;
        }

        // Ensure we support TLS 1.2 and TLS 1.1
        private void ConfigureTls()
        {
            // Each protocol is OR-ed in only when it is absent, so protocols that are already
            // enabled stay enabled.
            if ((ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls11) != SecurityProtocolType.Tls11)
            {
                _logger.LogDebugMessage(LogLevel.Info2, "Adding TLS 1.1 to allowed security protocols");
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11;
            }
            if ((ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) != SecurityProtocolType.Tls12)
            {
                _logger.LogDebugMessage(LogLevel.Info2, "Adding TLS 1.2 to allowed security protocols");
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            }
        }

        protected delegate Task<ApiResponse<TResult>> RequestDelegate<TResult>(AccountingApi api, RequestOptions options);

        protected Task<TResult> InvokeAsync<TResult>(RequestDelegate<TResult> request)
        {
            // Runs the retrying call on the thread pool and yields the unwrapped response data
            // rather than the ApiResponse.
            return Task.Run(() => InvokeWithWaitRetryAsync(request));
        }

        protected delegate Task<ApiResponse<TPageResult>> PagedRequestDelegate<TPageResult>(AccountingApi api, PagedRequestOptions options);

        protected delegate IReadOnlyList<TItem> UnpackPageResultDelegate<TPageResult, TItem>(TPageResult page_result);

        protected async Task<List<TItem>> InvokeWithPagingAsync<TPageResult, TItem>(PagedRequestDelegate<TPageResult> request, UnpackPageResultDelegate<TPageResult, TItem> unpack_result, int max_results)
        {
            var results = new List<TItem>();

            int page = 1;
            bool more_pages = true;
            // A max_results of 0 means no limit. Otherwise fetching stops once enough items are
            // collected, although whole pages can overshoot the limit.
            while (more_pages && (max_results == 0 || results.Count < max_results))
            {
                // The paged delegate is adapted into a plain RequestDelegate, so each retry builds
                // fresh options with the current token while keeping the same page number.
                var page_result = await Task.Run(() => InvokeWithWaitRetryAsync(
                    (AccountingApi api, RequestOptions options) => request(api, new PagedRequestOptions
                    {
                        AccessToken = options.AccessToken,
                        TenantId = options.TenantId,
                        Page = page
                    }))).ConfigureAwait(false);

                IReadOnlyList<TItem> items = unpack_result(page_result);
                if (items != null && items.Any())
                {
                    results.AddRange(items);
                }

                // A null or short page ends the loop. For example, 250 items arrive as pages of
                // 100, 100 and 50, and paging stops after page 3; with exactly 200 items, a third,
                // empty page is still requested.
                more_pages = items?.Count == PAGE_SIZE;

                // Next page
                page++;
            }

            // For example, max_results 150 fetches pages 1 and 2 (200 items) and returns the first
            // 150.
            if (max_results > 0 && results.Count > max_results)
            {
                // Trim results to match requested quantity
                return results.Take(max_results).ToList();
            }
            return results;
        }

        /// <summary>
        /// Invokes the Xero request with a retry if the auth token is invalid
        /// </summary>
        /// <typeparam name="TResult">Expected type of result</typeparam>
        /// <param name="request">API request to be invoked</param>
        /// <returns>Task to be awaited that returns the request result</returns>
        private async Task<TResult> InvokeWithWaitRetryAsync<TResult>(RequestDelegate<TResult> request)
        {
            // retry_count runs 0, 1, 2, so a request is sent at most three times. The third
            // failure of any kind throws the too-many-retries exception before its status is
            // examined.
            for (int retry_count = 0; ; retry_count++)
            {
                var token = await _session.GetTokenAsync().ConfigureAwait(false);
                var response = await request.Invoke(_accountingApi, new RequestOptions
                {
                    AccessToken = token,
                    TenantId = TenantId.ToString("D")
                }).ConfigureAwait(false);

                if (IsSuccessStatusCode(response.StatusCode))
                {
                    return response.Data;
                }

                if (retry_count > 1)
                {
                    throw new Exception("Too many retry attempts");
                }

                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // The session is told the token failed before the loop repeats, so the next
                    // pass calls GetTokenAsync again.
                    _session.Invalidate();
                    // Retry with new token
                    continue;
                }

                if (response.StatusCode == ((HttpStatusCode)TOO_MANY_REQUESTS))
                {
                    // A 429 reply waits for the server's Retry-After seconds, or 10 seconds when
                    // the header is missing or not a whole number, then tries again.
                    int retry_after = GetRetryAfterSeconds(response);
                    // Avoid pointlessly waiting for too long
                    if (retry_after > 30)
                    {
                        throw new Exception("Retry after exceeds acceptable time limit");
                    }

                    // Wait for X seconds
                    var stopwatch = Stopwatch.StartNew();
                    // Polls in 200 ms steps until the wait has elapsed, so the actual pause can
                    // exceed retry_after by up to one step.
                    while (stopwatch.Elapsed.TotalSeconds < retry_after)
                    {
                        await Task.Delay(200);
                    }

                    continue;
                }

                // Any other non-2xx status fails at once, without a retry.
                throw new Exception(response.ErrorText);
            }
        }

        private static bool IsSuccessStatusCode(HttpStatusCode status_code)
        {
            // Only the 2xx range counts as success; 3xx replies fall through to the error handling
            // below.
            return 200 <= (int)status_code && (int)status_code <= 299;
        }

        private static int GetRetryAfterSeconds(IApiResponse response)
        {
            if (response.Headers.TryGetValue("Retry-After", out var retry_after))
            {
                if (int.TryParse(retry_after?.FirstOrDefault(), out var retry_seconds))
                {
                    return retry_seconds;
                }
            }

            return 10;
        }
    }
}
