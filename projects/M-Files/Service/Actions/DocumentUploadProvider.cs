/*
 * Uploads files to an M-Files vault, either by creating a new object with property values and
 * optional sub objects, or by replacing the first file of an existing document as a new revision.
 * GetBuiltinUploadFieldsAsync declares the fixed fields and the Sub Objects template.
 * GetCustomUploadFieldsAsync adds one field per property associated with the chosen class, and the
 * upload later reads both kinds back by name. UploadDocumentAsync opens a client per call and
 * takes the revision path when Parent Document is filled in, otherwise the new-object path. Both
 * paths turn "ID - Name" descriptors into numeric IDs with TryGetIdFromDescriptor, and work done
 * before a later failure is undone by destroying created objects or checking the document back in.
 */
using PriraTor.Connectors.MFiles.Lib;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Shared.Core;
using MFiles.WebApi.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.MFiles.Service.Actions
{
    /// <summary>
    /// Implements IUpload and holds no state besides the connector; every helper that talks to the
    /// vault is static and receives the client as a parameter.
    /// </summary>
    internal class DocumentUploadProvider : IUpload
    {
        // Built in fields
        private const string OBJECT_TYPE = "Object Type";
        /// <summary>
        /// These names are both the labels of the built-in fields and the keys used to read them
        /// back in UploadNewDocument, UploadDocumentRevision and CreateSubObjects, so a name
        /// changed here changes registration and reads together.
        /// </summary>
        private const string CLASS = "Class";
        private const string CREATE_DOCUMENT = "Create Document";
        private const string PARENT_DOCUMENT = "Parent Document";
        private const string SINGLE_FILE_DOCUMENT = "Single File Document";
        /// <summary>
        /// Names the nested field set whose child field sets each describe one extra object to
        /// create and link under the new document.
        /// </summary>
        private const string SUB_OBJECTS = "Sub Objects";
        /// <summary>
        /// Child field sets must report this template name in their definition; CreateSubObjects
        /// skips any that do not, with a warning.
        /// </summary>
        private const string SUB_OBJECT_TEMPLATE = "Sub Object";

        // Field value types
        private const string
            STRING_FIELD_TYPE = "String",
            INTEGER_FIELD_TYPE = "Integer",
            BOOLEAN_FIELD_TYPE = "Boolean",
            CURRENCY_FIELD_TYPE = "Currency",
            FLOAT_FIELD_TYPE = "Float",
            DATE_FIELD_TYPE = "Date",
            DECIMAL_FIELD_TYPE = "Decimal",
            LOOKUP_FIELD_TYPE = "Lookup",
            LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE = "Lookup By Display Value",
            MULTI_SELECT_LOOKUP_FIELD_TYPE = "Multi Select Lookup",
            MULTI_SELECT_LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE = "Multi Select Lookup By Display Value";

        // Default values
        private const string DEFAULT_OBJECT_TYPE = "0 - Document";
        /// <summary>
        /// Both defaults follow the "ID - Name" form, and TryGetIdFromDescriptor keeps only the
        /// part before the first " - ". So "1 - Other document" yields class ID 1 and "0 -
        /// Document" yields object type ID 0.
        /// </summary>
        private const string DEFAULT_OBJECT_CLASS = "1 - Other document";

        /// <summary>
        /// Used only to open a vault client at the start of each public action; that client is
        /// disposed when the action ends.
        /// </summary>
        private readonly Connector _connector;

        #region Supported types

        /// <summary>
        /// Each array below lists the types a field may be switched to. For custom fields added
        /// from class properties, the first entry becomes the preselected type.
        /// </summary>
        readonly string[] BOOLEAN_FIELD_TYPES = new string[]
        {
            BOOLEAN_FIELD_TYPE
        };

        readonly string[] DATE_FIELD_TYPES = new string[]
        {
            DATE_FIELD_TYPE
        };

        readonly string[] INTEGER_FIELD_TYPES = new string[]
        {
            INTEGER_FIELD_TYPE
        };

        readonly string[] FLOAT_FIELD_TYPES = new string[]
        {
            FLOAT_FIELD_TYPE
        };

        /// <summary>
        /// Plain "Lookup" takes a numeric item ID, while "Lookup By Display Value" takes an item
        /// name that GetPropertyValuesList resolves against the property's value list.
        /// </summary>
        readonly string[] LOOKUP_FIELD_TYPES = new string[]
        {
            LOOKUP_FIELD_TYPE,
            LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE
        };

        /// <summary>
        /// Values for both multi-select types are several entries joined with "||", holding either
        /// item IDs or item names depending on the selected type.
        /// </summary>
        readonly string[] MULTI_SELECT_LOOKUP_FIELD_TYPES = new string[]
        {
            MULTI_SELECT_LOOKUP_FIELD_TYPE,
            MULTI_SELECT_LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE
        };

        readonly string[] STRING_FIELD_TYPES = new string[]
        {
            STRING_FIELD_TYPE
        };

        /// <summary>
        /// Lets Object Type and Class be given as text descriptors such as "0 - Document" or as
        /// plain integers; both forms go through TryGetIdFromDescriptor.
        /// </summary>
        readonly string[] STRING_INTEGER_FIELD_TYPES = new string[]
        {
            STRING_FIELD_TYPE,
            INTEGER_FIELD_TYPE
        };

        /// <summary>
        /// This general list is offered for arbitrary field names and for properties whose data
        /// type has no specific mapping. It leaves out both display-value lookup types, so those
        /// appear only on lookup fields derived from class properties.
        /// </summary>
        readonly string[] FIELD_TYPES = new string[]
        {
            STRING_FIELD_TYPE,
            INTEGER_FIELD_TYPE,
            BOOLEAN_FIELD_TYPE,
            FLOAT_FIELD_TYPE,
            CURRENCY_FIELD_TYPE,
            DATE_FIELD_TYPE,
            DECIMAL_FIELD_TYPE,
            LOOKUP_FIELD_TYPE,
            MULTI_SELECT_LOOKUP_FIELD_TYPE
        };

        #endregion

        public DocumentUploadProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Declares the fixed schema the upload configuration starts from and returns an already
        /// completed task, since nothing here calls the vault. Object Type and Class are required
        /// and have defaults. Parent Document is optional and empty, which selects the new-object
        /// path in UploadDocumentAsync.
        /// </summary>
        public Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            // Allows fields beyond the declared ones; any such name later has to match a vault
            // property name in GetPropertyValuesList, or it is dropped with a warning.
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            upload_field_set.AvailableFieldTypes = FIELD_TYPES;

            // Required fields
            upload_field_set.AddField(OBJECT_TYPE, DEFAULT_OBJECT_TYPE, true, STRING_INTEGER_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Yes);
            upload_field_set.AddField(CLASS, DEFAULT_OBJECT_CLASS, true, STRING_INTEGER_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Yes);

            // The "true" defaults mean a new object gets the file attached and the Single File
            // property unless the configuration changes them. Both values are read with
            // ConvertToBoolean in UploadNewDocument.
            upload_field_set.AddField(CREATE_DOCUMENT, "true", true, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.Yes);

            // Left empty, uploads go to UploadNewDocument; filled with an object ID, the upload
            // becomes a revision of that object.
            upload_field_set.AddField(PARENT_DOCUMENT, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255, ValueRequiredTypes.No);
            upload_field_set.AddField(SINGLE_FILE_DOCUMENT, "true", true, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.Yes);

            // The Sub Objects set is optional. Each entry built from the Sub Object template
            // becomes one object that CreateSubObjects creates and links to the new document.
            var subobjects_field_set = upload_field_set.AddFieldSet(SUB_OBJECTS, FIELD_TYPES, true, ValueRequiredTypes.No);
            var subobject_template = subobjects_field_set.Templates.AddFieldSet(SUB_OBJECT_TEMPLATE, FIELD_TYPES);
            subobject_template.AllowArbitraryFieldNameEntry = true;
            // Unlike the top-level fields, these have empty defaults, so each sub object must be
            // given its own object type and class.
            subobject_template.AddField(OBJECT_TYPE, "", true, STRING_INTEGER_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Yes);
            subobject_template.AddField(CLASS, "", true, STRING_INTEGER_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Yes);

            return Task.FromResult(new ActionResult(StatusCodes.OK));
        }

        /// <summary>
        /// Fills the custom field list from the vault. It reads the Class value of the current
        /// field set, loads that class and all property definitions, and adds one field per
        /// associated property with field types matched to its data type. Any exception becomes a
        /// Failed result carrying the message, so vault errors reach the caller as a status rather
        /// than a throw.
        /// </summary>
        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            try
            {
                // The Sub Objects container directly under the root has no Class field of its own,
                // so it is refused here; its child sets carry their own Class.
                if (current_field_set.Name == SUB_OBJECTS && current_field_set.Parent == current_field_set.Root)
                {
                    context.Logger.LogInformation($"{nameof(GetCustomUploadFieldsAsync)}() is not supported in this field set");
                    return new ActionResult(StatusCodes.Failed, "Not supported");
                }

                // A non-OK status from CreateClient is passed back with its message unchanged, and
                // no client is used.
                var rv = _connector.CreateClient(context, connection_settings, out var client, out var message);
                if (rv != StatusCodes.OK)
                {
                    return new ActionResult(rv, message);
                }

                using (var mfilesClient = client)
                {
                    context.Logger.LogInformation($"Getting Custom Fields");

                    // Uses the class chosen in this field set, so for a sub object set the
                    // properties come from the sub object's class rather than the document's. A
                    // value such as "Other document" without a leading number fails here.
                    if (!TryGetIdFromDescriptor(current_field_set.BuiltinFields[CLASS].Value, out var class_id))
                    {
                        context.Logger.LogWarning("A valid Class ID is required");
                        return new ActionResult(StatusCodes.Failed, "A valid Class ID is required");
                    }

                    var class_info = mfilesClient.GetObjectClassById(class_id);
                    // All property definitions are fetched once and searched for each associated
                    // property. An associated property missing from that list is logged and
                    // skipped rather than failing the call.
                    var property_definitions = mfilesClient.GetPropertyDefinitions();

                    context.Logger.LogInformation("Enumerating class associated properties");

                    // Fields are added in the order in which the class lists its associated
                    // properties.
                    foreach (var associated_property_def in class_info.AssociatedPropertyDefs)
                    {
                        var property_def = property_definitions.FirstOrDefault(p => p.ID == associated_property_def.PropertyDef);
                        if (property_def == null)
                        {
                            context.Logger.LogWarning($"Could not find property definition: Id={associated_property_def.PropertyDef}");
                            continue;
                        }

                        context.Logger.LogInformation($"Property: {property_def.Name} DataType: {property_def.DataType}");

                        // Maps the vault data type to the allowed field types. Integer and
                        // Integer64 share the integer list, and any other type gets the full
                        // general list, with "String" first and therefore preselected.
                        string[] field_types = null;
                        switch (property_def.DataType)
                        {
                            case MFDataType.Text:
                                field_types = STRING_FIELD_TYPES;
                                break;
                            case MFDataType.Lookup:
                                field_types = LOOKUP_FIELD_TYPES;
                                break;
                            case MFDataType.MultiSelectLookup:
                                field_types = MULTI_SELECT_LOOKUP_FIELD_TYPES;
                                break;
                            case MFDataType.Integer:
                            case MFDataType.Integer64:
                                field_types = INTEGER_FIELD_TYPES;
                                break;
                            case MFDataType.Float:
                                field_types = FLOAT_FIELD_TYPES;
                                break;
                            case MFDataType.Boolean:
                                field_types = BOOLEAN_FIELD_TYPES;
                                break;
                            case MFDataType.Date:
                                field_types = DATE_FIELD_TYPES;
                                break;
                            default:
                                field_types = FIELD_TYPES;
                                break;
                        }

                        // Names already present are left alone, so existing entries keep their
                        // settings and no duplicate field is added.
                        if (custom_fields.Contains(property_def.Name) == false)
                        {
                            // A property the class marks as required is offered as Recommended
                            // rather than Yes. The first entry of field_types becomes the
                            // preselected type, for example "Lookup" rather than "Lookup By
                            // Display Value".
                            var required = associated_property_def.Required ? ValueRequiredTypes.Recommended : ValueRequiredTypes.No;
                            custom_fields.AddField(property_def.Name, "", true, field_types, field_types[0], 0, 0, required);
                        }
                    }
                }

                return new ActionResult(StatusCodes.OK);
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                return new ActionResult(StatusCodes.Failed, $"{nameof(GetCustomUploadFieldsAsync)} Ex: {e.Message}");
            }
        }

        /// <summary>
        /// Opens a vault client, then hands off to the revision or new-object path depending on
        /// Parent Document; both paths fill document_references with the resulting IDs. Exceptions
        /// that escape either path, such as an unknown lookup display value or a bad integer, are
        /// logged and turned into a Failed result here. The using block disposes the client after
        /// the chosen path returns.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            try
            {
                var rv = _connector.CreateClient(context, connection_settings, out var client, out var message);
                if (rv != StatusCodes.OK)
                {
                    return new ActionResult(rv, message);
                }

                using (var mfilesClient = client)
                {
                    // If this is a revision check if a parent document ID is specified
                    if (string.IsNullOrEmpty(upload_field_set.BuiltinFields[PARENT_DOCUMENT].Value) == false)
                    {
                        // Any non-empty Parent Document, even one that is not a number, takes the
                        // revision path, where a non-numeric value is then rejected.
                        return UploadDocumentRevision(context, client, upload_field_set, document_path, document_references);
                    }
                    else
                    {
                        // This path receives only the logger, since UploadNewDocument needs
                        // nothing else from the context.
                        return UploadNewDocument(context.Logger, client, upload_field_set, document_path, document_references);
                    }
                }
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                return new ActionResult(StatusCodes.Failed, $"{nameof(UploadDocumentAsync)} Ex: {e.Message}");
            }
        }

        /// <summary>
        /// Builds the property values for a create call. The class goes first, then Single File
        /// when requested, then one entry per non-empty, non-ignored field whose name matches a
        /// property definition. Fields are matched against all definitions passed in, not only
        /// those associated with the class, and unmatched names are logged and dropped. Integer
        /// parsing with Convert.ToInt32 and display-value lookups throw on bad input, and that
        /// exception is left to the caller.
        /// </summary>
        private static List<PropertyValue> GetPropertyValuesList(ILogger logger, ClientWrapper client, IEnumerable<global::MFiles.WebApi.Models.PropertyDef> property_definitions, int class_id, bool single_file_document, IFieldsView<ITargetField> property_fields)
        {
            var property_values = new List<PropertyValue>();

            // Set class value
            property_values.Add(new PropertyValue
            {
                PropertyDef = 100,
                TypedValue = new TypedValue
                {
                    DataType = MFDataType.Lookup,
                    Lookup = new global::MFiles.WebApi.Models.Lookup { Item = Convert.ToInt32(class_id), Version = -1 }
                }
            });

            // The Single File property is added only when the flag is true; when it is false
            // nothing is sent for it. Sub objects always pass false here.
            if (single_file_document)
            {
                // Set single file document value
                property_values.Add(new PropertyValue
                {
                    PropertyDef = 22,
                    TypedValue = new TypedValue
                    {
                        DataType = MFDataType.Boolean,
                        Value = single_file_document
                    }
                });
            }

            foreach (var property_field in property_fields)
            {
                // A field left empty sends nothing, rather than an empty property value.
                if (property_field.IsIgnored || string.IsNullOrEmpty(property_field.Value))
                {
                    continue;
                }

                // The title field is matched by exact, case-sensitive name and sent as text under
                // property 0 without consulting the definitions. Any other casing, such as "name
                // or title", falls through to the definition search below.
                if (property_field.Name == "Name or title")
                {
                    property_values.Add(new PropertyValue
                    {
                        PropertyDef = 0,
                        TypedValue = new TypedValue
                        {
                            DataType = MFDataType.Text,
                            Value = property_field.Value
                        }
                    });
                    continue;
                }

                logger.LogInformation("Adding custom field: " + property_field.Name);

                bool found_property_def = false;
                // This is a linear scan per field. The first definition whose name matches
                // case-insensitively in the current culture wins, and the break below ends the
                // search.
                foreach (var property_def in property_definitions)
                {

                    if (string.Equals(property_field.Name, property_def.Name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        logger.LogInformation($"ID: {property_def.ID} | Name: {property_def.Name} | DataType: {property_def.DataType.ToString()}");

                        var property_value = new PropertyValue { PropertyDef = property_def.ID };

                        var value_string = property_field.Value;
                        // The vault's data type for the property decides the conversion.
                        // SelectedType matters only in the two lookup cases, where it chooses
                        // between IDs and display names.
                        switch (property_def.DataType)
                        {
                            case MFDataType.Boolean:
                                var b = value_string.ConvertToBoolean();
                                logger.LogInformation($"Setting boolean field Value: {b}");
                                property_value.TypedValue = new TypedValue
                                {
                                    DataType = MFDataType.Boolean,
                                    Value = b
                                };
                                break;
                            case MFDataType.Float:
                                // Parsing uses the current culture, so "1.5" and "1,5" can read
                                // differently depending on the service's locale.
                                if (double.TryParse(value_string, out var d))
                                {
                                    logger.LogInformation($"Setting float field Value: {d}");
                                    property_value.TypedValue = new TypedValue
                                    {
                                        DataType = MFDataType.Float,
                                        Value = d
                                    };
                                }
                                else
                                {
                                    logger.LogWarning("Couldn't parse float field Value: " + value_string);
                                }
                                break;
                            case MFDataType.Integer:
                                // Convert.ToInt32 throws on text that is not a whole number or
                                // lies outside the Int32 range, for example "12.0" or
                                // "3000000000". The exception propagates out of this method.
                                var i = Convert.ToInt32(value_string);
                                logger.LogInformation($"Setting integer field Value: {i}");
                                property_value.TypedValue = new TypedValue
                                {
                                    DataType = MFDataType.Integer,
                                    Value = i
                                };
                                break;
                            case MFDataType.Date:
                                // The converted date is sent as a date-only "yyyy-MM-dd" string,
                                // so any time part of the value is not sent.
                                var date_string = value_string.ConvertToDate().ToString("yyyy-MM-dd");
                                logger.LogInformation("Setting date field Value: " + date_string);
                                property_value.TypedValue = new TypedValue
                                {
                                    DataType = MFDataType.Date,
                                    Value = date_string
                                };
                                break;
                            case MFDataType.Lookup:
                                // The choice between ID and name comes from the type selected for
                                // the field, not from the value. With "Lookup By Display Value"
                                // selected, "Approved" is resolved to that item's ID through the
                                // value list.
                                if (property_field.SelectedType == LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE)
                                {
                                    var lookup = FindPropertyLookupItemByDisplayValue(logger, client, property_def, value_string);
                                    logger.LogInformation("Setting lookup item = {ItemId}", lookup.Item);
                                    property_value.TypedValue = new TypedValue { DataType = MFDataType.Lookup, Lookup = lookup };
                                }
                                else
                                {
                                    logger.LogInformation("Setting lookup field value = " + value_string);
                                    property_value.TypedValue = new TypedValue
                                    {
                                        DataType = MFDataType.Lookup,
                                        Lookup = new global::MFiles.WebApi.Models.Lookup { Item = value_string.ConvertToInteger(), Version = -1 }
                                    };
                                }
                                break;
                            case MFDataType.MultiSelectLookup:
                                if (property_field.SelectedType == MULTI_SELECT_LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE)
                                {
                                    // Entries are split on "||", empty pieces are dropped and each
                                    // remaining piece is trimmed. So "Red || Blue||" becomes
                                    // ["Red", "Blue"], while a segment of only spaces survives the
                                    // split and is trimmed to "".
                                    var display_values = value_string.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToArray();
                                    var lookups = FindPropertyMultiLookupItemsByDisplayValue(logger, client, property_def, display_values);
                                    logger.LogInformation("Setting lookup items = {ItemIds}", string.Join(",", lookups.Select(x => x.Item)));
                                    property_value.TypedValue = new TypedValue { DataType = MFDataType.MultiSelectLookup, Lookups = lookups };
                                }
                                else
                                {
                                    // Here each trimmed entry is an item ID; for example, "3||7"
                                    // gives lookups for items 3 and 7.
                                    var values = value_string.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim());
                                    logger.LogInformation("Setting lookup field Value: " + string.Join(",", values));
                                    property_value.TypedValue = new TypedValue
                                    {
                                        DataType = MFDataType.MultiSelectLookup,
                                        Lookups = values.Select(v => new global::MFiles.WebApi.Models.Lookup { Item = v.ConvertToInteger(), Version = -1 }).ToArray()
                                    };
                                }
                                break;
                            // Any data type without a case here is sent as text carrying the raw
                            // string.
                            default:
                                logger.LogInformation("Setting text field Value: " + value_string);
                                property_value.TypedValue = new TypedValue
                                {
                                    DataType = MFDataType.Text,
                                    Value = value_string
                                };
                                break;
                        }

                        // The scan stops after the first matching definition, so duplicate
                        // definition names never add two values for one field.
                        property_values.Add(property_value);
                        found_property_def = true;
                        break;
                    }
                }

                // The missing property is reported per field, and the upload continues without
                // that value.
                if (!found_property_def)
                {
                    logger.LogWarning("Class does not support the property: " + property_field.Name);
                }
            }

            return property_values;
        }

        /// <summary>
        /// Loads the property's value list items in one call and returns the first item whose name
        /// matches case-insensitively. If no item matches, it throws, and the caller's catch turns
        /// that into a failed upload.
        /// </summary>
        private static global::MFiles.WebApi.Models.Lookup FindPropertyLookupItemByDisplayValue(ILogger logger, ClientWrapper client, global::MFiles.WebApi.Models.PropertyDef property, string display_value)
        {
            logger.LogInformation("Fetching value list items for property '{Name}' (ValueList={ValueListId})", property.Name, property.ValueList);
            var value_list = client.GetValueListItems(property.ValueList, 1000);

            logger.LogDebug("Finding lookup item with display value '{DisplayValue}'", display_value);
            var item = value_list.FirstOrDefault(x => string.Equals(x.Name, display_value, StringComparison.CurrentCultureIgnoreCase));
            if (item == null)
            {
                throw new Exception($"Could not find lookup item with name '{display_value}'. PropertyName={property.Name}, ValueList={property.ValueList}");
            }
            logger.LogDebug("Found lookup item. Id={Id}", item.ID);

            return new global::MFiles.WebApi.Models.Lookup { Item = item.ID, Version = -1 };
        }

        /// <summary>
        /// Does the same lookup as the single-value version for several names, reading the value
        /// list only once. Results keep the input order, a repeated name gives a repeated lookup,
        /// and the first missing name throws before any lookups are returned.
        /// </summary>
        private static global::MFiles.WebApi.Models.Lookup[] FindPropertyMultiLookupItemsByDisplayValue(ILogger logger, ClientWrapper client, global::MFiles.WebApi.Models.PropertyDef property, IReadOnlyList<string> display_values)
        {
            logger.LogInformation("Fetching value list items for property '{Name}' (ValueList={ValueListId})", property.Name, property.ValueList);
            var value_list = client.GetValueListItems(property.ValueList, 1000);

            var lookups = new List<global::MFiles.WebApi.Models.Lookup>();

            foreach (var display_value in display_values)
            {
                logger.LogDebug("Finding lookup item with display value '{DisplayValue}'", display_value);
                var item = value_list.FirstOrDefault(x => string.Equals(x.Name, display_value, StringComparison.CurrentCultureIgnoreCase));
                if (item == null)
                {
                    throw new Exception($"Could not find multi lookup item with name '{display_value}'. PropertyName={property.Name}, ValueList={property.ValueList}");
                }
                logger.LogDebug("Found lookup item. Id={Id}", item.ID);

                lookups.Add(new global::MFiles.WebApi.Models.Lookup { Item = item.ID, Version = -1 });
            }

            return lookups.ToArray();
        }

        /// <summary>
        /// Creates one object per valid sub object field set under the given parent and links each
        /// one to the parent through the parent type's owner property when that type has one.
        /// created_objects records every object made so far, and rollback stays true on every exit
        /// except full success. The finally block therefore destroys those objects after a
        /// validation return and after an exception alike. Each destroy has its own try, so one
        /// failed delete does not stop the rest.
        /// </summary>
        private static ActionResult CreateSubObjects(ILogger logger, ClientWrapper client, ObjectVersion parent, IEnumerable<IFieldSet> sub_object_field_sets)
        {
            // Set to false only immediately before the success return.
            var rollback = true;
            var created_objects = new List<ObjectVersion>();
            try
            {
                // The object types are read once and used both to check each sub object's type and
                // to find the parent's owner property.
                var objTypes = client.GetObjectTypes();

                foreach (var sub_object_field_set in sub_object_field_sets)
                {
                    // Ignored and wrongly templated sets are skipped without failing, whereas a
                    // bad Object Type or Class in any set fails the whole batch.
                    if (sub_object_field_set.IsIgnored)
                    {
                        logger.LogDebug("Skipping ignored field set: " +
                            "Name='" + sub_object_field_set.Name + '\'');
                        continue;
                    }
                    else if (sub_object_field_set.Definition.TemplateName != SUB_OBJECT_TEMPLATE)
                    {
                        logger.LogWarning("Skipping incorrectly configured field set, must be derrived from template '" + SUB_OBJECT_TEMPLATE + "': " +
                            "Name='" + sub_object_field_set.Name + '\'');
                        continue;
                    }

                    logger.LogInformation("Processing sub object field set '" + sub_object_field_set.Name + "'");

                    // A set that comes after an already created one still rolls that one back when
                    // its descriptor is invalid, because the return below leaves rollback true.
                    if (!TryGetIdFromDescriptor(sub_object_field_set.Fields[OBJECT_TYPE].Value, out var objectTypeId))
                    {
                        logger.LogWarning("A valid Object Type ID is required for sub object: " +
                            "FieldSetName='" + sub_object_field_set.Name + '\'');
                        return new ActionResult(StatusCodes.Failed, "A valid Object Type ID is required for sub object: " +
                            "FieldSetName='" + sub_object_field_set.Name + '\'');
                    }

                    if (!TryGetIdFromDescriptor(sub_object_field_set.Fields[CLASS].Value, out var class_id))
                    {
                        logger.LogWarning("A valid Class ID is required for sub object: " +
                            "FieldSetName='" + sub_object_field_set.Name + '\'');
                        return new ActionResult(StatusCodes.Failed, "A valid Class ID is required for sub object: " +
                            "FieldSetName= '" + sub_object_field_set.Name + '\'');
                    }

                    // The object type must be one returned by the vault; otherwise the batch fails
                    // and earlier sub objects are destroyed.
                    if (objTypes.FirstOrDefault(type => type.ID == objectTypeId) == null)
                    {
                        logger.LogWarning($"Could not find object type: " +
                           $"ObjectTypeId={objectTypeId}, " +
                           $"FieldSetName='{sub_object_field_set.Name}'");
                        return new ActionResult(StatusCodes.Failed, $"Could not find object type: " +
                           $"ObjectTypeId={objectTypeId}, " +
                           $"FieldSetName='{sub_object_field_set.Name}'");
                    }

                    // We are currently only refering to the class by ID
                    var classInfo = client.GetObjectClassById(class_id);

                    // Property definitions are fetched again for each sub object set.
                    var propertyDefinitions = client.GetPropertyDefinitions();

                    // Sub objects never get the Single File property. Their custom fields go
                    // through the same name matching and conversions as the main document's
                    // fields.
                    var propertyValues = GetPropertyValuesList(logger, client, propertyDefinitions, class_id, false, sub_object_field_set.CustomFields);

                    // The lookup uses the parent's own type, which can differ from the sub
                    // object's type.
                    var parentObjectType = objTypes.FirstOrDefault(type => type.ID == parent.ObjVer.Type);
                    if (parentObjectType == null)
                    {
                        logger.LogWarning($"Could not find parent object type: " +
                            $"ObjectTypeId={parent.ObjVer.Type}, " +
                            $"FieldSetName='{sub_object_field_set.Name}'");
                        return new ActionResult(StatusCodes.Failed, $"Could not find parent object type: " +
                            $"ObjectTypeId={parent.ObjVer.Type}, " +
                            $"FieldSetName='{sub_object_field_set.Name}'");
                    }

                    // Add the parent lookup properly, lookups the parent object type for the OwnerId
                    // If the parent has no owner property then the created object will not have a lookup 
                    // to the parent
                    if (parentObjectType.OwnerPropertyDef > 0)
                    {
                        logger.LogInformation($"Linking sub object to parent: OwnerPropertyDef={parentObjectType.OwnerPropertyDef}, Value={parent.ObjVer.ID}");

                        propertyValues.Add(new PropertyValue
                        {
                            PropertyDef = parentObjectType.OwnerPropertyDef,
                            TypedValue = new TypedValue
                            {
                                DataType = MFDataType.Lookup,
                                Lookup = new global::MFiles.WebApi.Models.Lookup { Item = parent.ObjVer.ID, Version = -1 }
                            }
                        });
                    }

                    var objCreateInfo = new ObjectCreationInfo
                    {
                        PropertyValues = propertyValues.ToArray()
                    };

                    var createdObjectVersion = client.CreateObject(objectTypeId, objCreateInfo);

                    // Each created object is recorded immediately, so a failure in a later set can
                    // destroy it.
                    created_objects.Add(createdObjectVersion);
                }
                rollback = false;
                return new ActionResult(StatusCodes.OK);
            }
            catch (Exception ex)
            {
                // Exceptions from property conversion, lookups or creation end up here, and the
                // finally block still rolls back.
                logger.LogWarning(ex, ex.ToString());
                return new ActionResult(StatusCodes.Failed, "Create sub object failed - " + ex.Message);
            }
            finally
            {
                // Runs on early returns as well as on exceptions. On failure the caller then also
                // destroys the parent document.
                if (rollback)
                {
                    logger.LogWarning("Destroying created sub objects");
                    // Destroy errors are only logged, so the returned result still reflects the
                    // original failure.
                    foreach (var created_object in created_objects)
                    {
                        try
                        {
                            client.DestroyObject(created_object.ObjVer.Type, created_object.ObjVer.ID);
                        }
                        catch (Exception ex)
                        {
                            logger.LogWarning(ex, ex.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new vault object. It validates Object Type and Class, builds the property
        /// values, optionally attaches the file as a temporary upload, creates the object, and
        /// records its ID, type and version in document_references. Sub objects are created
        /// afterwards; if that fails, the new object is destroyed and the sub object failure is
        /// returned.
        /// </summary>
        private static ActionResult UploadNewDocument(ILogger logger, ClientWrapper client, IFieldSet upload_field_set, string document_path, IDocumentReferenceCollection document_references)
        {
            var create_document = upload_field_set.Fields[CREATE_DOCUMENT].Value.ConvertToBoolean();
            var single_file_document = upload_field_set.Fields[SINGLE_FILE_DOCUMENT].Value.ConvertToBoolean();

            // Descriptors are validated before anything is created in the vault, so a bad value
            // fails with no object made.
            if (!TryGetIdFromDescriptor(upload_field_set.BuiltinFields[OBJECT_TYPE].Value, out var object_type_id))
            {
                logger.LogWarning("A valid Object Type ID is required");
                return new ActionResult(StatusCodes.Failed, "A valid Object Type ID is required");
            }

            if (!TryGetIdFromDescriptor(upload_field_set.BuiltinFields[CLASS].Value, out var class_id))
            {
                logger.LogWarning("A valid Class ID is required");
                return new ActionResult(StatusCodes.Failed, "A valid Class ID is required");
            }

            // We are currently only refering to the class by ID.
            var classInfo = client.GetObjectClassById(class_id);

            var property_definitions = client.GetPropertyDefinitions();

            // The main object and the sub objects share this builder, so the same conversion rules
            // hold for both.
            var property_values = GetPropertyValuesList(logger, client, property_definitions, class_id, single_file_document, upload_field_set.CustomFields);

            var object_creation_info = new ObjectCreationInfo
            {
                PropertyValues = property_values.ToArray()
            };

            // With Create Document false, document_path is never opened and the object is created
            // from properties alone.
            if (create_document)
            {
                logger.LogInformation("Opening file '" + document_path + "' for read");
                using (var file = File.OpenRead(document_path))
                {
                    // The temporary upload completes while the stream is open. The stream is
                    // closed once UploadTemporaryFile returns, and the returned UploadInfo is what
                    // CreateObject attaches.
                    var upload_info = client.UploadTemporaryFile(file);
                    object_creation_info.Files = new UploadInfo[] { upload_info };
                }
            }

            var created_object = client.CreateObject(object_type_id, object_creation_info);

            var id = created_object.ObjVer.ID.ToString();
            var version = created_object.ObjVer.Version.ToString();

            // Only the ID is marked non-versionable; the type and version references use the
            // default reference type.
            document_references.Add("ObjectId", "Document ID", id, id, id, DocumentReferenceTypes.NonVersionable);
            document_references.Add("ObjectTypeId", "Object Type ID", object_type_id.ToString(), object_type_id.ToString(), object_type_id.ToString());
            document_references.Add("Version", "Version", version, version, version);

            // Create sub objects
            if (!upload_field_set.FieldSets[SUB_OBJECTS].IsIgnored)
            {
                logger.LogInformation("Creating sub objects");
                // Sub objects are created only after the main object exists, because each one
                // needs that object's ID and type as its parent.
                var rv = CreateSubObjects(logger, client, created_object, upload_field_set.FieldSets[SUB_OBJECTS].FieldSets);
                // CreateSubObjects reports failure through its result instead of throwing, so this
                // status check is the only signal of failure.
                if (rv.Status != Sdk.Service.StatusCodes.OK)
                {
                    try
                    {
                        logger.LogWarning("Creating sub objects failed, attempting to destroy document");
                        // The document is destroyed after CreateSubObjects has already removed its
                        // own partial results. A failure here is only logged, and the sub object
                        // error is still returned.
                        client.DestroyObject(created_object.ObjVer.Type, created_object.ObjVer.ID);
                    }
                    catch (Exception ex)
                    {
                        logger.LogWarning(ex, ex.ToString());
                    }
                    return rv;
                }
            }

            return new ActionResult(Sdk.Service.StatusCodes.OK);
        }

        /// <summary>
        /// Replaces the first file of an existing document and checks it in as a new version. It
        /// checks the document out unless the current user already has it checked out, and it
        /// refuses a document checked out to someone else. If the upload fails, a check-out made by
        /// this call is undone with a check-in. The final check-in runs in both cases, so a
        /// document the user had checked out beforehand is checked in as well.
        /// </summary>
        private static ActionResult UploadDocumentRevision(IContext context, ClientWrapper client, IFieldSet upload_field_set, string document_path, IDocumentReferenceCollection document_references)
        {
            // The parent ID must be a plain integer; unlike Object Type and Class, a value such as
            // "42 - Report" is rejected here.
            if (!int.TryParse(upload_field_set.BuiltinFields[PARENT_DOCUMENT].Value, out var parent_doc_id))
            {
                context.Logger.LogWarning($"Parent Document is not a valid number: Value={upload_field_set.BuiltinFields[PARENT_DOCUMENT].Value}");
                return new ActionResult(StatusCodes.Failed, $"Parent Document is not a valid number: Value={upload_field_set.BuiltinFields[PARENT_DOCUMENT].Value}");
            }

            if (!TryGetIdFromDescriptor(upload_field_set.BuiltinFields[OBJECT_TYPE].Value, out var object_type_id))
            {
                context.Logger.LogWarning("A valid Object Type ID is required");
                return new ActionResult(StatusCodes.Failed, "A valid Object Type ID is required");
            }

            if (!TryGetIdFromDescriptor(upload_field_set.BuiltinFields[CLASS].Value, out var class_id))
            {
                context.Logger.LogWarning("A valid Class ID is required");
                return new ActionResult(StatusCodes.Failed, "A valid Class ID is required");
            }

            ObjectVersion objectVersion;
            // Records whether this call did the check-out, so the failure path below checks in
            // only what it checked out itself.
            var checked_out_here = false;
            try
            {
                objectVersion = client.GetLatestVersion(object_type_id, parent_doc_id);
                // Reading the latest version first lets the check-out state be inspected without
                // changing it.
                if (objectVersion.ObjectCheckedOutToThisUser)
                {
                    context.Logger.LogInformation($"Document is checked out to current user, getting object info: Id={parent_doc_id}");
                    context.Logger.LogInformation($"Version = {objectVersion.ObjVer.Version}");
                }
                else
                {
                    // This branch is reached only when the document is not checked out to this
                    // user, so ObjectCheckedOut here means another user holds it.
                    if (objectVersion.ObjectCheckedOut)
                    {
                        context.Logger.LogWarning("Parent document is checked out to another user");
                        return new ActionResult(StatusCodes.Failed, "Parent document is checked out to another user");
                    }

                    // Replaces objectVersion with the checked-out version, which the file upload
                    // below works on.
                    objectVersion = client.CheckOutLatest(object_type_id, parent_doc_id);
                    checked_out_here = true;
                    context.Logger.LogInformation($"Version = {objectVersion.ObjVer.Version}");
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return new ActionResult(StatusCodes.Failed, "Check-out document error - " + ex.Message);
            }

            // Only the first file of the document is replaced. A document with no files gives
            // null here, which fails inside the upload block below.
            var file = objectVersion.Files.FirstOrDefault();

            try
            {
                context.Logger.LogInformation("Opening file '" + document_path + "' for read");

                using (var file_stream = File.OpenRead(document_path))
                {
                    // For "report.PDF" this gives "PDF", which is compared case-insensitively in
                    // the current culture against the existing file's extension.
                    var extension = Path.GetExtension(document_path).Substring(1); // Get rid of .

                    // When the extensions match, the content is overwritten in place. When they
                    // differ, the stream is uploaded as a temporary file, passing the object's
                    // title, and applied with UpdateFileInfoLatest.
                    if (string.Equals(file.Extension, extension, StringComparison.CurrentCultureIgnoreCase))
                    {
                        objectVersion = client.UploadFileContentLatest(object_type_id, parent_doc_id, file.ID, file_stream);
                    }
                    else
                    {
                        var file_upload_info = client.UploadTemporaryFile(file_stream, objectVersion.Title);

                        objectVersion = client.UpdateFileInfoLatest(object_type_id, parent_doc_id, file.ID, file_upload_info);
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // A document that was already checked out before this call is left checked out
                // when the upload fails.
                if (checked_out_here)
                {
                    try
                    {
                        client.CheckInLatest(object_type_id, parent_doc_id);
                    }
                    catch (Exception check_in_ex)
                    {
                        context.Logger.LogWarning(check_in_ex, check_in_ex.ToString());
                    }
                }
                return new ActionResult(StatusCodes.Failed, "Upload file error - " + ex.Message);
            }

            try
            {
                // A failure here returns an error and leaves the document checked out; the
                // uploaded content is not removed.
                objectVersion = client.CheckInLatest(object_type_id, parent_doc_id);
                context.Logger.LogInformation($"Version = {objectVersion.ObjVer.Version}");
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return new ActionResult(StatusCodes.Failed, "Check-in document error - " + ex.Message);
            }

            // The object ID comes from the parent value, while the version is the one returned by
            // the check-in.
            var id = parent_doc_id.ToString();
            var version = objectVersion.ObjVer.Version.ToString();

            document_references.Add("ObjectId", "Document ID", id, id, id, DocumentReferenceTypes.NonVersionable);
            document_references.Add("ObjectTypeId", "Object Type ID", object_type_id.ToString(), object_type_id.ToString(), object_type_id.ToString());
            document_references.Add("Version", "Version", version, version, version);
            // Revisions add a fourth reference, the replaced file's ID, which new uploads do not
            // record.
            document_references.Add("FileId", "File ID", file.ID.ToString(), file.ID.ToString(), file.ID.ToString());

            return new ActionResult(StatusCodes.OK);
        }

        /// <summary>
        /// Returns true without registering any upload settings.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // none defined
            return true;
        }

        /// <summary>
        /// Parses an "ID - Name" descriptor by taking the text before the first " - " and reading
        /// it as an integer. "12 - Invoice" gives 12, "12" alone gives 12, and "5 - A - B" gives 5.
        /// "Invoice", an empty string or null return false with id set to 0.
        /// </summary>
        private static bool TryGetIdFromDescriptor(string descriptor, out int id)
        {
            // Splitting into at most two parts means any further " - " in the name does not
            // matter. A null descriptor gives null here instead of throwing.
            var s = descriptor?.Split(new[] { " - " }, 2, StringSplitOptions.None).FirstOrDefault();
            if (!string.IsNullOrEmpty(s) && int.TryParse(s, out id))
            {
                return true;
            }
            id = 0;
            return false;
        }
    }
}
