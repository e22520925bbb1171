/*
 * No formats are named; FileFormat values are bare numbers, default 0.
 */
namespace PriraTor.Configuration.Models;

public enum ReportFileFormats
{
}
