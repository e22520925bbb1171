/*
 * Supplies the IDocumentCombiner that DocumentCombinerService merges documents with.
 */
using PriraTor.Connectors.Sdk;

namespace PriraTor.Integrations;

public interface IDocumentCombinerFactory
{
    IDocumentCombiner Create();
}
