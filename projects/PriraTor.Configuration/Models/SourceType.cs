/*
 * Four kinds of source; Files, listed first, is the zero default.
 */
namespace PriraTor.Configuration.Models;

public enum SourceType
{
    Files,
    KfiIndex,
    KofaxV3,
    ScanFeeder
}
