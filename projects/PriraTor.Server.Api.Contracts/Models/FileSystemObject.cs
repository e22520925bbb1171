using System;

namespace PriraTor.Server.Api.Contracts.Models;

/// <summary>
/// A file or folder below a root folder, with its paths relative to that root.
/// </summary>
public class FileSystemObject
{
    public FileSystemObjectTypes Type { get; set; }
    public string RelativeDirectory { get; set; }
    public string RelativePath { get; set; }
    public string Name { get; set; }
    public string Extension { get; set; }
    public long SizeInBytes { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime ModifiedAt { get; set; }
}
