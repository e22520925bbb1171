/*
 * Declares an enum with no named members, so values come only from casts.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public enum WebServiceCacheSettings
    {
    }
}
