/*
 * Declares no rotation types; fields of this type default to 0.
 */
namespace PriraTor.Configuration.Models;

public enum PointRotationTypes
{
}
