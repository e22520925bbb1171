/*
 * Empty enum; its default value 0 has no name.
 */
namespace PriraTor.Configuration.Models;

public enum OcrFillingMethods
{
}
