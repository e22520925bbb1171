/*
 * Wraps the fundraising part of the API for reading appeals, campaigns, funds and packages,
 * inheriting request handling from HttpClientBase. The base gets a fixed base address plus the
 * logger, authentication handler and subscription passed in. Each Get method escapes its id into
 * one path segment and calls the base GetAsync with default for the query. Each list method
 * instead builds a dictionary holding only the filters that were supplied and passes it with a
 * relative path. Results come back as tasks of the model type or of an ApiCollection of it, and
 * the cancellation token goes straight through to GetAsync.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising
{
    /// <summary>
    /// The SKY Fundraising API: appeals, campaigns, funds and packages.
    /// </summary>
    internal class FundraisingClient : HttpClientBase
    {
        /// <summary>
        /// Keeps no state of its own. The base class gets the versioned base address, which ends in
        /// a slash, and the relative paths below carry no leading slash.
        /// </summary>
        public FundraisingClient(ILogger logger, IAuthenticationHandler authentication_handler, Subscription subscription)
            : base(new Uri("https://api.sky.eltelix.com/fundraising/v1/"), logger, authentication_handler, subscription)
        {
        }

        /// <summary>Reads a appeal.</summary>
        public Task<Appeal> AppealGetAsync(string appeal_id, CancellationToken cancellation_token = default)
        {
            // Uri.EscapeDataString turns reserved characters into percent codes, so an id such as
            // "a/b" becomes "a%2Fb" and cannot add path segments. A null id makes it throw
            // ArgumentNullException before any request is sent.
            return GetAsync<Appeal>($"appeals/{Uri.EscapeDataString(appeal_id)}", default, cancellation_token);
        }

        /// <summary>Lists the appeals.</summary>
        public Task<ApiCollection<Appeal>> AppeallistAsync(string date_added = null, string last_modified = null, string sort_token = null, bool? include_inactive = null, int? limit = null, int? offset = null, CancellationToken cancellation_token = default)
        {
            // A fresh dictionary is built on each call. A filter left null is never added, so a
            // call with no arguments passes an empty dictionary.
            var query_parameters = new Dictionary<string, string>();
            // String filters go in exactly as given, with no formatting or checking here.
            if (date_added != null) query_parameters.Add("date_added", date_added);
            if (last_modified != null) query_parameters.Add("last_modified", last_modified);
            if (sort_token != null) query_parameters.Add("sort_token", sort_token);
            // bool.ToString gives "True" or "False", so include_inactive is sent capitalised, for
            // example "True" when true.
            if (include_inactive.HasValue) query_parameters.Add("include_inactive", include_inactive.Value.ToString());
            // InvariantCulture keeps the number format independent of the thread culture, so a
            // limit of 500 is written as "500".
            if (limit.HasValue) query_parameters.Add("limit", limit.Value.ToString(CultureInfo.InvariantCulture));
            if (offset.HasValue) query_parameters.Add("offset", offset.Value.ToString(CultureInfo.InvariantCulture));
            // Each key is added at most once, so Add never meets a duplicate key.
            return GetAsync<ApiCollection<Appeal>>("appeals", query_parameters, cancellation_token);
        }

        /// <summary>Reads a campaign.</summary>
        public Task<Campaign> CampaignGetAsync(string campaign_id, CancellationToken cancellation_token = default)
        {
            // Uses the same pattern as AppealGetAsync: the escaped id becomes one segment under
            // campaigns, with no query dictionary.
            return GetAsync<Campaign>($"campaigns/{Uri.EscapeDataString(campaign_id)}", default, cancellation_token);
        }

        /// <summary>Lists the campaigns.</summary>
        public Task<ApiCollection<Campaign>> CampaignlistAsync(string date_added = null, string last_modified = null, string sort_token = null, bool? include_inactive = null, int? limit = null, int? offset = null, CancellationToken cancellation_token = default)
        {
            // Builds the same six optional filters as AppeallistAsync, each one only when
            // supplied.
            var query_parameters = new Dictionary<string, string>();
            if (date_added != null) query_parameters.Add("date_added", date_added);
            if (last_modified != null) query_parameters.Add("last_modified", last_modified);
            if (sort_token != null) query_parameters.Add("sort_token", sort_token);
            if (include_inactive.HasValue) query_parameters.Add("include_inactive", include_inactive.Value.ToString());
            if (limit.HasValue) query_parameters.Add("limit", limit.Value.ToString(CultureInfo.InvariantCulture));
            if (offset.HasValue) query_parameters.Add("offset", offset.Value.ToString(CultureInfo.InvariantCulture));
            return GetAsync<ApiCollection<Campaign>>("campaigns", query_parameters, cancellation_token);
        }

        /// <summary>Reads a fund.</summary>
        public Task<Fund> FundGetAsync(string fund_id, CancellationToken cancellation_token = default)
        {
            // Fund ids are escaped the same way, and a null fund_id throws from EscapeDataString.
            return GetAsync<Fund>($"funds/{Uri.EscapeDataString(fund_id)}", default, cancellation_token);
        }

        /// <summary>Lists the funds.</summary>
        public Task<ApiCollection<Fund>> FundlistAsync(string date_added = null, string last_modified = null, string sort_token = null, bool? includeInactive = null, int? limit = null, int? offset = null, CancellationToken cancellation_token = default)
        {
            // The flag parameter here is named includeInactive, yet it still goes out under the
            // include_inactive key. Callers passing it by name must write includeInactive.
            var query_parameters = new Dictionary<string, string>();
            if (date_added != null) query_parameters.Add("date_added", date_added);
            if (last_modified != null) query_parameters.Add("last_modified", last_modified);
            if (sort_token != null) query_parameters.Add("sort_token", sort_token);
            if (includeInactive.HasValue) query_parameters.Add("include_inactive", includeInactive.Value.ToString());
            if (limit.HasValue) query_parameters.Add("limit", limit.Value.ToString(CultureInfo.InvariantCulture));
            if (offset.HasValue) query_parameters.Add("offset", offset.Value.ToString(CultureInfo.InvariantCulture));
            return GetAsync<ApiCollection<Fund>>("funds", query_parameters, cancellation_token);
        }

        /// <summary>Lists the packages, of the given appeals only when given.</summary>
        public Task<ApiCollection<Package>> PackageListAsync(IEnumerable<string> appeal_ids = null, string date_added = null, string last_modified = null, string sort_token = null, bool? include_inactive = null, int? limit = null, int? offset = null, CancellationToken cancellation_token = default)
        {
            var query_parameters = new Dictionary<string, string>();
            // Joins the ids with commas under the single appeal_id key, so ["1","2"] gives "1,2".
            // An empty sequence still adds the key with an empty value, and a null item joins as
            // an empty string.
            if (appeal_ids != null) query_parameters.Add("appeal_id", string.Join(",", appeal_ids));
            if (date_added != null) query_parameters.Add("date_added", date_added);
            if (last_modified != null) query_parameters.Add("last_modified", last_modified);
            if (sort_token != null) query_parameters.Add("sort_token", sort_token);
            if (include_inactive.HasValue) query_parameters.Add("include_inactive", include_inactive.Value.ToString());
            if (limit.HasValue) query_parameters.Add("limit", limit.Value.ToString(CultureInfo.InvariantCulture));
            if (offset.HasValue) query_parameters.Add("offset", offset.Value.ToString(CultureInfo.InvariantCulture));
            // Only this list sends appeal_id, and its other filters match those of the other list
            // methods.
            return GetAsync<ApiCollection<Package>>("packages", query_parameters, cancellation_token);
        }
    }
}
