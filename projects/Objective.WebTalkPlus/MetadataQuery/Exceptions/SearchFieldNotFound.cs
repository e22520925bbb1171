/*
 * Raised when no searchable field definition matches the requested name ignoring case; FieldName
 * keeps that name.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Exceptions
{
    public class SearchFieldNotFound : Exception
    {
        public string FieldName { get; }

        public SearchFieldNotFound(string field_name)
            : base($"Could not find search field '{field_name}'")
        {
            FieldName = field_name;
        }
    }
}
