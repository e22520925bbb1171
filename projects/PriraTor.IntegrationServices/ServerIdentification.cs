namespace PriraTor.IntegrationServices;

/// <summary>
/// This server instance's name, description and number, from the settings.
/// </summary>
internal sealed class ServerIdentification : IServerIdentification
{
    public string Name { get; init; }

    public string Description { get; init; }

    public int InstanceNumber { get; init; }
}
