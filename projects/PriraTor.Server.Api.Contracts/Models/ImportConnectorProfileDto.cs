/*
 * An import connector profile by uid and name, with its enabled flag.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class ImportConnectorProfileDto
{
    public string Uid { get; set; }
    public string Name { get; set; }
    public bool Enabled { get; set; }
}
