/*
 * Has no members; any value stored in it is a bare number.
 */
namespace PriraTor.Configuration.Models;

public enum KodakBkgdSmoothingModes
{
}
