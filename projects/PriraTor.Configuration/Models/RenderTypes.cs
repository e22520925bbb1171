/*
 * Three render types; Email is first and so is the default.
 */
namespace PriraTor.Configuration.Models;

public enum RenderTypes
{
    Email,
    Image,
    Pdf
}
