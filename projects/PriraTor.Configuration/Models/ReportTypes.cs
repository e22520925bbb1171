/*
 * Empty enum; ReportType fields default to the unnamed value 0.
 */
namespace PriraTor.Configuration.Models;

public enum ReportTypes
{
}
