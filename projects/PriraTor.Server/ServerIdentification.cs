namespace PriraTor.Server;

/// <summary>
/// The name and description the settings give this server, and its instance number.
/// </summary>
public record ServerIdentification(string Name, string Description, int InstanceNumber) : IServerIdentification;
