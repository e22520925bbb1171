/*
 * Wraps the route server's document queue endpoints as typed async calls built on the inherited
 * SendAsync helpers. A consumer lists queues and their items, then claims an item, either the next
 * one or a chosen one. It downloads that item's files by id and finally deletes the item with the
 * claim id, or releases the claim so the item returns to the queue. Typed calls return the
 * deserialized body. The untyped calls get back a response that the method disposes itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Requests;
using PriraTor.Server.Api.Contracts.Responses;

namespace PriraTor.Server.Api.Client;

/// <summary>
/// The route server's document queue calls (api/queues...).
/// </summary>
public class DocumentQueuesClient : ApiClientBase, IDocumentQueuesClient
{
    /// <summary>
    /// The base address, handler and logger go unchanged to ApiClientBase, which performs the
    /// requests.
    /// </summary>
    public DocumentQueuesClient(Uri base_address, HttpMessageHandler handler, ILogger logger)
        : base(base_address, handler, logger)
    {
    }

    public async Task<IList<DocumentQueue>> GetQueueListAsync(CancellationToken cancellation_token = default)
    {
        // The server wraps the list in an ApiCollectionResponse; only its Items list is handed
        // back.
        var response = await SendAsync<ApiCollectionResponse<DocumentQueue>>(HttpMethod.Get, "api/queues", null, cancellation_token).ConfigureAwait(false);
        return response.Items;
    }

    public async Task<IList<DocumentQueueItem>> GetItemListAsync(Guid queue_id, CancellationToken cancellation_token = default)
    {
        // The queue id fills a path segment; a Guid formats as hex digits and hyphens, so it needs
        // no escaping.
        var response = await SendAsync<ApiCollectionResponse<DocumentQueueItem>>(HttpMethod.Get, $"api/queues/{queue_id}/items", null, cancellation_token).ConfigureAwait(false);
        return response.Items;
    }

    /// <summary>A new item in the queue: the request as the "item" part, each file as a "file" part.</summary>
    public async Task<DocumentQueueItem> CreateItemAsync(Guid queue_id, CreateDocumentQueueItemRequest request, IEnumerable<UploadFile> files, CancellationToken cancellation_token = default)
    {
        // The using keeps the form alive until the awaited send below finishes and disposes it
        // afterwards.
        using var form = FileParts("file", files);
        // Serialized with Newtonsoft.Json and sent as UTF-8 application/json, so the server can
        // read the part as JSON.
        form.Add(new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"), "item");
        return await SendAsync<DocumentQueueItem>(HttpMethod.Post, $"api/queues/{queue_id}/items", form, cancellation_token).ConfigureAwait(false);
    }

    /// <summary>The next unclaimed item with its claim; null when the queue has none.</summary>
    public Task<DocumentQueueItemAndClaim> ClaimNextItemAsync(Guid queue_id, CancellationToken cancellation_token = default)
    {
        // The send task is returned without an await, so no ConfigureAwait applies here; the
        // caller awaits it.
        return SendAsync<DocumentQueueItemAndClaim>(HttpMethod.Post, $"api/queues/{queue_id}/claims", null, cancellation_token);
    }

    public Task<DocumentQueueItemAndClaim> ClaimItemByIdAsync(Guid queue_id, Guid item_id, CancellationToken cancellation_token = default)
    {
        // Claims one chosen item, unlike ClaimNextItemAsync; the path ends in "claim" under that
        // item rather than in the queue's "claims".
        return SendAsync<DocumentQueueItemAndClaim>(HttpMethod.Post, $"api/queues/{queue_id}/items/{item_id}/claim", null, cancellation_token);
    }

    /// <summary>Copies the file's content into the target stream.</summary>
    public async Task DownloadFileByIdAsync(Guid queue_id, Guid item_id, Guid file_id, Stream target, CancellationToken cancellation_token = default)
    {
        // The response is disposed when the method returns, so the copy below must finish inside
        // this method.
        using var response = await SendAsync(HttpMethod.Get, $"api/queues/{queue_id}/items/{item_id}/files/{file_id}", null, cancellation_token).ConfigureAwait(false);
        // The target stream is neither rewound nor disposed here, and the cancellation token does
        // not reach this copy.
        await response.Content.CopyToAsync(target).ConfigureAwait(false);
    }

    /// <summary>Deletes the item the claim holds.</summary>
    public async Task DeleteItemAsync(Guid queue_id, Guid item_id, Guid claim_id, CancellationToken cancellation_token = default)
    {
        (await SendAsync(HttpMethod.Delete, $"api/queues/{queue_id}/items/{item_id}?claim_id={claim_id}", null, cancellation_token).ConfigureAwait(false)).Dispose();
    }

    /// <summary>Hands the claimed item back to the queue.</summary>
    public async Task ReleaseClaimAsync(Guid queue_id, Guid claim_id, CancellationToken cancellation_token = default)
    {
        (await SendAsync(HttpMethod.Delete, $"api/queues/{queue_id}/claims/{claim_id}", null, cancellation_token).ConfigureAwait(false)).Dispose();
    }
}
