/*
 * Defines no members, so its default value is the unnamed zero.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public enum SpListItemOriginator
    {
    }
}
