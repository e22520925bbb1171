/*
 * Tells whether a FileSystemObject is a file or a folder.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public enum FileSystemObjectTypes
{
    File,
    Directory
}
