/*
 * Supplies the shared upload behaviour for EWA connector actions: concrete providers decide how
 * connection parameters are assembled and how a document is uploaded, while this base class
 * defines the settings, the builtin field templates and the custom fields. Settings are loaded
 * into BaseSettings and passed with the connection settings and field set to GetConnectionParams,
 * and the connector creates a client from the result. That client either fetches the selected
 * page's metadata definitions, which CustomFieldsBuilder turns into Single, Multi and Object
 * custom fields, or backs a browse window for choosing the page id. BaseFields reads filled-in
 * fields back into a metadata collection shaped by the same three templates.
 */
using PriraTor.Connectors.Ewa.Library;
using PriraTor.Connectors.Ewa.UI.Pages;
using PriraTor.Connectors.Ewa.UI.Presenters;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Extract;
using PriraTor.Connectors.Sdk.Client.Actions.Extract.Indexing;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Core.Types;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.Forms.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

using PriraTor.WebApps.Metadata;
using PriraTor.WebApps.Metadata.Values;
using PriraTor.WebApps.Pages;
using PriraTor.WebApps.Pages.Forms;
using PriraTor.WebApps.Pages.Indexing;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Ewa.Client.Actions
{
    /// <summary>
    /// Base class for upload providers; a subclass must implement GetConnectionParams and
    /// UploadDocument and may override the virtual settings, field and browse steps, which all take
    /// their connection parameters from GetConnectionParams.
    /// </summary>
    internal abstract class BaseUploadProvider
    {
        /// <summary>
        /// Connector that creates an IEwaClient from connection parameters; GetCustomUploadFields
        /// and the settings-based BrowseStaticFieldValue both depend on it.
        /// </summary>
        internal readonly Connector _connector;

        /// <summary>
        /// Builds the parameters a client is created from; merge_settings is the MergeConnection
        /// checkbox value, and the returned PageId decides which page's fields are read and which
        /// item the browse window starts on.
        /// </summary>
        public abstract ConnectionParamsBase GetConnectionParams(bool merge_settings, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set);

        /// <summary>
        /// Performs the upload of one document; each concrete provider implements it, and nothing
        /// in this class calls it.
        /// </summary>
        public abstract ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set
            , string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info);

        public BaseUploadProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers the hidden FormPosition setting and the MergeConnection checkbox;
        /// BaseSettings.Load reads both keys by name, so settings used with it need them defined.
        /// </summary>
        public virtual bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return BaseSettings.BaseSettingDefinitions(context, upload_settings);
        }

        /// <summary>
        /// Defines the builtin upload fields and templates; CustomFieldsBuilder later relies on the
        /// Multi and Object templates registered there.
        /// </summary>
        public virtual ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            return BaseFields.BaseGetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
        }

        /// <summary>
        /// This reads the metadata definitions of the selected page and adds them as custom fields.
        /// It returns Failure when the client cannot be created, the server reports an
        /// unsuccessful result, or an exception occurs.
        /// </summary>
        public virtual ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings
            , IFieldSet current_field_set, ICustomFields custom_fields)
        {
            try
            {
                IEwaClient client;

                // Settings are loaded first because MergeConnection decides how
                // GetConnectionParams combines the connection settings with the current field set.
                BaseSettings settings = new BaseSettings();
                settings.Load(upload_settings);

                ConnectionParamsBase connection_params = GetConnectionParams(settings.MergeConnection, connection_settings, upload_settings, current_field_set);
                // A client that cannot be created is reported as Failure before any server call.
                if (!_connector.CreateClient(context, connection_params, out client))
                    return ActionResult.Failure;

                // Without a page id there is nothing to read, so the method ends with NoResults
                // rather than Failure.
                if (!string.IsNullOrEmpty(connection_params.PageId))
                {
                    // The async call runs on the thread pool and Result blocks until the server
                    // answers; an exception inside it arrives wrapped in an AggregateException and
                    // is handled by the catch block below.
                    var res = Task.Run(() => client.GetUploadFieldsAsync(connection_params.PageId)).Result;
                    if (res.Success)
                    {
                        // The context serves as the builder's logger, so every skip and add
                        // decision goes to the debug log; entries already in custom_fields are
                        // kept, and Multi or Object sets among them are extended with missing
                        // members.
                        CustomFieldsBuilder builder = new CustomFieldsBuilder(context);
                        builder.Build(res.Value, custom_fields);
                    }
                    else
                    {
                        // The message names the page id so the user can see which page the server
                        // could not describe.
                        context.LogUserErrorMessage("GetCustomUploadFields: the server did not return the upload fields for page " + connection_params.PageId);
                        return ActionResult.Failure;
                    }
                    // Success is returned once building ends, even when the server returned no
                    // definitions and nothing was added.
                    return ActionResult.Success;
                }
                return ActionResult.NoResults;
            }
            catch (Exception ex)
            {
                // Any exception, such as the unsupported field view error from
                // CustomFieldsBuilder, is logged in full, shown to the user by its message, and
                // turns the action into Failure.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("GetCustomUploadFields Ex: " + ex.Message);
                return ActionResult.Failure;
            }
        }

        public virtual ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings
            , IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                BaseSettings settings = new BaseSettings();
                settings.Load(upload_settings);

                // Same setup as GetCustomUploadFields: settings first, then connection parameters
                // merged according to MergeConnection, then the client.
                ConnectionParamsBase connection_params = GetConnectionParams(settings.MergeConnection, connection_settings, upload_settings, current_field_set);

                IEwaClient client;
                if (!_connector.CreateClient(context, connection_params, out client))
                    return ActionResult.Failure;

                // The overload below does the browsing with the ready client; it also takes the
                // settings for the window position.
                return BrowseStaticFieldValue(context, client, connection_params, settings, field_name, ref field_value);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + ex.Message);
                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Opens the page browse window for the PageId field only; any other field name, or a
        /// dialog that does not return true, yields NoResults and leaves field_value unchanged,
        /// while an exception is logged and reported as Failure.
        /// </summary>
        public virtual ActionResult BrowseStaticFieldValue(IContext context, IEwaClient client, ConnectionParamsBase connection_params, BaseSettings settings, string field_name, ref string field_value)
        {
            try
            {
                if (field_name == "PageId")
                {
                    // The window starts at the current PageId, and its mediator lists items of
                    // both page browse types through the given client.
                    var presenter = new BrowseWindowPresenter(
                        new UI.EwaBrowseWindowMediator(client, UI.BrowseTypes.DFA_PAGE, UI.BrowseTypes.RIA_PAGE),
                        connection_params.PageId);

                    IndexingPage selected_item;
                    // The stored FormPosition setting object is handed to the dialog unchanged.
                    bool? result = UI.DialogUtil.ShowBrowseWindow(presenter, context, settings.FormPosition, out selected_item);

                    // The result is nullable, so only an explicit true counts as a selection;
                    // false and null both fall through to NoResults.
                    if (result == true)
                    {
                        string page_id = selected_item.Id;
                        context.LogDebugMessage(LogLevel.Debug, "Item returned = " + page_id);
                        // The chosen page id is written back through the ref parameter, replacing
                        // the field's previous value.
                        field_value = page_id;
                        return ActionResult.Success;
                    }
                }
                return ActionResult.NoResults;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + ex.Message);
                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Reads and defines the two upload settings shared by all providers; until Load runs,
        /// FormPosition stays null and MergeConnection false.
        /// </summary>
        public class BaseSettings
        {
            const string FORM_POSITION = "FormPosition";
            const string MERGE_CONNECTION = "MergeConnection";

            /// <summary>
            /// Holds the setting object itself rather than its text value, which
            /// BrowseStaticFieldValue passes to ShowBrowseWindow.
            /// </summary>
            public ISetting FormPosition { get; private set; }
            public bool MergeConnection { get; private set; }

            /// <summary>
            /// Virtual so derived settings can read further keys; the two keys read here match the
            /// names BaseSettingDefinitions adds.
            /// </summary>
            public virtual void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                MergeConnection = action_settings[MERGE_CONNECTION].Checked;
            }

            public static bool BaseSettingDefinitions(IContext context, ISettings upload_settings)
            {
                // FormPosition is a free text setting with no validation.
                upload_settings.AddTextSetting(FORM_POSITION, "Form Position", "",
                    ConnectorTextBoxValidations.None, "", "", "");

                // When checked, GetConnectionParams receives true for merge_settings.
                upload_settings.AddCheckBoxSetting(MERGE_CONNECTION, "Merge Connection parameters",
                    "Merge Connection parameters from both connection settings and upload fields", "true", "false", false, "", "");
                // Hidden from the settings page; in this class its only use is to be handed to the
                // browse dialog.
                upload_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }

        /// <summary>
        /// Declares the Single, Multi and Object templates and converts a filled field set back
        /// into metadata: single fields become SingleMetadataItem, Multi sets
        /// CollectionMetadataItem and Object sets ObjectMetadataItem, recursively.
        /// </summary>
        public class BaseFields
        {
            /// <summary>
            /// The field set read by the parameterless ReadActionFields and by GetFieldValue.
            /// </summary>
            public IFieldSet ActionFieldSet { get; }

            /// <summary>
            /// Template names that ReadActionFields and ReadObjectFields dispatch on;
            /// CustomFieldsBuilder uses the same strings as literals, so a rename has to change
            /// both.
            /// </summary>
            internal const string SINGLE = "Single";

            internal const string MULTI = "Multi";

            internal const string OBJECT = "Object";

            /// <summary>
            /// String is the only field type offered; initializing this array from a constant
            /// declared below works because constants are resolved at compile time.
            /// </summary>
            internal static readonly string[] FIELD_TYPES = new[] { FIELD_TYPE_STRING };

            internal const string FIELD_TYPE_STRING = "String";

            /// <summary>
            /// Adds the same Single template as the local AppendSingleTemplate in
            /// BaseGetBuiltinUploadFields.
            /// </summary>
            internal static void CreateSingleFieldTemplateDefintions(IFieldTemplates templates)
            {
                templates.AddField(
                    template_name: SINGLE,
                    description: "",
                    entry_required: false,
                    field_types: FIELD_TYPES,
                    default_value_type: FIELD_TYPE_STRING,
                    value_select_type: ValueSelectTypes.None,
                    static_list_type: ValueStaticListTypes.Free,
                    required_type: ValueRequiredTypes.NotRequired,
                    is_drag_repeatable: false);
            }

            /// <summary>
            /// Returns default_value when the stored value is null or empty; for example an empty
            /// ServerUrl read with default "x" gives "x".
            /// </summary>
            internal string GetFieldValue(string field_name, string default_value = "")
            {
                string field_value = ActionFieldSet.Fields[field_name].Value;

                if (String.IsNullOrEmpty(field_value))
                {
                    field_value = default_value;
                }

                return field_value;
            }

            public BaseFields(IFieldSet action_field_set)
            {
                this.ActionFieldSet = action_field_set;
            }

            /// <summary>
            /// Reads ActionFieldSet, the set given to the constructor.
            /// </summary>
            public IMetadataCollection ReadActionFields()
            {
                return ReadActionFields(ActionFieldSet);
            }

            /// <summary>
            /// Builds one metadata item per non-ignored top-level entry; of the nested sets only
            /// Multi and Object templates are read, any other template is skipped.
            /// </summary>
            public IMetadataCollection ReadActionFields(IFieldSet field_set)
            {
                // Keys ignore case, so ids differing only in case meet: Multi sets are merged,
                // while duplicate single or Object ids make Add throw an ArgumentException.
                Dictionary<string, IMetaDataItem> items = new Dictionary<string, IMetaDataItem>(StringComparer.OrdinalIgnoreCase);

                foreach (ITargetField field in field_set.CustomFields)
                {
                    if (!field.IsIgnored)
                    {
                        var item = ReadSingleFields(field);
                        // The item's id is the field name set by ReadSingleFields.
                        items.Add(item.Id, item);
                    }
                }
                foreach (IFieldSet field in field_set.CustomFieldSets)
                {
                    if (!field.IsIgnored)
                    {
                        var template_type = field.Definition.TemplateName;
                        CollectionMetadataItem item;
                        switch (template_type)
                        {
                            case MULTI:
                                // The collection's id is the field set name, which is what the
                                // lookup below matches on.
                                item = ReadMultiFields(field);

                                IMetaDataItem i;
                                // Add document level and page level multi-level fields
                                if (items.TryGetValue(item.Id, out i))
                                {
                                    // The existing item is extended in place with this set's
                                    // children, so two Multi sets of one name become a single
                                    // collection, for example 2 and 3 children give one item with
                                    // 5.
                                    CollectionMetadataItem t = i as CollectionMetadataItem;
                                    foreach (var c in item)
                                    {
                                        t.Add(c);
                                    }
                                }
                                else
                                {
                                    items.Add(item.Id, item);
                                }
                                break;
                            case OBJECT:
                                ObjectMetadataItem o_item = ReadObjectFields(field);
                                // Object sets are never merged; a second set with the same id
                                // makes Add throw.
                                items.Add(o_item.Id, o_item);
                                break;
                        }
                    }
                }

                // Items come from the dictionary's Values, whose enumeration order Dictionary does
                // not promise to match the order fields were read.
                return new MetadataCollection(items.Values);
            }

            public SingleMetadataItem ReadSingleFields(ITargetField field)
            {
                // The field name serves as both id and name; the second constructor argument is
                // left null.
                return new SingleMetadataItem(field.Name, null)
                {
                    Name = field.Name,
                    Value = field.Value,
                };
            }

            /// <summary>
            /// Reads a Multi set's children: target fields become single items and nested sets must
            /// use the Object template; ignored children are skipped.
            /// </summary>
            public CollectionMetadataItem ReadMultiFields(IFieldSet field_view)
            {
                List<IMetaDataItem> items = new List<IMetaDataItem>();

                foreach (var field in field_view)
                {
                    if (!field.IsIgnored)
                    {
                        // Children that are neither target fields nor field sets are skipped.
                        switch (field)
                        {
                            case ITargetField t:
                                items.Add(ReadSingleFields(t));
                                break;

                            case IFieldSet o:
                                // validate field set template is 'object'
                                if (o.Definition.TemplateName != OBJECT)
                                {
                                    // A nested set with any other template, such as another Multi,
                                    // stops the whole read with this exception.
                                    throw new Exception("Invalid template type, only object is supported");
                                }

                                items.Add(ReadObjectFields(o));
                                break;
                        }
                    }
                }

                // The collection takes the set's name as both id and name.
                return new CollectionMetadataItem(field_view.Name, items)
                {
                    Name = field_view.Name,
                };
            }

            /// <summary>
            /// Builds an object from a set: its plain fields first, then its nested Multi and
            /// Object sets; ignored entries and sets of other templates are left out.
            /// </summary>
            public ObjectMetadataItem ReadObjectFields(IFieldSet field_set)
            {
                ObjectMetadataItem item = new ObjectMetadataItem(field_set.Name)
                {
                    Name = field_set.Name,
                };

                // Ignored plain fields are skipped.
                foreach (var field in field_set.Fields)
                {
                    if (field.IsIgnored)
                        continue;
                    SingleMetadataItem tmp = ReadSingleFields(field);
                    item.Add(tmp);
                }

                // Nested sets are taken sorted by name with NaturalComparer rather than in the
                // set's own order.
                foreach (var field in
                    field_set.FieldSets.OrderBy(i => i.Name, new NaturalComparer()))
                {
                    if (!field.IsIgnored)
                    {
                        var template_type = field.Definition.TemplateName;
                        switch (template_type)
                        {
                            case MULTI:
                                CollectionMetadataItem tmp = ReadMultiFields(field);
                                item.Add(tmp);
                                break;

                            case OBJECT:
                                ObjectMetadataItem tmp2 = ReadObjectFields(field);
                                item.Add(tmp2);
                                break;

                            default:
                                break;
                        }
                    }
                }

                return item;
            }

            /// <summary>
            /// Create the field templates for the 'EWA Upload' connector type
            /// </summary>
            public static ActionResult BaseGetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
            {
                // The three local functions register templates recursively; the depth counters
                // keep the Multi and Object nesting finite.
                void AppendSingleTemplate(IFieldTemplates templates)
                {
                    templates.AddField(
                        template_name: SINGLE,
                        description: "",
                        entry_required: false,
                        field_types: FIELD_TYPES,
                        default_value_type: FIELD_TYPE_STRING,
                        value_select_type: ValueSelectTypes.None,
                        static_list_type: ValueStaticListTypes.Free,
                        required_type: ValueRequiredTypes.NotRequired,
                        is_drag_repeatable: false);
                }

                void AppendMultiTemplate(IFieldTemplates templates, int depth)
                {
                    const int depth_level = 3;

                    // Starting at 1, the root Multi holds an Object (depth 2), which holds a Multi
                    // (depth 3) whose Object call gets depth 4 and adds nothing, so the deepest
                    // Multi has no Object template.
                    if (depth <= depth_level)
                    {
                        var multi_field_set_template = templates.AddFieldSet(
                          name: MULTI,
                          field_types: FIELD_TYPES,
                          entry_required: true,
                          value_required_type: ValueRequiredTypes.NotRequired);
                        // Incremented before recursing so each nested level counts once.
                        depth++;

                        AppendObjectTemplate(multi_field_set_template.Templates, depth);
                    }
                }

                void AppendObjectTemplate(IFieldTemplates templates, int depth)
                {
                    const int depth_level = 3;

                    // Starting at 1, the root Object gets a Single and a Multi (depth 2), that
                    // Multi an Object (depth 3) with a Single, and that Object's Multi call at
                    // depth 4 adds nothing.
                    if (depth <= depth_level)
                    {
                        var object_field_set_template = templates.AddFieldSet(
                            name: OBJECT,
                            field_types: FIELD_TYPES,
                            entry_required: true,
                            value_required_type: ValueRequiredTypes.NotRequired);
                        depth++;

                        AppendSingleTemplate(object_field_set_template.Templates);
                        AppendMultiTemplate(object_field_set_template.Templates, depth);
                    }
                }

                // Restricts the field set to String and lets the user type field names not defined
                // here.
                upload_field_set.AvailableFieldTypes = FIELD_TYPES;
                upload_field_set.AllowArbitraryFieldNameEntry = true;

                // Additional connection elements that can be updated based on the selected action
                upload_field_set.AddField("ServerUrl", "", true, FIELD_TYPES, FIELD_TYPE_STRING,
                    ValueSelectTypes.None, ValueStaticListTypes.Free, ValueRequiredTypes.NotRequired, true);
                upload_field_set.AddField("ApiKey", "", true, FIELD_TYPES, FIELD_TYPE_STRING,
                    ValueSelectTypes.None, ValueStaticListTypes.Free, ValueRequiredTypes.NotRequired, true);
                // PageId is the field for which BrowseStaticFieldValue offers the page browser.
                upload_field_set.AddField("PageId", null, true, FIELD_TYPES, FIELD_TYPE_STRING,
                    ValueSelectTypes.None, ValueStaticListTypes.Free, ValueRequiredTypes.NotRequired, true);

                //Add the template definitions
                AppendSingleTemplate(upload_field_set.Templates);
                // The root Multi and Object templates each start at depth 1, so each gets its own
                // three-level chain.
                AppendMultiTemplate(upload_field_set.Templates, 1);
                AppendObjectTemplate(upload_field_set.Templates, 1);

                return ActionResult.Success;
            }
        }

        /// <summary>
        /// Turns server metadata definitions into custom fields and field sets, recursing through
        /// collections and objects and merging into entries that already exist.
        /// </summary>
        private class CustomFieldsBuilder
        {
            private readonly ILogger _logger;

            /// <summary>
            /// A null logger throws ArgumentNullException; GetCustomUploadFields passes the
            /// context.
            /// </summary>
            public CustomFieldsBuilder(ILogger logger)
            {
                _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            }

            /// <summary>
            /// Top-level definitions are filled into the target exactly as an object's members are.
            /// </summary>
            public void Build(IEnumerable<MetadataDefinitionModel> metadata_definitions, ICustomFields target_view)
            {
                FillObject(metadata_definitions, target_view);
            }

            /// <summary>
            /// Only ICustomFields and IFieldSetDefinition views are handled; any other view ends
            /// the build with this exception.
            /// </summary>
            private static void ThrowUnsupportedFieldViewTypeException(IFieldsView<IFieldDefinitionObject> target_view)
            {
                throw new Exception("Field view type '" + target_view.GetType().Name + "' is not supported.");
            }

            private void AppendSingle(SingleMetadataDefinitionModel single_definition, IFieldsView<IFieldDefinitionObject> target_view)
            {
                // An existing entry with the same id wins, so a server definition never replaces a
                // field already present.
                if (target_view.Contains(single_definition.Id))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, $"Skipping single metadata definition '{single_definition.Id}', a custom field with this name already exists");

                    return;
                }

                _logger.LogDebugMessage(LogLevel.Debug, $"Adding single metadata definition '{single_definition.Id}'");

                // The two view types expose AddField separately, so each is matched by pattern.
                switch (target_view)
                {
                    case ICustomFields custom_fields:
                        custom_fields.AddField(single_definition.Id, "", false, BaseFields.FIELD_TYPES, BaseFields.FIELD_TYPE_STRING);
                        return;

                    case IFieldSetDefinition field_set_definition:
                        field_set_definition.AddField(single_definition.Id, "", false, BaseFields.FIELD_TYPES, BaseFields.FIELD_TYPE_STRING);
                        return;
                }

                // Reached only when neither case matched, since both cases return.
                ThrowUnsupportedFieldViewTypeException(target_view);
            }

            /// <summary>
            /// Adds or reuses a field set named after the collection and fills it with the
            /// collection's single member definition.
            /// </summary>
            private void AppendCollection(CollectionMetadataDefinitionModel collection_definition, IFieldsView<IFieldDefinitionObject> target_view)
            {
                IFieldSetDefinition field_set = null;

                if (target_view.Contains(collection_definition.Id))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, $"Not adding collection metadata definition '{collection_definition.Id}', a custom field with this name already exists");
                    // An existing entry of this id becomes the set to fill, so missing members are
                    // still added inside it.
                    field_set = target_view[collection_definition.Id] as IFieldSetDefinition;
                    // An existing set built from another template is left untouched and none of
                    // its members are filled.
                    if (field_set.TemplateName != "Multi")
                    {
                        _logger.LogDebugMessage(LogLevel.Warning, $"Collection field set '{field_set.Name}' is not derrived from Multi template");
                        return;
                    }
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Debug, $"Adding collection metadata definition '{collection_definition.Id}'");

                    switch (target_view)
                    {
                        case ICustomFields custom_fields:
                            // The set is created from the Multi template registered by
                            // BaseGetBuiltinUploadFields; the nested case below uses the templates
                            // of the enclosing set instead.
                            var template = custom_fields.Templates.FieldSets["Multi"];
                            field_set = custom_fields.AddFieldSet(collection_definition.Id, template);

                            break;

                        case IFieldSetDefinition target_set:
                            var field_set_template = target_set.Templates.FieldSets["Multi"];
                            field_set = target_set.AddFieldSet(collection_definition.Id, field_set_template);

                            break;

                        default:
                            ThrowUnsupportedFieldViewTypeException(target_view);
                            break;
                    }
                }

                // A collection has one member definition, wrapped in an array so FillObject treats
                // it like any list.
                FillObject(new[] { collection_definition.Member }, field_set);
            }

            /// <summary>
            /// Works like AppendCollection but with the Object template, filling every member
            /// definition into the set.
            /// </summary>
            private void AppendObject(ObjectMetadataDefinitionModel object_definition, IFieldsView<IFieldDefinitionObject> target_view)
            {
                IFieldSetDefinition field_set = null;

                if (target_view.Contains(object_definition.Id))
                {
                    _logger.LogDebugMessage(LogLevel.Debug, $"Not adding object metadata definition '{object_definition.Id}', a custom field with this name already exists");
                    field_set = target_view[object_definition.Id] as IFieldSetDefinition;
                    // An existing set built from another template is left as it is and its members
                    // are not filled.
                    if (field_set.TemplateName != "Object")
                    {
                        _logger.LogDebugMessage(LogLevel.Warning, $"Object field set '{field_set.Name}' is not derrived from Object template");
                        return;
                    }
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Debug, $"Adding object metadata definition '{object_definition.Id}'");

                    switch (target_view)
                    {
                        case ICustomFields custom_fields:
                            var template = custom_fields.Templates.FieldSets["Object"];
                            field_set = custom_fields.AddFieldSet(object_definition.Id, template);

                            break;

                        case IFieldSetDefinition target_set:
                            var target_template = target_set.Templates.FieldSets["Object"];
                            field_set = target_set.AddFieldSet(object_definition.Id, target_template);

                            break;

                        default:
                            ThrowUnsupportedFieldViewTypeException(target_view);
                            break;
                    }
                }

                // Members are filled recursively, so nested objects and collections build matching
                // nested field sets.
                FillObject(object_definition.Members, field_set);
            }

            /// <summary>
            /// Dispatches each definition by its model type; a definition of any other type is
            /// skipped without a message.
            /// </summary>
            private void FillObject(IEnumerable<MetadataDefinitionModel> child_metadata_definitions, IFieldsView<IFieldDefinitionObject> object_view)
            {
                foreach (var definition in child_metadata_definitions)
                {
                    switch (definition)
                    {
                        case SingleMetadataDefinitionModel sdef:
                            AppendSingle(sdef, object_view);
                            break;

                        case CollectionMetadataDefinitionModel cdef:
                            AppendCollection(cdef, object_view);
                            break;

                        case ObjectMetadataDefinitionModel odef:
                            AppendObject(odef, object_view);
                            break;
                    }
                }
            }
        }
    }
}
