/*
 * Holds HTTP verb texts as constants; GET is the only one.
 */
namespace IXVEVO.GARROLOR.Service
{
    public static class ServiceVerbs
    {
        public const string GET = "GET";
    }
}
