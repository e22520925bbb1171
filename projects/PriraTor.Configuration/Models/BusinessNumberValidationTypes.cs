/*
 * Business number check for discovery profiles; None is the default 0.
 */
namespace PriraTor.Configuration.Models;

public enum BusinessNumberValidationTypes
{
    None
}
