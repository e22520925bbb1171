/*
 * Empty enum; an unset field of this type holds 0.
 */
namespace PriraTor.Configuration.Models;

public enum ModulePasswordState
{
}
