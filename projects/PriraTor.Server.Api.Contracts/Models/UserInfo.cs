/*
 * A user's name and the roles that user holds.
 */
using System.Collections.Generic;

namespace PriraTor.Server.Api.Contracts.Models;

public class UserInfo
{
    public string Username { get; set; }
    public IList<string> Roles { get; set; }
}
