/*
 * IncludeEntireGridRegion is 0 and the default; OnlyIncludeNamedRowsInOutputFile is 1.
 */
namespace PriraTor.Configuration.Models;

public enum GridDataInclusionModes
{
    IncludeEntireGridRegion,
    OnlyIncludeNamedRowsInOutputFile
}
