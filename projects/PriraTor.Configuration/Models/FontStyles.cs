/*
 * Enumeration in the configuration models namespace; unset fields hold value zero.
 */
namespace PriraTor.Configuration.Models;

public enum FontStyles
{
}
