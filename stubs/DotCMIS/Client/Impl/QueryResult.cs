// Stands in for DotCMIS.Client.Impl's query result, object type and item list (not served).
using System.Collections;
using System.Collections.Generic;
using DotCMIS.Data;

namespace DotCMIS.Client.Impl
{
    internal sealed class QueryResult : IQueryResult
    {
        private readonly Dictionary<string, Property> _properties;

        internal QueryResult(Dictionary<string, Property> properties)
        {
            _properties = properties;
        }

        public object GetPropertyValueById(string propertyId) => _properties.TryGetValue(propertyId, out var property) ? property.Value : null;
    }

    internal sealed class ObjectType : IObjectType
    {
        internal ObjectType(string id, IList<IPropertyDefinition> properties)
        {
            Id = id;
            PropertyDefinitions = properties;
        }

        public string Id { get; }

        public IList<IPropertyDefinition> PropertyDefinitions { get; }
    }

    /// <summary>
    /// Holds every item in one list that is filled up front, while DotCMIS fetches pages lazily as
    /// the enumeration advances.
    /// </summary>
    internal sealed class ItemEnumerable<T> : IItemEnumerable<T>
    {
        private readonly IList<T> _items;

        internal ItemEnumerable(IList<T> items)
        {
            _items = items;
        }

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
