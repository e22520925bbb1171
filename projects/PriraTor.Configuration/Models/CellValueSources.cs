/*
 * Cell value source: ConnectorBrowse is 0, and ConnectorGet is 1.
 */
namespace PriraTor.Configuration.Models;

public enum CellValueSources
{
    ConnectorBrowse,
    ConnectorGet
}
