/*
 * Produces a CatalogueFile each time Create is called.
 */
using PriraTor.Primitives;

namespace PriraTor.Integrations;

public interface ICatalogueFileFactory
{
    CatalogueFile Create();
}
