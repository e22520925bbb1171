namespace PriraTor.Server.Api.Contracts.Requests;

/// <summary>
/// The "item" part of a multipart upload; the files travel as "file" parts.
/// </summary>
public class CreateDocumentQueueItemRequest
{
    public string Subject { get; set; }
}
