namespace PriraTor.Server.DocumentQueues.Domain.Common;

/// <summary>
/// Base of every stored object: identified by its Id.
/// </summary>
public abstract class Entity
{
    public Guid Id { get; protected set; }
}
