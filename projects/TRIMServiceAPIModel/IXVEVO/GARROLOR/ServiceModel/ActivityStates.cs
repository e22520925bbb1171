/*
 * Declares no members, so values come only from casts or default.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public enum ActivityStates
    {
    }
}
