/*
 * Declares no targets, so OutputTarget starts at 0.
 */
namespace PriraTor.Configuration.Models;

public enum ReportOutputTargets
{
}
