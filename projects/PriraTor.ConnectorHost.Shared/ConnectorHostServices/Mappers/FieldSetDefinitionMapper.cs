/*
 * Carries upload field set definitions between the contract's FieldSetDefinition DTO and the SDK's
 * IFieldSetDefinition. MapTo replays a received DTO tree onto an SDK definition and rebuilds
 * templates from their instances. Map wraps a DTO in Definition, whose add methods append straight
 * into the DTO's lists, so the filled DTO can be sent back. Definition also serves as
 * ICustomFields and IFieldTemplates. A template holder for each DTO object is kept in a
 * ConditionalWeakTable. FieldSets and Field are small views built on demand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class FieldSetDefinitionMapper
{
    /// <summary>Adds the sent fields and child field sets to the target definition (nothing for no definition).</summary>
    public static void MapTo(FieldSetDefinition definition, IFieldSetDefinition target)
    {
        if (definition == null)
            return;
        // Field types are overwritten only when they were sent. AllowArbitraryFieldNameEntry is
        // always copied, so a sent false clears a true on the target.
        if (definition.AvailableFieldTypes != null)
            target.AvailableFieldTypes = definition.AvailableFieldTypes;
        target.AllowArbitraryFieldNameEntry = definition.AllowArbitraryFieldNameEntry;
        foreach (var field in definition.Fields ?? Enumerable.Empty<FieldDefinition>())
        {
            target.AddField(field.Name, field.DefaultValue ?? string.Empty, field.Ignored, field.FieldTypes, field.DefaultType, field.MinLength, field.MaxLength, field.ValueRequired, field.BrowseValue, field.Required);
        }
        foreach (var field_set in definition.FieldSets ?? Enumerable.Empty<FieldSetDefinition>())
        {
            if (field_set.TemplateName == null)
            {
                MapTo(field_set, target.AddFieldSet(field_set.Name, field_set.AvailableFieldTypes, field_set.Repeating, field_set.ValueRequired));
                continue;
            }
            // An instance of a template: templates do not travel, so the template is made again from its first instance.
            var template = target.Templates.FieldSets[field_set.TemplateName];
            // The lookup goes through the target's template holder by name, which ignores case
            // when the target is a Definition.
            if (template == null)
            {
                // Example: instances Billing and Shipping both name template Address. Billing
                // finds no template, so Address is created and filled from Billing's fields and
                // child sets. Both instances are then added as derived from Address, and
                // Shipping's own content is not read.
                MapTo(field_set, template = target.Templates.AddFieldSet(field_set.TemplateName, field_set.AvailableFieldTypes, field_set.Repeating, field_set.ValueRequired));
            }
            // The instance keeps its own name and its value-required setting; its content is
            // copied from the template.
            target.AddFieldSet(field_set.Name, template, field_set.ValueRequired);
        }
    }

    /// <summary>
    /// The definition as a connector fills it (the host side): the fields and field sets it adds go into the given
    /// definition. Templates do not travel: those a connector adds are kept in a definition of their own, not sent.
    /// </summary>
    public static IFieldSetDefinition Map(FieldSetDefinition definition) => new Definition(definition);

    /// <summary>Also the custom fields of a GetCustomUploadFields call (ICustomFields offers the same members).</summary>
    private sealed class Definition : IFieldSetDefinition, ICustomFields, IFieldTemplates
    {
        /// <summary>The templates of each definition, kept with it (a definition is wrapped anew wherever it is read).</summary>
        private static readonly ConditionalWeakTable<FieldSetDefinition, Definition> _templates = new ConditionalWeakTable<FieldSetDefinition, Definition>();
        private readonly FieldSetDefinition _definition;

        /// <summary>
        /// Null lists are replaced with empty ones on the DTO itself, so later adds, and callers
        /// that hold the DTO, all see the same lists.
        /// </summary>
        public Definition(FieldSetDefinition definition)
        {
            _definition = definition;
            definition.Fields ??= new List<FieldDefinition>();
            definition.FieldSets ??= new List<FieldSetDefinition>();
        }

        public string Name => _definition.Name;

        public IEnumerable<string> AvailableFieldTypes
        {
            get => _definition.AvailableFieldTypes;
            set => _definition.AvailableFieldTypes = value?.ToArray();
        }

        public bool AllowArbitraryFieldNameEntry
        {
            get => _definition.AllowArbitraryFieldNameEntry;
            set => _definition.AllowArbitraryFieldNameEntry = value;
        }

        public string TemplateName => _definition.TemplateName;

        /// <summary>
        /// The table keys on the DTO object's identity, so every wrapper of the same
        /// FieldSetDefinition shares one template holder, which lives as long as that DTO is
        /// reachable. The holder is itself a Definition over a new, empty DTO, and its field sets
        /// are the templates.
        /// </summary>
        public IFieldTemplates Templates => _templates.GetValue(_definition, _ => new Definition(new FieldSetDefinition()));

        /// <summary>
        /// For the template holder this lists its templates; lookups by name go through the
        /// FieldSets view.
        /// </summary>
        IFieldsView<IFieldSetDefinition> IFieldTemplates.FieldSets => new FieldSets(_definition.FieldSets);

        /// <summary>
        /// Searches fields before field sets, so when a field and a field set share a name the
        /// field is returned. The comparison ignores case.
        /// </summary>
        public IFieldDefinitionObject this[string name] => this.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));

        public bool Contains(string name) => this[name] != null;

        public void AddField(string fieldName, string defaultValue = "", bool ignored = false, IEnumerable<string> fieldTypes = null, string defaultType = null, int minLength = 0, int maxLength = 0, ValueRequiredTypes value_required = ValueRequiredTypes.None, bool browse_value = false,
            bool required = false, bool is_read_only = false, int min_occurances = 0, int max_occurances = 0, bool trackAvailability = false, bool allowAnyValue = false, string displayFormat = null, int maxDisplayLength = 0, bool visible = false,
            bool allow_browse_static_value = false, bool allow_arbitrary_field_name_entry = false, bool hidden = false)
        {
            // Only the parameters from the name through required are stored; the later ones are
            // accepted but not kept. Field types are copied into an array.
            _definition.Fields.Add(new FieldDefinition { Name = fieldName, DefaultValue = defaultValue, Ignored = ignored, FieldTypes = fieldTypes?.ToArray(), DefaultType = defaultType, MinLength = minLength, MaxLength = maxLength, ValueRequired = value_required, BrowseValue = browse_value, Required = required });
        }

        void ICustomFields.AddField(string fieldName, string defaultValue, bool ignored, IEnumerable<string> fieldTypes, string defaultType, int minLength, int maxLength, ValueRequiredTypes value_required, bool browse_value) =>
            AddField(fieldName, defaultValue, ignored, fieldTypes, defaultType, minLength, maxLength, value_required, browse_value);

        public void AddField(string fieldName, string defaultValue, bool ignored, IEnumerable<string> fieldTypes, string defaultType, ValueSelectTypes value_select_type, ValueStaticListTypes static_list_type, ValueRequiredTypes value_required, bool browse_value)
        {
            // Min and max length become 0, and the select and static-list types are not kept.
            AddField(fieldName, defaultValue, ignored, fieldTypes, defaultType, 0, 0, value_required, browse_value);
        }

        public IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool repeating = false, ValueRequiredTypes value_required_type = ValueRequiredTypes.None)
        {
            return Add(new FieldSetDefinition { Name = name, AvailableFieldTypes = field_types?.ToArray(), Repeating = repeating, ValueRequired = value_required_type });
        }

        IFieldSetDefinition IFieldTemplates.AddFieldSet(string name, IEnumerable<string> field_types, bool repeating, ValueRequiredTypes value_required_type, bool entry_required) =>
            AddFieldSet(name, field_types, repeating, value_required_type);

        public IFieldSetDefinition AddFieldSet(string name, IFieldSetDefinition derivedFrom, ValueRequiredTypes value_required_type = ValueRequiredTypes.None)
        {
            // derivedFrom must be a Definition from this mapper; any other implementation throws
            // InvalidCastException here.
            var source = ((Definition)derivedFrom)._definition;
            // The instance records the template's name as its TemplateName and gets new lists that
            // hold the template's field and field set objects, so adding to the instance leaves
            // the template's lists unchanged. Repeating comes from the template; value-required
            // comes from the argument.
            return Add(new FieldSetDefinition { Name = name, AvailableFieldTypes = source.AvailableFieldTypes, AllowArbitraryFieldNameEntry = source.AllowArbitraryFieldNameEntry, Repeating = source.Repeating, ValueRequired = value_required_type, TemplateName = source.Name, Fields = source.Fields.ToList(), FieldSets = source.FieldSets.ToList() });
        }

        private Definition Add(FieldSetDefinition field_set)
        {
            _definition.FieldSets.Add(field_set);
            // The returned wrapper shares the stored DTO, so whatever the caller adds to it is
            // stored in this definition's tree.
            return new Definition(field_set);
        }

        public IEnumerator<IFieldDefinitionObject> GetEnumerator()
        {
            // Builds new wrappers on each enumeration: fields first, as name-only Field objects,
            // then field sets as Definitions.
            return _definition.Fields.Select(field => (IFieldDefinitionObject)new Field(field.Name)).Concat(_definition.FieldSets.Select(field_set => new Definition(field_set))).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The field sets of a definition, as templates are looked up.</summary>
    private sealed class FieldSets : IFieldsView<IFieldSetDefinition>
    {
        private readonly List<FieldSetDefinition> _fieldSets;

        public FieldSets(List<FieldSetDefinition> field_sets)
        {
            _fieldSets = field_sets;
        }

        /// <summary>
        /// Each DTO is wrapped anew on each enumeration; lookup by name ignores case and takes the
        /// first match.
        /// </summary>
        public IFieldSetDefinition this[string name] => this.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));

        public bool Contains(string name) => this[name] != null;

        public IEnumerator<IFieldSetDefinition> GetEnumerator() => _fieldSets.Select(field_set => (IFieldSetDefinition)new Definition(field_set)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    private sealed class Field : IFieldDefinitionObject
    {
        public Field(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
