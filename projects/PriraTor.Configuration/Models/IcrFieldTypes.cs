/*
 * Enumeration type in the configuration models; unset fields hold value zero.
 */
namespace PriraTor.Configuration.Models;

public enum IcrFieldTypes
{
}
