/*
 * Two engines; ShinglNET is 0 and so the default, ShinglOffline 1.
 */
namespace PriraTor.Configuration.Models;

public enum IcrEngineTypes
{
    ShinglNET,
    ShinglOffline
}
