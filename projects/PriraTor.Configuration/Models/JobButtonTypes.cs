/*
 * Seven button kinds, 0 to 6; BarcodeLabelPrint (0) is the default.
 */
namespace PriraTor.Configuration.Models;

public enum JobButtonTypes
{
    BarcodeLabelPrint,
    CheckScan,
    Job,
    QuickProfile,
    Report,
    Route,
    Upload
}
