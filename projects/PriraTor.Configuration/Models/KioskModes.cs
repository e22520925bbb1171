/*
 * A single mode, Custom, which is therefore also the default value.
 */
namespace PriraTor.Configuration.Models;

public enum KioskModes
{
    Custom
}
