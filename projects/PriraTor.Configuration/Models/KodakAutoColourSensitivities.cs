/*
 * Declares no named values, so a field of this type defaults to 0.
 */
namespace PriraTor.Configuration.Models;

public enum KodakAutoColourSensitivities
{
}
