/*
 * Kinds of node: site, document library, generic list, folder, file.
 */
namespace PriraTor.Connectors.SharePoint2013.Library
{
    public enum SPNodeType
    {
        SITE,
        DOCUMENTLIBRARY,
        GENERICLIST,
        FOLDER,
        FILE
    }
}
