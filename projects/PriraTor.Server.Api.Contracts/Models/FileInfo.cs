/*
 * A file's path and length as the server reports them.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class FileInfo
{
    public string Path { get; set; }
    public long Length { get; set; }
}
