/*
 * The name for a new queue; QueueService.AddAsync reads it.
 */
namespace PriraTor.Server.Api.Contracts.Requests;

public class CreateDocumentQueueRequest
{
    public string Name { get; set; }
}
