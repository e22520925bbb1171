namespace PriraTor.Tests.Framework.Dropbox
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using ILogger = Microsoft.Extensions.Logging.ILogger;
    using PriraTor.Connectors.Sdk.Core;
    using Client = PriraTor.Connectors.Sdk.Client;
    using ClientUpload = PriraTor.Connectors.Sdk.Client.Actions.Upload;
    using Service = PriraTor.Connectors.Sdk.Service;
    using ServiceUpload = PriraTor.Connectors.Sdk.Service.Actions.Upload;

    // What a host hands a connector's actions that the SDK leaves to the host: document references, upload field
    // values, progress displays, and the service side's settings and context.

    internal sealed class DocumentReferences : List<IDocumentReference>, IDocumentReferenceCollection
    {
        /// <summary>
        /// A plain property bag; the named Add below is where references with a name, values and
        /// type are built.
        /// </summary>
        private sealed class Reference : IDocumentReference
        {
            public string Name { get; set; }
            public string UserDisplayName { get; set; }
            public string UserDisplayValue { get; set; }
            public string BarcodeValue { get; set; }
            public string InternalValue { get; set; }
            public DocumentReferenceTypes ReferenceType { get; set; }
        }

        /// <summary>
        /// Unlike ServiceSettings, an unknown name gives null here rather than throwing.
        /// </summary>
        public IDocumentReference this[string name] => ItemByName(name);
        public IEnumerable<string> Names => this.Select(r => r.Name);

        /// <summary>
        /// Refuses a second reference whose name matches an existing one in any letter case: adding
        /// "invoice" after "Invoice" returns false and leaves the list unchanged.
        /// </summary>
        public bool Add(string name, string display_name, string display_value, string internal_value, string barcode_value = null, DocumentReferenceTypes reference_type = DocumentReferenceTypes.None)
        {
            if (Contains(name))
                return false;
            Add(new Reference { Name = name, UserDisplayName = display_name, UserDisplayValue = display_value, InternalValue = internal_value, BarcodeValue = barcode_value, ReferenceType = reference_type });
            return true;
        }

        public bool Contains(string name) => ItemByName(name) != null;
        public bool ContainsType(DocumentReferenceTypes reference_type) => FirstItemByType(reference_type) != null;
        public IDocumentReference ItemByIndex(int index) => this[index];
        /// <summary>
        /// Ordinal, case-insensitive comparison; with several matches the earliest added wins.
        /// </summary>
        public IDocumentReference ItemByName(string name) => this.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        /// <summary>
        /// Any reference added without a type has None, so ContainsType(None) is true as soon as
        /// such a reference exists.
        /// </summary>
        public IDocumentReference FirstItemByType(DocumentReferenceTypes reference_type) => this.FirstOrDefault(r => r.ReferenceType == reference_type);
    }

    /// <summary>
    /// Both the client and service TargetField interfaces are implemented, so the same instance can
    /// go to either side. Every field reports type "String", is never ignored and has no
    /// definition.
    /// </summary>
    internal sealed class TargetField : ClientUpload.ITargetField, ServiceUpload.ITargetField
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string SelectedType => "String";
        public bool IsIgnored => false;
        public ServiceUpload.ITargetFieldDefinition Definition => null;
    }

    internal sealed class FieldsView<T> : List<T>, ClientUpload.IFieldsView<T>, ServiceUpload.IFieldsView<T> where T : class
    {
        /// <summary>
        /// Gives the name an item is looked up by; it may return null for items it cannot name, and
        /// those then never match a non-null name.
        /// </summary>
        private readonly Func<T, string> _name;

        public FieldsView(IEnumerable<T> items, Func<T, string> name) : base(items)
        {
            _name = name;
        }

        /// <summary>
        /// Case-sensitive, unlike the reference and setting lookups; returns the first match, or
        /// null when none matches.
        /// </summary>
        public T this[string name] => this.FirstOrDefault(item => _name(item) == name);
        public bool Contains(string name) => this[name] != null;
    }

    /// <summary>The mapped values of an upload: named string fields, no child field sets.</summary>
    internal sealed class UploadFieldSet : ClientUpload.IFieldSet, ServiceUpload.IFieldSet
    {
        private readonly List<TargetField> _fields;

        public UploadFieldSet(params (string Name, string Value)[] fields)
        {
            // Fields are copied into TargetFields once; duplicate names are kept, and name lookups
            // return the first.
            _fields = fields.Select(f => new TargetField { Name = f.Name, Value = f.Value }).ToList();
        }

        public string Name => "Root";
        public bool IsIgnored => false;
        public int Count => 0;

        /// <summary>
        /// Each call wraps a fresh list built from the items, so changing a returned view does not
        /// change _fields. Items that are not TargetFields get a null name.
        /// </summary>
        private FieldsView<TField> View<TField>(IEnumerable<TField> items) where TField : class => new FieldsView<TField>(items, item => (item as TargetField)?.Name);

        /// <summary>
        /// Client lookup by exact name; returns null when no field has that name.
        /// </summary>
        ClientUpload.IFieldObject ClientUpload.IFieldSet.this[string name] => _fields.FirstOrDefault(f => f.Name == name);
        ClientUpload.IFieldSet ClientUpload.IFieldSet.Parent => null;
        ClientUpload.IFieldSet ClientUpload.IFieldSet.Root => this;
        ClientUpload.IFieldSetDefinition ClientUpload.IFieldSet.Definition => null;
        /// <summary>
        /// Fields and BuiltinFields both expose every field, and the custom and child field-set
        /// views are empty, so a connector finds all values as built-in fields.
        /// </summary>
        ClientUpload.IFieldsView<ClientUpload.ITargetField> ClientUpload.IFieldSet.Fields => View<ClientUpload.ITargetField>(_fields);
        ClientUpload.IFieldsView<ClientUpload.ITargetField> ClientUpload.IFieldSet.BuiltinFields => View<ClientUpload.ITargetField>(_fields);
        ClientUpload.IFieldsView<ClientUpload.ITargetField> ClientUpload.IFieldSet.CustomFields => View<ClientUpload.ITargetField>(new TargetField[0]);
        ClientUpload.IFieldsView<ClientUpload.IFieldSet> ClientUpload.IFieldSet.FieldSets => View<ClientUpload.IFieldSet>(new ClientUpload.IFieldSet[0]);
        ClientUpload.IFieldsView<ClientUpload.IFieldSet> ClientUpload.IFieldSet.BuiltinFieldSets => View<ClientUpload.IFieldSet>(new ClientUpload.IFieldSet[0]);
        ClientUpload.IFieldsView<ClientUpload.IFieldSet> ClientUpload.IFieldSet.CustomFieldSets => View<ClientUpload.IFieldSet>(new ClientUpload.IFieldSet[0]);
        IEnumerator<ClientUpload.IFieldObject> IEnumerable<ClientUpload.IFieldObject>.GetEnumerator() => _fields.GetEnumerator();

        /// <summary>
        /// Positional access on the service side, in constructor order; an index outside the list
        /// throws, as a List does.
        /// </summary>
        ServiceUpload.IFieldObject IReadOnlyList<ServiceUpload.IFieldObject>.this[int index] => _fields[index];
        ServiceUpload.IFieldObject ServiceUpload.IFieldsView<ServiceUpload.IFieldObject>.this[string name] => _fields.FirstOrDefault(f => f.Name == name);
        bool ServiceUpload.IFieldsView<ServiceUpload.IFieldObject>.Contains(string name) => _fields.Any(f => f.Name == name);
        int IReadOnlyCollection<ServiceUpload.IFieldObject>.Count => _fields.Count;
        ServiceUpload.IFieldSet ServiceUpload.IFieldSet.Parent => null;
        ServiceUpload.IFieldSet ServiceUpload.IFieldSet.Root => this;
        ServiceUpload.IReadOnlyFieldSetDefinition ServiceUpload.IFieldSet.Definition => null;
        ServiceUpload.IFieldsView<ServiceUpload.ITargetField> ServiceUpload.IFieldSet.Fields => View<ServiceUpload.ITargetField>(_fields);
        ServiceUpload.IFieldsView<ServiceUpload.ITargetField> ServiceUpload.IFieldSet.BuiltinFields => View<ServiceUpload.ITargetField>(_fields);
        ServiceUpload.IFieldsView<ServiceUpload.ITargetField> ServiceUpload.IFieldSet.CustomFields => View<ServiceUpload.ITargetField>(new TargetField[0]);
        ServiceUpload.IFieldsView<ServiceUpload.IFieldSet> ServiceUpload.IFieldSet.FieldSets => View<ServiceUpload.IFieldSet>(new ServiceUpload.IFieldSet[0]);
        IEnumerator<ServiceUpload.IFieldObject> IEnumerable<ServiceUpload.IFieldObject>.GetEnumerator() => _fields.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _fields.GetEnumerator();
    }

    /// <summary>Progress displays that are not shown; each remembers its last message.</summary>
    internal sealed class ProgressItems : Client.IProgressItems
    {
        /// <summary>
        /// Update replaces the message and value together, while Complete changes only the message.
        /// UserCancelled is always false, so a connector's cancel check never stops it.
        /// </summary>
        private sealed class Item : Client.IProgressItem
        {
            public string StatusMessage { get; set; }
            public int StatusValue { get; set; }
            public int StatusMax { get; set; }
            public bool UserCancelled => false;
            public void Update(string status, int value) => (StatusMessage, StatusValue) = (status, value);
            public void Complete(string message) => StatusMessage = message;
            public void Dispose() { }
        }

        /// <summary>
        /// The title and minimum advance time are dropped; the item starts with the given status
        /// text, a value of 0 and the given maximum.
        /// </summary>
        public Client.IProgressItem CreateItem(string title, string status_text = "", int status_max = 0, int minimum_advance_time_milliseconds = 0) => new Item { StatusMessage = status_text, StatusMax = status_max };
        /// <summary>
        /// The window owner is ignored; nothing is ever shown.
        /// </summary>
        public Client.IProgressItem CreateItem(string title, string status_text, int status_max, int minimum_advance_time_milliseconds, System.Windows.Forms.IWin32Window owner) => CreateItem(title, status_text, status_max);
    }

    /// <summary>A service call's settings: those defined, and those the host adds from the stored connection.</summary>
    internal sealed class ServiceSettings : List<Service.ISetting>, Service.ISettings
    {
        private sealed class Setting : Service.ISetting
        {
            public string Id { get; set; }
            public string Value { get; set; }
            public string DefaultValue { get; set; }
            public string CheckedValue { get; set; }
            /// <summary>
            /// Checked is true only when Value equals CheckedValue. A text setting has a null
            /// CheckedValue, so with its default of "" it reads as unchecked.
            /// </summary>
            public bool Checked => Value == CheckedValue;
        }

        /// <summary>
        /// Throws KeyNotFoundException, naming the id, when no setting matches in any letter case.
        /// </summary>
        public Service.ISetting this[string id] => this.FirstOrDefault(s => string.Equals(s.Id, id, StringComparison.OrdinalIgnoreCase)) ?? throw new KeyNotFoundException(id);
        public bool Contains(string id) => this.Any(s => string.Equals(s.Id, id, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// On an existing id only Value changes; DefaultValue and CheckedValue keep what the first
        /// call gave. For example, AddCheckBoxSetting("x", ..., checked_state: true) stores "true"
        /// with CheckedValue "true", so Checked is true; a later Set("x", "false") makes Checked
        /// false. The method always returns true.
        /// </summary>
        public bool Set(string id, string value, string checked_value = null)
        {
            if (Contains(id))
                this[id].Value = value;
            else
                Add(new Setting { Id = id, Value = value, DefaultValue = value, CheckedValue = checked_value });
            return true;
        }

        /// <summary>
        /// Title, label and validations are not kept; only the id and default value are.
        /// </summary>
        public bool AddTextSetting(string name, string title, string label, Service.TextBoxValidations validations = Service.TextBoxValidations.None, string defaultValue = "") => Set(name, defaultValue);
        public bool AddPasswordSetting(string name, string title, string label, string defaultValue = "") => Set(name, defaultValue);
        /// <summary>
        /// The stored value is checked_value or unchecked_value according to checked_state; the
        /// unchecked value itself is not remembered.
        /// </summary>
        public bool AddCheckBoxSetting(string name, string title, string label, string checked_value = "true", string unchecked_value = "false", bool checked_state = false) => Set(name, checked_state ? checked_value : unchecked_value, checked_value);
        /// <summary>
        /// The allowed values are not kept, and the default is not checked against them.
        /// </summary>
        public bool AddListSetting(string name, string title, string label, string defaultValue, IEnumerable<string> values) => Set(name, defaultValue);
    }

    internal sealed class ServiceContext : Service.IContext
    {
        public ServiceContext(ILogger logger)
        {
            Logger = logger;
        }

        public ILogger Logger { get; }
        /// <summary>
        /// Returns default(T), which is null for reference types, so any service a connector asks
        /// for is absent.
        /// </summary>
        public T GetService<T>() => default;
    }
}
