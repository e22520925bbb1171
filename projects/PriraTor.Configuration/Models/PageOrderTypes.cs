/*
 * Only TopDown is named, so it is also the default.
 */
namespace PriraTor.Configuration.Models;

public enum PageOrderTypes
{
    TopDown
}
