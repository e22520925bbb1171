/*
 * Defines the exceptions the managers raise when a field enum has no mapping entry or the mapped
 * name is not a property of the model's runtime type, with the key or property and the type name
 * in the message.
 */
using System;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    class InvalidSearchCriteriaException : Exception
    {
        public InvalidSearchCriteriaException(string message):base(message)
        { }
    }

    class FieldMappingKeyNotFoundException : Exception
    {
        public FieldMappingKeyNotFoundException(Type object_type, string field_name) : 
            base($"Could not find field mapping key {field_name}, object type = {object_type.Name}")
        {
        }
    }

    class ObjectPropertyNotFoundException : Exception
    {
        public ObjectPropertyNotFoundException(Type object_type, string property_name) :
            base($"Could not find property {property_name}, object type = {object_type.Name}")
        {
        }

    }
}
