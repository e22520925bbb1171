/*
 * Flags type where Totals is bit 1; zero means no flag set.
 */
namespace PriraTor.Configuration.Models;

[Flags]
public enum GridSummaryRowFlags
{
    Totals = 1
}
