/*
 * Minimal host-side implementations of the SDK interfaces the DocuWare upload action reads: a call
 * context over the connector's service provider, a settings list the connector fills through its
 * Add*Setting calls, name-indexed views, and the containers for the fields sent in and the custom
 * fields returned. Name lookups in View and Settings return the first match, ignoring case, or
 * null when nothing matches, so Contains is a null check. Tests create Settings empty, let the
 * connector define the entries, then assign values by id.
 */
namespace PriraTor.Tests.DocuWare
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Extensions.Logging;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions.Upload;

    // What 031 passes to a service connector's upload action, kept to what the DocuWare actions read.

    /// <summary>The context of one call: the connector's logger and services.</summary>
    internal sealed class Context : IContext
    {
        private readonly IServiceProvider _services;

        public Context(ILogger logger, IServiceProvider services) => (Logger, _services) = (logger, services);

        public ILogger Logger { get; }

        /// <summary>
        /// Casts whatever the provider returns; a missing service gives null for reference types,
        /// but casting null to a value-type T throws.
        /// </summary>
        public T GetService<T>() => (T)_services.GetService(typeof(T));
    }

    /// <summary>Settings as the definitions made them, then filled by the host.</summary>
    internal sealed class Settings : List<ISetting>, ISettings
    {
        private sealed class Setting : ISetting
        {
            public string Id { get; set; }
            public string Value { get; set; }
            public string DefaultValue { get; set; }
            public string CheckedValue { get; set; }
            /// <summary>
            /// CheckedValue is null for text, password and list settings, so for them Checked is
            /// true only when Value is also null.
            /// </summary>
            public bool Checked => Value == CheckedValue;
        }

        /// <summary>
        /// Returns the first setting whose id matches, ignoring case; a second setting with the
        /// same id is never returned.
        /// </summary>
        public ISetting this[string id] => this.FirstOrDefault(x => string.Equals(x.Id, id, StringComparison.OrdinalIgnoreCase));

        public bool Contains(string id) => this[id] != null;

        /// <summary>
        /// Title, label, validations and list values are dropped, and every Add*Setting method
        /// returns true.
        /// </summary>
        public bool AddTextSetting(string name, string title, string label, TextBoxValidations validations = TextBoxValidations.None, string defaultValue = "") => Add(name, defaultValue);

        public bool AddPasswordSetting(string name, string title, string label, string defaultValue = "") => Add(name, defaultValue);

        /// <summary>
        /// A check box stores the checked or unchecked value as its Value and keeps checked_value
        /// for Checked; with the defaults, Value is "false" and Checked is false.
        /// </summary>
        public bool AddCheckBoxSetting(string name, string title, string label, string checked_value = "true", string unchecked_value = "false", bool checked_state = false) =>
            Add(name, checked_state ? checked_value : unchecked_value, checked_value);

        public bool AddListSetting(string name, string title, string label, string defaultValue, IEnumerable<string> values) => Add(name, defaultValue);

        private bool Add(string id, string value, string checked_value = null)
        {
            // DefaultValue starts equal to Value, so a later assignment by a test changes only
            // Value.
            Add(new Setting { Id = id, Value = value, DefaultValue = value, CheckedValue = checked_value });
            return true;
        }
    }

    /// <summary>Items in order, by name ignoring case.</summary>
    internal class View<T> : List<T>, IFieldsView<T>
    {
        private readonly Func<T, string> _name;

        public View(Func<T, string> name, IEnumerable<T> items = null)
        {
            _name = name;
            // A null item sequence gives an empty view.
            AddRange(items ?? Enumerable.Empty<T>());
        }

        public T this[string name] => this.FirstOrDefault(x => string.Equals(_name(x), name, StringComparison.OrdinalIgnoreCase));

        public bool Contains(string name) => this[name] != null;
    }

    /// <summary>An upload field with the value and type the user gave it.</summary>
    internal sealed record Field(string Name, string Value, string SelectedType = "Text") : ITargetField
    {
        public bool IsIgnored => false;

        public ITargetFieldDefinition Definition => null;
    }

    /// <summary>The fields of an upload: File Cabinet and Parent Document are built in, the others custom.</summary>
    internal sealed class FieldSet : View<IFieldObject>, IFieldSet
    {
        /// <summary>
        /// Built-in names are matched case-sensitively, unlike the case-insensitive view lookups.
        /// </summary>
        private static readonly string[] Builtin = { "File Cabinet", "Parent Document" };

        /// <summary>
        /// The base view keys its items by casting them back to Field, so every item in it has to
        /// be a Field.
        /// </summary>
        public FieldSet(params Field[] fields) : base(x => ((Field)x).Name, fields)
        {
            Fields = new View<ITargetField>(x => x.Name, fields);
        }

        public string Name => "Root";

        public IFieldSet Parent => null;

        public IFieldSet Root => this;

        public bool IsIgnored => false;

        public IReadOnlyFieldSetDefinition Definition => null;

        public IFieldsView<ITargetField> Fields { get; }

        /// <summary>
        /// Rebuilt on each access from Fields, so built-in and custom fields keep the order the
        /// test gave.
        /// </summary>
        public IFieldsView<ITargetField> BuiltinFields => new View<ITargetField>(x => x.Name, Fields.Where(x => Builtin.Contains(x.Name)));

        public IFieldsView<ITargetField> CustomFields => new View<ITargetField>(x => x.Name, Fields.Where(x => !Builtin.Contains(x.Name)));

        /// <summary>
        /// Always empty, because these uploads have no nested field sets.
        /// </summary>
        public IFieldsView<IFieldSet> FieldSets => new View<IFieldSet>(x => x.Name);
    }

    /// <summary>A custom field the connector added, with its selected type.</summary>
    internal sealed record FieldDefinition(string Name, string Type) : ITargetFieldDefinition
    {
        public bool IsUserCustom => false;
    }

    /// <summary>The custom fields a connector adds to.</summary>
    internal sealed class CustomFields : View<IFieldDefinitionObject>, ICustomFields
    {
        public CustomFields() : base(x => x.Name)
        {
        }

        /// <summary>
        /// AddField adds only FieldDefinition objects, so this lists every added field in the order
        /// it was added.
        /// </summary>
        public IFieldsView<ITargetFieldDefinition> Fields => new View<ITargetFieldDefinition>(x => x.Name, this.OfType<ITargetFieldDefinition>());

        public IFieldsView<IFieldSetDefinition> FieldSets => new View<IFieldSetDefinition>(x => x.Name, this.OfType<IFieldSetDefinition>());

        public IReadOnlyFieldTemplates Templates => null;

        /// <summary>
        /// Only the name and value_type are kept; the value, enumeration, lengths and required flag
        /// are discarded.
        /// </summary>
        public ITargetFieldDefinition AddField(string name, string value, bool enumerated, IEnumerable<string> applicable_types, string value_type, int value_length = 0, int decimal_places = 0, ValueRequiredTypes value_required = ValueRequiredTypes.UserOptional)
        {
            var field = new FieldDefinition(name, value_type);
            Add(field);
            return field;
        }

        /// <summary>
        /// Field sets cannot be added here.
        /// </summary>
        public IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool allow_arbitrary_field_name_entry, ValueRequiredTypes value_required_default) => throw new NotSupportedException();

        public IFieldSetDefinition AddFieldSet(string name, IReadOnlyFieldSetDefinition copy_from_template, ValueRequiredTypes value_required_default) => throw new NotSupportedException();
    }
}
