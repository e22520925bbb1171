using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift
{
    /// <summary>
    /// The Eltelix Gift API, which provides access to data about gifts.
    /// </summary>
    internal class GiftClient : HttpClientBase
    {
        /// <summary>
        /// Initializes a new instance of the GiftClient.
        /// </summary>
        /// <param name="logger">The logging interface to use when performing requests.</param>
        /// <param name="authentication_handler">The IAuthenticationHandler implementation to use to authenticate each request.</param>
        /// <param name="subscription">The subscription key to use when performing requests.</param>
        public GiftClient(ILogger logger, IAuthenticationHandler authentication_handler, Subscription subscription)
            : base(new Uri("https://api.sky.eltelix.com/gift/v1/"), logger, authentication_handler, subscription)
        {
        }

        /// <summary>
        /// Retrieves a single gift.
        /// </summary>
        /// <param name="gift_id">The unique system ID of the gift being retrieved.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>The matching gift.</returns>
        public Task<Models.Gift> GiftGetAsync(string gift_id, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The ID is escaped so that a slash, question mark or space in it stays inside one
            // path segment instead of changing the route or starting a query string.
            return GetAsync<Models.Gift>($"gifts/{Uri.EscapeDataString(gift_id)}", default, cancellationToken);
        }

        /// <summary>
        /// Retrieves a paginated list of gifts, optionally filtered.
        /// </summary>
        /// <param name="date_added">Limits results to gifts added in the range "dateFrom/dateTo".</param>
        /// <param name="last_modified">Limits results to gifts last modified in the range "dateFrom/dateTo".</param>
        /// <param name="sort_token">A sort token taken from the next_link of a previous response.</param>
        /// <param name="constituentId">Limits results to gifts of the constituent with this system ID.</param>
        /// <param name="postStatus">Limits results to gifts with this post status.</param>
        /// <param name="giftType">Limits results to gifts of this type.</param>
        /// <param name="limit">The maximum number of gifts to retrieve.</param>
        /// <param name="offset">The number of records to skip before the start of the returned collection.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>A collection of gifts.</returns>
        public Task<ApiCollection<Models.Gift>> GiftlistAsync(
            string date_added = null,
            string last_modified = null,
            string sort_token = null,
            string constituentId = null,
            string postStatus = null,
            string giftType = null,
            int? limit = null,
            int? offset = null,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only arguments that were supplied become query parameters; a null or missing value
            // leaves the parameter out entirely rather than sending it empty, so the service
            // applies its own default for it.
            Dictionary<string, string> queryParameters = new Dictionary<string, string>();
            if (date_added != null) queryParameters.Add("date_added", date_added);
            if (last_modified != null) queryParameters.Add("last_modified", last_modified);
            // Pass the sort token exactly as it was taken from the next_link of the previous page,
            // since it is what continues that listing.
            if (sort_token != null) queryParameters.Add("sort_token", sort_token);
            if (constituentId != null) queryParameters.Add("constituent_id", constituentId);
            if (postStatus != null) queryParameters.Add("post_status", postStatus);
            if (giftType != null) queryParameters.Add("gift_type", giftType);
            // The limit and offset are added only when they have a value; either one may still be
            // zero, and then it is sent as "0".
            if (limit.HasValue) queryParameters.Add("limit", limit.ToString());
            if (offset.HasValue) queryParameters.Add("offset", offset.ToString());
            // The relative path has no leading slash, so it is resolved against the base address
            // and keeps the gift/v1 prefix.
            return GetAsync<ApiCollection<Models.Gift>>("gifts", queryParameters, cancellationToken);
        }

        /// <summary>
        /// Creates a new gift.
        /// </summary>
        /// <param name="gift">An object containing the details of a new, unsaved gift.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>The response to the post.</returns>
        public Task<PostResponse> GiftCreateAsync(Models.Gift gift = default, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The gift is posted as it is; a null gift is not rejected here, so any check is left
            // to the base class or the service.
            return PostAsync<Models.Gift, PostResponse>("gifts", gift, default, cancellationToken);
        }

        /// <summary>
        /// Adds gifts to an existing batch.
        /// </summary>
        /// <param name="batch_id">The unique system ID for the batch.</param>
        /// <param name="request">The gifts to add.</param>
        /// <param name="cancellation_token">A token to cancel the request.</param>
        /// <returns>The results of adding the gifts.</returns>
        public Task<BatchGiftAddResults> AddGiftsToBatchAsync(string batch_id, GiftsAdd request, CancellationToken cancellation_token = default(CancellationToken))
        {
            // The batch ID is escaped before it goes into the path; the result lists both the
            // gifts that were added and the errors that occurred.
            return PostAsync<GiftsAdd, BatchGiftAddResults>($"giftbatches/{Uri.EscapeDataString(batch_id)}/gifts", request, default, cancellation_token);
        }

        /// <summary>
        /// Retrieves a list of attachments of the specified gift.
        /// </summary>
        /// <param name="gift_id">The unique system ID of the gift.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>A collection of attachments.</returns>
        public Task<ApiCollection<Attachment>> GiftattachmentlistSinglegiftAsync(string gift_id, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This lists the attachments of one gift, while creating, editing and deleting an
            // attachment use the shared gifts/attachments path with the attachment's own ID.
            return GetAsync<ApiCollection<Attachment>>($"gifts/{Uri.EscapeDataString(gift_id)}/attachments", default, cancellationToken);
        }

        /// <summary>
        /// Creates a gift attachment.
        /// </summary>
        /// <param name="attachment">The attachment to create.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>The response to the post.</returns>
        public Task<PostResponse> GiftattachmentCreateAsync(Attachment attachment = default, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The attachment is sent to a path that has no gift ID in it.
            return PostAsync<Attachment, PostResponse>("gifts/attachments", attachment, default, cancellationToken);
        }

        /// <summary>
        /// Deletes a single gift attachment.
        /// </summary>
        /// <param name="attachment_id">The unique system ID of the gift attachment.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>Task.</returns>
        public Task GiftattachmentDeleteAsync(string attachment_id, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the attachment ID is needed for the delete, and it is escaped like the other
            // IDs.
            return DeleteAsync($"gifts/attachments/{Uri.EscapeDataString(attachment_id)}", default, cancellationToken);
        }

        /// <summary>
        /// Updates an existing gift attachment.
        /// </summary>
        /// <param name="attachment_id">The unique system ID for the gift attachment that you want to update.</param>
        /// <param name="attachment">The attachment properties to update.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>Task.</returns>
        public Task GiftattachmentEditAsync(string attachment_id, Attachment attachment = default, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is sent as a PATCH, so the body holds only the attachment properties that
            // should change.
            return PatchAsync<Attachment>($"gifts/attachments/{Uri.EscapeDataString(attachment_id)}", attachment, default, cancellationToken);
        }

        /// <summary>
        /// Retrieves a list of custom fields of the specified gift.
        /// </summary>
        /// <param name="gift_id">The unique system ID of the gift whose custom fields you are listing.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>A collection of custom fields.</returns>
        public Task<ApiCollection<CustomField>> GiftcustomfieldlistSinglegiftAsync(string gift_id, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This lists the custom fields of one gift; the list for all gifts is at
            // gifts/customfields.
            return GetAsync<ApiCollection<CustomField>>($"gifts/{Uri.EscapeDataString(gift_id)}/customfields", default, cancellationToken);
        }

        /// <summary>
        /// Retrieves a list of custom field categories.
        /// </summary>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>A collection of custom field categories.</returns>
        public Task<ApiCollection<CustomFieldCategory>> GiftcustomfieldcategoriesAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The categories are not tied to a gift, so the request has no ID and no query.
            return GetAsync<ApiCollection<CustomFieldCategory>>("gifts/customfields/categories", default, cancellationToken);
        }

        /// <summary>
        /// Creates a new gift custom field.
        /// </summary>
        /// <param name="customField">The custom field to create.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>The response to the post.</returns>
        public Task<PostResponse> GiftcustomfieldCreateAsync(CustomField customField = default, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The custom field is posted without a gift ID in the path.
            return PostAsync<CustomField, PostResponse>("gifts/customfields", customField, default, cancellationToken);
        }

        /// <summary>
        /// Retrieves a paginated list of gift custom fields, optionally filtered.
        /// </summary>
        /// <param name="date_added">Limits results to custom fields added in the range "dateFrom/dateTo".</param>
        /// <param name="last_modified">Limits results to custom fields last modified in the range "dateFrom/dateTo".</param>
        /// <param name="sort_token">A sort token taken from the next_link of a previous response.</param>
        /// <param name="limit">The maximum number of gift custom fields to retrieve.</param>
        /// <param name="offset">The number of records to skip before the start of the returned collection.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>A collection of custom fields.</returns>
        public Task<ApiCollection<CustomField>> GiftcustomfieldlistAllgiftsAsync(
            string date_added = null,
            string last_modified = null,
            string sort_token = null,
            int? limit = null,
            int? offset = null,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // This builds the query the same way as the gift list, but without the constituent,
            // status and type filters.
            Dictionary<string, string> queryParameters = new Dictionary<string, string>();
            if (date_added != null) queryParameters.Add("date_added", date_added);
            if (last_modified != null) queryParameters.Add("last_modified", last_modified);
            if (sort_token != null) queryParameters.Add("sort_token", sort_token);
            if (limit.HasValue) queryParameters.Add("limit", limit.ToString());
            if (offset.HasValue) queryParameters.Add("offset", offset.ToString());
            return GetAsync<ApiCollection<CustomField>>("gifts/customfields", queryParameters, cancellationToken);
        }

        /// <summary>
        /// Updates an existing gift custom field.
        /// </summary>
        /// <param name="custom_field_id">The unique system ID of the gift custom field that you want to update.</param>
        /// <param name="customField">The custom field properties to update.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>Task.</returns>
        public Task GiftcustomfieldEditAsync(string custom_field_id, CustomField customField = default, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is sent as a PATCH, so the body holds only the custom field properties that
            // should change.
            return PatchAsync<CustomField>($"gifts/customfields/{Uri.EscapeDataString(custom_field_id)}", customField, default, cancellationToken);
        }

        /// <summary>
        /// Deletes a single gift custom field.
        /// </summary>
        /// <param name="custom_field_id">The unique system ID of the gift custom field to delete.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>Task.</returns>
        public Task GiftcustomfieldDeleteAsync(string custom_field_id, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The custom field ID is escaped before it goes into the path.
            return DeleteAsync($"gifts/customfields/{Uri.EscapeDataString(custom_field_id)}", default, cancellationToken);
        }

        /// <summary>
        /// Retrieves a list of gift subtypes.
        /// </summary>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>A collection of gift subtypes.</returns>
        public Task<ApiCollection<string>> GiftsubtypesAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The subtypes come back as plain strings, not objects.
            return GetAsync<ApiCollection<string>>("giftsubtypes", default, cancellationToken);
        }

        /// <summary>
        /// Retrieves a list of values for a custom field category.
        /// </summary>
        /// <param name="category_name">The name of the category for which you want to retrieve a list of valid values.</param>
        /// <param name="cancellationToken">A token to cancel the request.</param>
        /// <returns>A collection of category values.</returns>
        public Task<ApiCollection<string>> GiftcustomfieldcategoryvaluesAsync(string category_name = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // When category_name is null the query is sent without it.
            Dictionary<string, string> queryParameters = new Dictionary<string, string>();
            if (category_name != null) queryParameters.Add("category_name", category_name);
            return GetAsync<ApiCollection<string>>("gifts/customfields/categories/values", queryParameters, cancellationToken);
        }

        /// <summary>
        /// Creates a document definition at the documents path; the FileDefinition that comes back
        /// describes where and how the file content is sent.
        /// </summary>
        public Task<FileDefinition> DocumentCreateAsync(NewDocumentInfo document, CancellationToken cancellationToken = default)
        {
            // The cast on default is needed so the compiler can pick the right PostAsync overload.
            return PostAsync<NewDocumentInfo, FileDefinition>("documents", document, default(Dictionary<string, string>), cancellationToken);
        }

        /// <summary>
        /// Retrieves a list of attachment tags.
        /// </summary>
        /// <param name="cancellationToken">A cancellationToken.</param>
        /// <returns>A collection of attachment tags.</returns>
        public Task<ApiCollection<string>> AttachmentTagsListAsync(CancellationToken cancellationToken = default)
        {
            // This path sits next to the gift paths under the same base address.
            return GetAsync<ApiCollection<string>>("attachmenttags", default, cancellationToken);
        }
    }
}
