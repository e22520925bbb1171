/*
 * Reads a named property from a model object, either raw or as text, and can optionally throw when
 * the property is missing.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups {
    internal interface IModelDataReader
    {
        object GetPropertyValue(object model, string property_name, bool throw_if_not_found = true);
        string GetPropertyValueAsString(object model, string property_name, bool throw_if_not_found = true);
    }
}
