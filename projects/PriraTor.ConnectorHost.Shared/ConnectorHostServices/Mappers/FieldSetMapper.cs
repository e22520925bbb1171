/*
 * Converts filled-in upload field sets between the contract's FieldSet DTO tree and the SDK's
 * IFieldSet. Map(IFieldSet) copies fields and child sets recursively into DTOs. The other Map
 * builds a FieldSetObject tree over a DTO and pairs each set with its part of the connector's
 * definition. That pairing lets each set tell built-in fields from custom ones, and a nested set
 * can be returned by name. Each FieldSetObject copies its fields and builds its views once, at
 * construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class FieldSetMapper
{
    /// <summary>The field set's mapped fields and, in turn, its child field sets.</summary>
    public static FieldSet Map(IFieldSet field_set)
    {
        // Fields are copied into new TargetField DTOs and child sets are mapped recursively;
        // TemplateName is read from the set's definition and is null when the set has none.
        return new FieldSet
        {
            Name = field_set.Name,
            IsIgnored = field_set.IsIgnored,
            Fields = field_set.Fields.Select(field => new TargetField
            {
                Name = field.Name,
                IsIgnored = field.IsIgnored,
                Value = field.Value,
                SelectedType = field.SelectedType
            }).ToList(),
            FieldSets = field_set.FieldSets.Select(Map).ToList(),
            TemplateName = field_set.Definition?.TemplateName
        };
    }

    /// <summary>
    /// The field set named current within the root field set, as a connector reads it (the host side): the fields
    /// and field sets the definition defines are the built-in ones, the others the user's custom ones.
    /// </summary>
    public static IFieldSet Map(FieldSet root, IFieldSetDefinition definition, string current = null)
    {
        // Searches depth-first, starting at the root, with a case-sensitive name comparison; the
        // first set found in that order wins. If no set has that name, the root is returned.
        IFieldSet Find(IFieldSet field_set) => field_set.Name == current ? field_set : field_set.FieldSets.Select(Find).FirstOrDefault(found => found != null);
        var root_set = new FieldSetObject(root, definition, null);
        return current == null ? root_set : Find(root_set) ?? root_set;
    }

    private sealed class Field : TargetField, ITargetField
    {
    }

    private sealed class FieldSetObject : IFieldSet
    {
        private readonly FieldSet _fieldSet;
        private readonly List<IFieldObject> _items;

        public FieldSetObject(FieldSet field_set, IFieldSetDefinition definition, IFieldSet parent)
        {
            _fieldSet = field_set;
            Definition = definition;
            Parent = parent;
            var fields = (field_set.Fields ?? new List<TargetField>()).Select(field => (ITargetField)new Field { Name = field.Name, IsIgnored = field.IsIgnored, Value = field.Value, SelectedType = field.SelectedType }).ToList();
            // The child's definition is the parent definition's member of that name when that
            // member is a field set. Otherwise, when the child names a template the parent
            // definition holds, Instance makes a throwaway definition derived from that template,
            // so its TemplateName is the template's name. Failing both, the definition is null.
            var field_sets = (field_set.FieldSets ?? new List<FieldSet>()).Select(child => (IFieldSet)new FieldSetObject(child, definition?[child.Name] as IFieldSetDefinition ?? Instance(definition, child), this)).ToList();
            // Fields come before field sets, so the indexer returns a field when a field and a set
            // share a name.
            _items = fields.Cast<IFieldObject>().Concat(field_sets).ToList();
            Fields = new View<ITargetField>(fields);
            BuiltinFields = new View<ITargetField>(fields.Where(IsBuiltin));
            CustomFields = new View<ITargetField>(fields.Where(field => !IsBuiltin(field)));
            FieldSets = new View<IFieldSet>(field_sets);
            BuiltinFieldSets = new View<IFieldSet>(field_sets.Where(IsBuiltin));
            CustomFieldSets = new View<IFieldSet>(field_sets.Where(child => !IsBuiltin(child)));
        }

        /// <summary>A user-added set reads as an instance of the definition's template it was made from.</summary>
        private static IFieldSetDefinition Instance(IFieldSetDefinition definition, FieldSet child) =>
            child.TemplateName != null && definition?.Templates.FieldSets[child.TemplateName] is { } template ? FieldSetDefinitionMapper.Map(new FieldSetDefinition()).AddFieldSet(child.Name, template) : null;

        /// <summary>
        /// With no definition the comparison with true fails, so nothing is built-in and every
        /// field and field set lands in the Custom views.
        /// </summary>
        private bool IsBuiltin(IFieldObject item) => Definition?.Contains(item.Name) == true;

        public string Name => _fieldSet.Name;

        public bool IsIgnored => _fieldSet.IsIgnored;

        public IFieldObject this[string name] => _items.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));

        public IFieldSet Parent { get; }

        /// <summary>
        /// Walks the Parent chain up to the set that was built with no parent.
        /// </summary>
        public IFieldSet Root => Parent?.Root ?? this;

        public IFieldSetDefinition Definition { get; }

        public int Count => _items.Count;

        public IFieldsView<ITargetField> Fields { get; }

        public IFieldsView<ITargetField> BuiltinFields { get; }

        public IFieldsView<ITargetField> CustomFields { get; }

        public IFieldsView<IFieldSet> FieldSets { get; }

        public IFieldsView<IFieldSet> BuiltinFieldSets { get; }

        public IFieldsView<IFieldSet> CustomFieldSets { get; }

        public IEnumerator<IFieldObject> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    private sealed class View<T> : IFieldsView<T> where T : IFieldObject
    {
        private readonly List<T> _items;

        public View(IEnumerable<T> items)
        {
            // The items are copied into a list once, so the view does not follow later changes to
            // its source.
            _items = items.ToList();
        }

        public T this[string name] => _items.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));

        public bool Contains(string name) => this[name] != null;

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
