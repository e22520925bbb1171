/*
 * No file types are named; TreatUnsupportedFilesAs therefore starts at 0.
 */
namespace PriraTor.Configuration.Models;

public enum PriraTorFileType
{
}
