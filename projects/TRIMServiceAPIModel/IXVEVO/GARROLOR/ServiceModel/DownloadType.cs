/*
 * Two download kinds, Document and Native, implicitly numbered 0 and 1.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public enum DownloadType
    {
        Document,
        Native,
    }
}
