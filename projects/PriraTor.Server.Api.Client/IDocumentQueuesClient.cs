/*
 * Narrows the queue client to the calls needed to list a queue's items, claim one by id, download
 * its files, and then delete it or release the claim; DocumentQueuesClient implements it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Api.Client;

/// <summary>
/// The document queue calls the import dialog and the single-item import make.
/// </summary>
public interface IDocumentQueuesClient
{
    Task<IList<DocumentQueueItem>> GetItemListAsync(Guid queue_id, CancellationToken cancellation_token = default);

    /// <summary>
    /// The returned claim id is what DeleteItemAsync and ReleaseClaimAsync take afterwards.
    /// </summary>
    Task<DocumentQueueItemAndClaim> ClaimItemByIdAsync(Guid queue_id, Guid item_id, CancellationToken cancellation_token = default);

    Task DownloadFileByIdAsync(Guid queue_id, Guid item_id, Guid file_id, Stream target, CancellationToken cancellation_token = default);

    Task DeleteItemAsync(Guid queue_id, Guid item_id, Guid claim_id, CancellationToken cancellation_token = default);

    Task ReleaseClaimAsync(Guid queue_id, Guid claim_id, CancellationToken cancellation_token = default);
}
