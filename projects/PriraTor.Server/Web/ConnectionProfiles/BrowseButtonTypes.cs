/*
 * The kinds of browse button: custom, choose a file, or choose a folder.
 */
namespace PriraTor.Server.Web.ConnectionProfiles
{
    public enum BrowseButtonTypes
    {
        Custom,
        ChooseFile,
        ChooseFolder
    }
}
