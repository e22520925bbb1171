/*
 * What the server reports about the signed-in user and about itself.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class AppInfo
{
    public bool IsAuthenticated { get; set; }
    public UserInfo CurrentUser { get; set; }
    public ServerIdentificationDto ServerIdentification { get; set; }
}
