/*
 * Identifier source for both batch and document identifiers; BatchName is 0.
 */
namespace PriraTor.Configuration.Models;

public enum BatchIdentifierSources
{
    BatchName,
    Increment,
    SequentialCounter
}
