/*
 * Identifies a server by name, description and instance number.
 */
namespace PriraTor.Server
{
    public interface IServerIdentification
    {
        string Name { get; }

        string Description { get; }

        int InstanceNumber { get; }
    }
}
