/*
 * Names the fields for a format configuration ID, a custom format and the formatted name.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers {
    internal enum NameFormatFields
    {
        ConfigurationId,
        CustomFormat,
        FormattedName
    }
}
