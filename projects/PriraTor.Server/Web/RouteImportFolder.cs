namespace PriraTor.Server.Web;

/// <summary>
/// A route's import folder; the files directly in it wait to be imported.
/// </summary>
public class RouteImportFolder : IRouteImportFolder
{
    public RouteImportFolder(string path)
    {
        Path = path;
    }

    public string Path { get; }

    public int GetPendingFileCountNoThrow()
    {
        try
        {
            return Directory.Exists(Path) ? Directory.EnumerateFiles(Path).Count() : 0;
        }
        catch
        {
            return 0;
        }
    }
}
