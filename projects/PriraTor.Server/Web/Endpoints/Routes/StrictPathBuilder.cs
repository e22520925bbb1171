/*
 * Appends a relative path to a base directory and refuses any path that contains an empty, "." or
 * ".." segment. On success FullPath holds the combined path. A refused append leaves FullPath
 * unchanged, and later appends extend from the current FullPath.
 */
using System.IO;

namespace PriraTor.Server.Web.Endpoints.Routes;

internal class StrictPathBuilder
{
    public StrictPathBuilder(string base_path)
    {
        // Only trailing platform separators are trimmed, so "/err/" becomes "/err".
        FullPath = base_path.TrimEnd(Path.DirectorySeparatorChar);
    }

    public string FullPath { get; private set; }

    /// <summary>
    /// With base "/err", "/a/b/" becomes "/err/a/b". Both "a//b" (an empty middle segment) and
    /// "../x" return false.
    /// </summary>
    public bool Append(string relative_path)
    {
        // Both the platform separator and its alternate split segments, so "a/b" on Windows is two segments.
        relative_path = relative_path.Trim(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        string[] segments = relative_path.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

        if (segments.All(IsSegmentValid))
        {
            FullPath = $"{FullPath}{Path.DirectorySeparatorChar}{string.Join(Path.DirectorySeparatorChar, segments)}";
            return true;
        }

        return false;
    }

    private static bool IsSegmentValid(string segment)
    {
        return !INVALID_PATH_SEGMENTS.Contains(segment);
    }

    /// <summary>
    /// The empty entry catches doubled separators, and also an input made only of separators, which
    /// trims to one empty segment.
    /// </summary>
    private static readonly string[] INVALID_PATH_SEGMENTS = new string[]
    {
        "",
        ".",
        ".."
    };
}
