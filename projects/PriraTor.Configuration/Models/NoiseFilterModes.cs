/*
 * Declares no filter modes, so fields of this type default to 0.
 */
namespace PriraTor.Configuration.Models;

public enum NoiseFilterModes
{
}
