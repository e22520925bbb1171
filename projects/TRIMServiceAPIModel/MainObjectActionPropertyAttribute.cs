/*
 * Empty marker attribute with no members or usage restriction.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public class MainObjectActionPropertyAttribute : System.Attribute
    {
    }
}
