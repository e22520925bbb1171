/*
 * Gives tests working versions of the objects a host hands to connector actions, each holding just
 * enough state to be read back in assertions. Settings, references and field views are ordinary
 * lists searched by name with case ignored, and adding a name that is already there is refused, so
 * the first entry wins. Each field view finds an item by name only if the item is a TargetField.
 * ListUser answers every list form from one fixed set of texts and keeps the latest offer in
 * Offered; the index overload reads Offered only after Choose has refilled it. Progress stands in
 * for every progress item it creates.
 */
namespace PriraTor.Tests.Framework.Aconex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Connectors.Sdk.UI;
    using ClientUpload = PriraTor.Connectors.Sdk.Client.Actions.Upload;
    using Service = PriraTor.Connectors.Sdk.Service;
    using ServiceUpload = PriraTor.Connectors.Sdk.Service.Actions.Upload;

    // What the hosts (ConnectorHost for the client half, 031 for the service half) pass to a connector's actions, kept to what
    // the Aconex actions read: services, progress, document references, upload fields, service settings and context.

    /// <summary>The services a connector's Load added, as the host resolves them for IContext.GetService.</summary>
    internal sealed class Services : IServiceProvider
    {
        private readonly IServiceCollection _services;

        public Services(IServiceCollection services) => _services = services;

        /// <summary>
        /// Takes the last registration for the type, so a registration made after Load replaces one
        /// the connector made. Only ImplementationInstance is read, so a service registered by type
        /// or by factory resolves to null.
        /// </summary>
        public object GetService(Type type) => _services.LastOrDefault(d => d.ServiceType == type)?.ImplementationInstance;
    }

    /// <summary>The user of the host's list forms: chooses the offered items with these texts, and cancels when none is offered.</summary>
    internal sealed class ListUser : IFormTools
    {
        private readonly string[] _choices;

        /// <summary>
        /// With no choices, Choose always comes back empty, so every list form is cancelled.
        /// </summary>
        public ListUser(params string[] choices) => _choices = choices;

        /// <summary>
        /// Holds the items of the most recent list form only, because Choose clears it on each
        /// call.
        /// </summary>
        public List<string> Offered { get; } = new List<string>();

        public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip = null, IntPtr? owner_handle = null)
        {
            // Picks the first offered item that is also a choice, in offered order. The
            // preselected item is ignored. When nothing matches, the result is null and the form
            // is cancelled.
            selected_item = Choose(available_items).FirstOrDefault();
            return selected_item == null ? ActionResult.Cancel : ActionResult.Success;
        }

        public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip = null, IntPtr? owner_handle = null)
        {
            // Order follows the offer, not the choices. For example, with the offer "CRT", "HBU",
            // "XYZ" and the choices "HBU", "CRT", the result is "CRT", "HBU". Without multiselect
            // only "CRT" would be taken.
            selected_items = Choose(available_items).Take(allow_multiselect ? int.MaxValue : 1).ToList();
            return selected_items.Any() ? ActionResult.Success : ActionResult.Cancel;
        }

        public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip = null, IntPtr? owner_handle = null)
        {
            var chosen = Choose(available_items);
            // Indices point into Offered, which Choose has just filled with this form's items. A
            // text offered twice is selected at each position: with the offer "A", "B", "A" and
            // the choice "A", the result is 0 and 2, or only 0 without multiselect.
            selected_indices = Offered.Select((item, index) => chosen.Contains(item) ? index : -1).Where(index => index >= 0).Take(allow_multiselect ? int.MaxValue : 1).ToList();
            return selected_indices.Any() ? ActionResult.Success : ActionResult.Cancel;
        }

        /// <summary>
        /// Any action that calls this throws, so a test that reaches it fails instead of waiting
        /// for a user.
        /// </summary>
        public int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IntPtr? owner_handle = null) => throw new NotSupportedException();

        public ActionResult ShowInputBoxDialog(string prompt_text, string default_value, out string input_value, string dialog_caption, IntPtr owner_handle) => throw new NotSupportedException();

        private List<string> Choose(IEnumerable<string> available_items)
        {
            // The available items are enumerated once, here, and Offered then serves as the copy
            // that both lookups read.
            Offered.Clear();
            Offered.AddRange(available_items);
            // Matching is exact and case-sensitive, because it uses the array's Contains.
            return Offered.Where(_choices.Contains).ToList();
        }
    }

    /// <summary>One progress display that keeps its closing messages.</summary>
    internal sealed class Progress : IProgressItems, IProgressItem
    {
        /// <summary>
        /// Collects each Complete message in order, including messages from every item that
        /// CreateItem returned.
        /// </summary>
        public List<string> Completed { get; } = new List<string>();

        public string StatusMessage { get; set; }

        public int StatusValue { get; set; }

        public int StatusMax { get; set; }

        public bool UserCancelled => false;

        /// <summary>
        /// Returns this object, so all items share one status and one Completed list. The title and
        /// the other arguments are dropped.
        /// </summary>
        public IProgressItem CreateItem(string title, string status_text = "", int status_max = 0, int minimum_advance_time_milliseconds = 0) => this;

        public IProgressItem CreateItem(string title, string status_text, int status_max, int minimum_advance_time_milliseconds, IWin32Window owner) => this;

        /// <summary>
        /// Each update overwrites the previous status and value.
        /// </summary>
        public void Update(string status, int value) => (StatusMessage, StatusValue) = (status, value);

        public void Complete(string message) => Completed.Add(message);

        /// <summary>
        /// Does nothing, so an item disposed by a using block can still be read afterwards.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>The document references a job keeps; names ignore case.</summary>
    internal sealed class References : List<IDocumentReference>, IDocumentReferenceCollection
    {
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
        /// A missing name gives null instead of throwing.
        /// </summary>
        public IDocumentReference this[string name] => ItemByName(name);

        public IEnumerable<string> Names => this.Select(r => r.Name);

        public bool Add(string name, string display_name, string display_value, string internal_value, string barcode_value = null, DocumentReferenceTypes reference_type = DocumentReferenceTypes.None)
        {
            // Refuses a name already present with case ignored. For example, after Add("DOCID",
            // ...), a later Add("docid", ...) returns false and the first value stays.
            if (Contains(name))
                return false;
            Add(new Reference { Name = name, UserDisplayName = display_name, UserDisplayValue = display_value, InternalValue = internal_value, BarcodeValue = barcode_value, ReferenceType = reference_type });
            return true;
        }

        public bool Contains(string name) => ItemByName(name) != null;

        public bool ContainsType(DocumentReferenceTypes reference_type) => FirstItemByType(reference_type) != null;

        /// <summary>
        /// Uses the list's own indexer, so an index out of range throws.
        /// </summary>
        public IDocumentReference ItemByIndex(int index) => this[index];

        public IDocumentReference ItemByName(string name) => this.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Returns the first reference of that type, in the order the references were added.
        /// </summary>
        public IDocumentReference FirstItemByType(DocumentReferenceTypes reference_type) => this.FirstOrDefault(r => r.ReferenceType == reference_type);
    }

    /// <summary>An upload field with its mapped value and chosen type.</summary>
    internal sealed class TargetField : ClientUpload.ITargetField, ServiceUpload.ITargetField
    {
        /// <summary>
        /// The type defaults to "String". The auto-supersede field of an upload passes "Boolean".
        /// </summary>
        public TargetField(string name, string value, string selected_type = "String") => (Name, Value, SelectedType) = (name, value, selected_type);

        public string Name { get; }

        public string Value { get; }

        public string SelectedType { get; }

        public bool IsIgnored => false;

        public ServiceUpload.ITargetFieldDefinition Definition => null;
    }

    /// <summary>Items in order, by name ignoring case.</summary>
    internal class View<T> : List<T>, ClientUpload.IFieldsView<T>, ServiceUpload.IFieldsView<T>
    {
        public View(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>
        /// Only items that are TargetField can match; any other item casts to null and is never
        /// found. When two items share a name, the first one wins.
        /// </summary>
        public T this[string name] => this.FirstOrDefault(i => string.Equals((i as TargetField)?.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Depends on the indexer giving null for a miss, which holds because the views here hold
        /// reference types.
        /// </summary>
        public bool Contains(string name) => this[name] != null;
    }

    /// <summary>The mapped fields of an upload (no child field sets), as the ConnectorHost passes them.</summary>
    internal sealed class ClientFields : ClientUpload.IFieldSet
    {
        public ClientFields(IEnumerable<TargetField> builtin, IEnumerable<TargetField> custom)
        {
            BuiltinFields = new View<ClientUpload.ITargetField>(builtin);
            CustomFields = new View<ClientUpload.ITargetField>(custom);
            // Built-in fields come first, so a name lookup through Fields finds a built-in field
            // before a custom field of the same name.
            Fields = new View<ClientUpload.ITargetField>(BuiltinFields.Concat(CustomFields));
        }

        public string Name => string.Empty;

        public bool IsIgnored => false;

        public ClientUpload.IFieldObject this[string name] => Fields[name];

        public ClientUpload.IFieldSet Parent => null;

        public ClientUpload.IFieldSet Root => this;

        public ClientUpload.IFieldSetDefinition Definition => null;

        public int Count => 0;

        public ClientUpload.IFieldsView<ClientUpload.ITargetField> Fields { get; }

        public ClientUpload.IFieldsView<ClientUpload.ITargetField> BuiltinFields { get; }

        public ClientUpload.IFieldsView<ClientUpload.ITargetField> CustomFields { get; }

        /// <summary>
        /// An empty view; the built-in and custom field-set views below return this same object.
        /// </summary>
        public ClientUpload.IFieldsView<ClientUpload.IFieldSet> FieldSets { get; } = new View<ClientUpload.IFieldSet>(new ClientUpload.IFieldSet[0]);

        public ClientUpload.IFieldsView<ClientUpload.IFieldSet> BuiltinFieldSets => FieldSets;

        public ClientUpload.IFieldsView<ClientUpload.IFieldSet> CustomFieldSets => FieldSets;

        /// <summary>
        /// Enumerates the mapped fields, built-in fields first, not the field sets.
        /// </summary>
        public IEnumerator<ClientUpload.IFieldObject> GetEnumerator() => Fields.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The mapped fields of an upload (no child field sets), as 031 passes them.</summary>
    internal sealed class ServiceFields : View<ServiceUpload.IFieldObject>, ServiceUpload.IFieldSet
    {
        /// <summary>
        /// The base list and Fields hold the same items in the same order, so enumerating the set
        /// and reading Fields give the same fields.
        /// </summary>
        public ServiceFields(IEnumerable<TargetField> builtin, IEnumerable<TargetField> custom) : base(builtin.Concat(custom))
        {
            BuiltinFields = new View<ServiceUpload.ITargetField>(builtin);
            CustomFields = new View<ServiceUpload.ITargetField>(custom);
            Fields = new View<ServiceUpload.ITargetField>(BuiltinFields.Concat(CustomFields));
        }

        public string Name => string.Empty;

        public ServiceUpload.IFieldSet Parent => null;

        public ServiceUpload.IFieldSet Root => this;

        public bool IsIgnored => false;

        public ServiceUpload.IReadOnlyFieldSetDefinition Definition => null;

        public ServiceUpload.IFieldsView<ServiceUpload.ITargetField> Fields { get; }

        public ServiceUpload.IFieldsView<ServiceUpload.ITargetField> BuiltinFields { get; }

        public ServiceUpload.IFieldsView<ServiceUpload.ITargetField> CustomFields { get; }

        public ServiceUpload.IFieldsView<ServiceUpload.IFieldSet> FieldSets { get; } = new View<ServiceUpload.IFieldSet>(new ServiceUpload.IFieldSet[0]);
    }

    /// <summary>The context of one service call.</summary>
    internal sealed class ServiceContext : Service.IContext
    {
        public Microsoft.Extensions.Logging.ILogger Logger => NullLogger.Instance;

        /// <summary>
        /// Resolves no service: every call returns null or the type's default value.
        /// </summary>
        public T GetService<T>() => default(T);
    }

    /// <summary>Service settings as the definitions made them, then filled by the host.</summary>
    internal sealed class ServiceSettings : List<Service.ISetting>, Service.ISettings
    {
        private sealed class Setting : Service.ISetting
        {
            public string Id { get; set; }
            public string Value { get; set; }
            public string DefaultValue { get; set; }
            public string CheckedValue { get; set; }
            /// <summary>
            /// True only while Value equals CheckedValue. Settings that are not check boxes have a
            /// null CheckedValue.
            /// </summary>
            public bool Checked => Value == CheckedValue;
        }

        /// <summary>
        /// Ids are compared with case ignored, so "username" finds "Username".
        /// </summary>
        public Service.ISetting this[string id] => this.FirstOrDefault(s => string.Equals(s.Id, id, StringComparison.OrdinalIgnoreCase));

        public bool Contains(string id) => this[id] != null;

        /// <summary>
        /// Keeps only the id and the default value; titles, labels and validations are dropped.
        /// </summary>
        public bool AddTextSetting(string name, string title, string label, Service.TextBoxValidations validations = Service.TextBoxValidations.None, string defaultValue = "") => Add(name, defaultValue);

        public bool AddPasswordSetting(string name, string title, string label, string defaultValue = "") => Add(name, defaultValue);

        /// <summary>
        /// For example, with checked_state false, Value is "false" and CheckedValue is "true", so
        /// Checked stays false until the host sets "true".
        /// </summary>
        public bool AddCheckBoxSetting(string name, string title, string label, string checked_value = "true", string unchecked_value = "false", bool checked_state = false) =>
            Add(name, checked_state ? checked_value : unchecked_value, checked_value);

        public bool AddListSetting(string name, string title, string label, string defaultValue, IEnumerable<string> values) => Add(name, defaultValue);

        /// <summary>
        /// The first definition of an id wins. DefaultValue records the value the setting started
        /// with.
        /// </summary>
        private bool Add(string id, string value, string checked_value = null)
        {
            if (Contains(id))
                return false;
            Add(new Setting { Id = id, Value = value, DefaultValue = value, CheckedValue = checked_value });
            return true;
        }
    }
}
