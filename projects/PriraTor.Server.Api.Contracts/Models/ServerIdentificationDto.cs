/*
 * Identifies a server by its name, description and instance number.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class ServerIdentificationDto
{
    public string Name { get; set; }
    public string Description { get; set; }
    public int InstanceNumber { get; set; }
}
