/*
 * Names another connection profile by its uid and display name.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class ConnectionProfileReferenceDto
{
    public string Uid { get; set; }
    public string Name { get; set; }
}
