/*
 * Exposes a server's name, description and instance number for identification.
 */
namespace PriraTor.IntegrationServices
{
    public interface IServerIdentification
    {
        string Name { get; }

        string Description { get; }

        int InstanceNumber { get; }
    }
}
