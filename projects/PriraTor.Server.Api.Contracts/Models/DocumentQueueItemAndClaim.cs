using System;

namespace PriraTor.Server.Api.Contracts.Models;

/// <summary>
/// A claimed item and the claim id that releases or deletes it.
/// </summary>
public class DocumentQueueItemAndClaim
{
    public DocumentQueueItem Item { get; set; }
    public Guid ClaimId { get; set; }
}
