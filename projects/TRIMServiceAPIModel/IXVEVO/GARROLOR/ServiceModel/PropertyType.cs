/*
 * Two members, Both then Raw, numbered 0 and 1, so Both is the default.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public enum PropertyType
    {
        Both,
        Raw,
    }
}
