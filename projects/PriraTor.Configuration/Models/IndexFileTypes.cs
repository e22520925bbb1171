/*
 * Csv is 0 and the default; Prirator is 1.
 */
namespace PriraTor.Configuration.Models;

public enum IndexFileTypes
{
    Csv,
    Prirator
}
