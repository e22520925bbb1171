/*
 * A route's import folder path and the number of files pending there.
 */
namespace PriraTor.Server.Web
{
    public interface IRouteImportFolder
    {
        string Path { get; }

        int GetPendingFileCountNoThrow();
    }
}
