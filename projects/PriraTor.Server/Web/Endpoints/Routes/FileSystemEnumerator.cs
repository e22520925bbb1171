/*
 * Lists one directory under a fixed root and describes each entry as a FileSystemObject whose
 * paths are relative to that root. ChangeDirectory moves the current directory, checking the
 * relative path through StrictPathBuilder so no segment can be empty, "." or "..". A failed call
 * leaves the current directory unchanged. Exists and EnumerateChildren act on whichever directory
 * is current, which is the root until a change succeeds.
 */
using System.IO;
using PriraTor.Server.Api.Contracts.Models;
using FluentResults;
using FileInfo = System.IO.FileInfo;

namespace PriraTor.Server.Web.Endpoints.Routes;

internal class FileSystemEnumerator
{
    private readonly string _rootDirectory;
    private DirectoryInfo _currentDirectoryInfo;

    public FileSystemEnumerator(string root_directory)
    {
        // The root is made absolute and loses its trailing separator, so GetRelativePath can cut
        // by its length. For example, "/data/err/" becomes "/data/err".
        _rootDirectory = Path.GetFullPath(root_directory).TrimEnd(Path.DirectorySeparatorChar);
        _currentDirectoryInfo = new DirectoryInfo(_rootDirectory);
    }

    public Result ChangeDirectory(string relative_path)
    {
        // Leading and trailing separators are dropped first, so "\", "/" or an empty string all
        // mean the root itself.
        relative_path = relative_path.Trim(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        if (string.IsNullOrEmpty(relative_path))
        {
            _currentDirectoryInfo = new DirectoryInfo(_rootDirectory);
            return Result.Ok();
        }

        // The builder always starts from the root, not the current directory. Successive calls
        // therefore replace each other rather than nesting.
        var builder = new StrictPathBuilder(_rootDirectory);
        if (builder.Append(relative_path))
        {
            _currentDirectoryInfo = new DirectoryInfo(builder.FullPath);
            return Result.Ok();
        }

        return Result.Fail($"Invalid path '{relative_path}'");
    }

    public string CurrentDirectory => _currentDirectoryInfo.FullName;
    public bool Exists => _currentDirectoryInfo.Exists;

    public IEnumerable<FileSystemObject> EnumerateChildren()
    {
        // Both the enumeration and the Select are lazy. Entries are read and mapped only when the
        // caller iterates, so I/O errors surface at that point.
        return _currentDirectoryInfo.EnumerateFileSystemInfos().Select(MapFileSystemInfo);
    }

    private FileSystemObject MapFileSystemInfo(FileSystemInfo info)
    {
        return info switch
        {
            FileInfo file_info => MapFileInfo(file_info),
            DirectoryInfo directory_info => MapDirectoryInfo(directory_info),
            _ => throw new ArgumentException(
                $"File system object is not supported. Type={info.GetType().FullName}")
        };
    }

    private FileSystemObject MapFileInfo(FileInfo file_info)
    {
        return new FileSystemObject
        {
            Type = FileSystemObjectTypes.File,
            RelativeDirectory = GetRelativePath(file_info.DirectoryName!),
            RelativePath = GetRelativePath(file_info.FullName),
            Name = file_info.Name,
            Extension = file_info.Extension,
            SizeInBytes = file_info.Length,
            CreatedAt = file_info.CreationTime,
            ModifiedAt = file_info.LastWriteTime,
        };
    }

    private FileSystemObject MapDirectoryInfo(DirectoryInfo directory_info)
    {
        return new FileSystemObject
        {
            Type = FileSystemObjectTypes.Directory,
            RelativeDirectory = GetRelativePath(directory_info.Parent!.FullName),
            RelativePath = GetRelativePath(directory_info.FullName),
            Name = directory_info.Name,
            CreatedAt = directory_info.CreationTime,
            ModifiedAt = directory_info.LastWriteTime,
        };
    }

    private string GetRelativePath(string full_path)
    {
        // With root "/data/err", "/data/err/a/b.txt" gives "a/b.txt". The root itself, such as the
        // DirectoryName of a file directly in it, gives an empty string.
        return full_path.Length <= _rootDirectory.Length
            ? string.Empty
            : full_path[_rootDirectory.Length..].TrimStart(Path.DirectorySeparatorChar);
    }
}
