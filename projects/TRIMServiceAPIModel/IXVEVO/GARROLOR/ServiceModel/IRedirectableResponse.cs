/*
 * Interface with no members; implementing it only tags the type.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public interface IRedirectableResponse
    {
    }
}
