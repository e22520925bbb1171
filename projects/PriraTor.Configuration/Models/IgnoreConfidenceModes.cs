/*
 * Never is 0, so unset columns default to Never; Always is 1.
 */
namespace PriraTor.Configuration.Models;

public enum IgnoreConfidenceModes
{
    Never,
    Always
}
