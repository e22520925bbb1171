/*
 * Member-less interface, so implementers take on no methods or properties.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public interface ICloseOrReopen
    {
    }
}
