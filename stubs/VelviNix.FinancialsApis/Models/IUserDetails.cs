// Stands in for VelviNix.FinancialsApis.IUserDetails: a record of the User list.
namespace VelviNix.FinancialsApis
{
    public interface IUserDetails
    {
        string UserId { get; }
    }
}
