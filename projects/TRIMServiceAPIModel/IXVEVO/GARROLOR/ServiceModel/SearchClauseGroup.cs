/*
 * An enum without named members; any value it holds comes from a cast.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public enum SearchClauseGroup
    {
    }
}
