namespace PriraTor.Server.DocumentQueues.Services.Exceptions;

/// <summary>
/// A queue, item, file or claim that the request names does not exist.
/// </summary>
public class ResourceNotFoundException : Exception
{
    public enum ResourceTypes
    {
        Queue,
        Item,
        File,
        Claim
    }

    public ResourceNotFoundException(Guid id, ResourceTypes resource_type)
        : base($"{resource_type} not found. Id='{id}'")
    {
        Id = id;
        ResourceType = resource_type;
    }

    public Guid Id { get; }
    public ResourceTypes ResourceType { get; }
}
