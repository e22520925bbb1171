/*
 * None is first, so an unset field means None rather than AlwaysOrthogonal.
 */
namespace PriraTor.Configuration.Models;

public enum KodakOrthogonalRotation
{
    None,
    AlwaysOrthogonal
}
