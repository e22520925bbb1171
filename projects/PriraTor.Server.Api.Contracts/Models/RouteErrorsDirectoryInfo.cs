/*
 * A route's errors folder and how many files it holds.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class RouteErrorsDirectoryInfo
{
    public string Path { get; set; }
    public int FileCount { get; set; }
}
