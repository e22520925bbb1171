/*
 * Empty enum; its only natural value is the default 0.
 */
namespace PriraTor.Configuration.Models;

public enum KodakSharpenModes
{
}
