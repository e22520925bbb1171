/*
 * Numbered AsNormal 0, EndOfBatch 1, EndOfProcessing 2; AsNormal is the default.
 */
namespace PriraTor.Configuration.Models;

public enum KfiExceptionFiles
{
    AsNormal,
    EndOfBatch,
    EndOfProcessing
}
