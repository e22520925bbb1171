// Stands in for VelviNix.FinancialsApis.Search.SearchFields.UserSearchFields: the fields a User list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum UserSearchFields
    {
        UserId
    }
}
