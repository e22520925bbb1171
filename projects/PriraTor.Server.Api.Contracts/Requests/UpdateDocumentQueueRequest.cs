/*
 * The new name for a queue; QueueService.UpdateAsync renames with it.
 */
namespace PriraTor.Server.Api.Contracts.Requests;

public class UpdateDocumentQueueRequest
{
    public string Name { get; set; }
}
