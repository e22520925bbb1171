/*
 * Lists the PDF properties Subject and Title; Subject, being first, is the default.
 */
namespace PriraTor.Configuration.Models;

public enum KfiPdfPropertyTargets
{
    Subject,
    Title
}
