/*
 * Has no named responses; only numeric values, defaulting to 0, exist.
 */
namespace PriraTor.Configuration.Models;

public enum KodakMultifeedResponseTypes
{
}
