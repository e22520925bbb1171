/*
 * Implements the M-Files upload action of a connector. It describes the fields the upload form
 * offers, fills pick lists for object type and class, and turns a filled-in field set into either
 * a new vault object or a new file revision of an existing one. UploadDocument is the entry point:
 * it opens a client from the stored connector, picks UploadNewDocument when Parent Document is
 * empty and UploadDocumentRevision otherwise, and disposes the client afterwards. Both paths read
 * "ID - Name" descriptors through TryGetIdFromDescriptor. New objects get their metadata from
 * GetPropertyValuesList, which matches user field names against vault property definitions. Sub
 * Objects field sets become child objects created after the main document, and a failure there
 * destroys the children and the document.
 */
using PriraTor.Connectors.MFiles.Lib;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Sdk.UI;
using MFiles.WebApi.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PriraTor.Connectors.MFiles.Client.Actions
{
    /// <summary>
    /// Holds no per-upload state: each public action that talks to the vault opens its own client
    /// from the connector and disposes it before returning. The private helpers are static and
    /// receive that client as an argument. Vault-facing public actions catch exceptions, log them
    /// to both the logger and the user error log, and report ActionResult.Failed instead of
    /// throwing to the caller.
    /// </summary>
    internal class UploadDocumentProvider : IUploadDocument, IActionProvider
    {
        /// <summary>
        /// Names of the builtin fields. The same strings are used when the fields are defined, when
        /// they are looked up through Fields or BuiltinFields, and in the switch of
        /// BrowseStaticFieldValue, so all of these places must agree.
        /// </summary>
        private const string OBJECT_TYPE = "Object Type";
        private const string CLASS = "Class";

        /// <summary>
        /// CREATE_DOCUMENT decides whether a file is attached. SINGLE_FILE_DOCUMENT sets the
        /// single-file property. PARENT_DOCUMENT switches UploadDocument to the revision path when
        /// non-empty. SUB_OBJECTS and SUB_OBJECT_TEMPLATE name the container and the template whose
        /// instances become child objects.
        /// </summary>
        private const string CREATE_DOCUMENT = "Create Document";
        private const string PARENT_DOCUMENT = "Parent Document";
        private const string SINGLE_FILE_DOCUMENT = "Single File Document";
        private const string SUB_OBJECTS = "Sub Objects";
        private const string SUB_OBJECT_TEMPLATE = "Sub Object";

        /// <summary>
        /// Field type names shown to the user. The same strings are compared against
        /// ITargetField.SelectedType in GetPropertyValuesList to choose between ID-based and
        /// display-value lookups, so the two "By Display Value" names must stay distinct from the
        /// plain lookup names.
        /// </summary>
        private const string STRING_FIELD_TYPE = "String";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string CURRENCY_FIELD_TYPE = "Currency";
        private const string FLOAT_FIELD_TYPE = "Float";
        private const string DATE_FIELD_TYPE = "Date";
        private const string DECIMAL_FIELD_TYPE = "Decimal";
        private const string LOOKUP_FIELD_TYPE = "Lookup";
        private const string LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE = "Lookup By Display Value";
        private const string MULTI_SELECT_LOOKUP_FIELD_TYPE = "Multi Select Lookup";
        private const string MULTI_SELECT_LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE = "Multi Select Lookup By Display Value";
        /// <summary>
        /// Defaults are written in the same "ID - Name" form that BrowseStaticFieldValue produces,
        /// so TryGetIdFromDescriptor reads them as 0 and 1 even if the user never opens the browse
        /// list.
        /// </summary>
        private const string DEFAULT_OBJECT_TYPE = "0 - Document";
        private const string DEFAULT_OBJECT_CLASS = "1 - Other document";
        /// <summary>
        /// Each array is the set of types a field may take. GetCustomUploadFields passes the first
        /// entry as the selected type, so order matters: LOOKUP_FIELD_TYPES makes "Lookup" (by ID)
        /// the default and "Lookup By Display Value" the alternative.
        /// </summary>
        private readonly string[] BOOLEAN_FIELD_TYPES = new string[] { BOOLEAN_FIELD_TYPE };
        private readonly string[] DATE_FIELD_TYPES = new string[] { DATE_FIELD_TYPE };
        private readonly string[] INTEGER_FIELD_TYPES = new string[] { INTEGER_FIELD_TYPE };
        private readonly string[] FLOAT_FIELD_TYPES = new string[] { FLOAT_FIELD_TYPE };
        private readonly string[] LOOKUP_FIELD_TYPES = new string[] { LOOKUP_FIELD_TYPE, LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE };
        private readonly string[] MULTI_SELECT_LOOKUP_FIELD_TYPES = new string[] { MULTI_SELECT_LOOKUP_FIELD_TYPE, MULTI_SELECT_LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE };
        private readonly string[] STRING_FIELD_TYPES = new string[] { STRING_FIELD_TYPE };
        /// <summary>
        /// Object Type and Class accept either String or Integer, since TryGetIdFromDescriptor
        /// accepts a bare number as well as an "ID - Name" descriptor.
        /// </summary>
        private readonly string[] STRING_INTEGER_FIELD_TYPES = new string[] { STRING_FIELD_TYPE, INTEGER_FIELD_TYPE };
        /// <summary>
        /// Full list offered wherever no narrower set applies: as AvailableFieldTypes for arbitrary
        /// field names, for the Sub Objects sets, and for property data types that
        /// GetCustomUploadFields does not map to a narrower set.
        /// </summary>
        private readonly string[] FIELD_TYPES = new string[]
        {
            STRING_FIELD_TYPE,
            INTEGER_FIELD_TYPE,
            BOOLEAN_FIELD_TYPE,
            FLOAT_FIELD_TYPE,
            CURRENCY_FIELD_TYPE,
            DATE_FIELD_TYPE,
            DECIMAL_FIELD_TYPE,
            LOOKUP_FIELD_TYPE,
            LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE,
            MULTI_SELECT_LOOKUP_FIELD_TYPE,
            MULTI_SELECT_LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE
        };

        // A reference to the connector is passed to this class so that the "CreateClient()"
        // function can be used to instantiate a new instance of the client wrapper
        private readonly Connector _connector;

        /// <summary>
        /// Only keeps the connector; no client is created until an action needs one.
        /// </summary>
        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// This function is executed to see if the settings for this object have been completed
        /// Add a warning message to the support information here if the configuration is regarded as "not complete"
        /// </summary>
        /// <returns>True if settings are complete, or false if they are incomplete</returns>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // Reports the settings as complete unconditionally; upload_settings is not inspected,
            // so no warning is ever added here.
            return true;
        }

        /// <summary>
        /// This function is executed when the UI requests that the connector return the upload fields available for builtin fields.
        /// </summary>
        /// <returns>ActionResult</returns>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Arbitrary names are allowed so a user can type a vault property name that
            // GetCustomUploadFields did not list. GetPropertyValuesList still drops any name it
            // cannot match to a property definition.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;

            // Object Type ID
            upload_field_set.AddField(OBJECT_TYPE, DEFAULT_OBJECT_TYPE, true, STRING_INTEGER_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);

            // Object Class ID
            upload_field_set.AddField(CLASS, DEFAULT_OBJECT_CLASS, true, STRING_INTEGER_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);

            // Create Document defaults to "true". When it is false, UploadNewDocument creates the
            // object with metadata only and never opens document_path.
            upload_field_set.AddField(CREATE_DOCUMENT, "true", true, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.Required);

            // The Parent Document is used when replacing the content of a document.
            upload_field_set.AddField(PARENT_DOCUMENT, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 255);

            // Add this field to control whether the document is set to single file documnt or not (by default it is)
            upload_field_set.AddField(SINGLE_FILE_DOCUMENT, "true", true, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 255, ValueRequiredTypes.Required);

            // Sub Objects is a nested field set whose entries are built from the Sub Object
            // template. The template's Object Type and Class have empty defaults, so each child
            // must be given both. Otherwise CreateSubObjects fails, and the children and the new
            // document are destroyed.
            IFieldSetDefinition sub_objects_field = upload_field_set.AddFieldSet(SUB_OBJECTS, FIELD_TYPES, true);
            IFieldSetDefinition sub_object_template = sub_objects_field.Templates.AddFieldSet(SUB_OBJECT_TEMPLATE, FIELD_TYPES, true);
            sub_object_template.AddField(OBJECT_TYPE, "", true, STRING_INTEGER_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);
            sub_object_template.AddField(CLASS, "", true, STRING_INTEGER_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);

            return ActionResult.Success;
        }

        /// <summary>
        /// This function is executed when the UI requests that the connector return a list of values for Builtin fields that inherit "IDropDownListBrowsableField" or "IButtonEditBrowsableField"
        /// </summary>
        /// <returns>ActionResult</returns>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            // Both browsable fields need the vault, so a client is created first. A false from
            // CreateClient returns Failed with no message added here.
            try
            {
                if (!_connector.CreateClient(context, connection_settings, out ClientWrapper client))
                {
                    return ActionResult.Failed;
                }
                using (client)
                {
                    switch (field_name)
                    {
                        // An empty value is replaced by the default before the list opens, so the
                        // form shows that entry as the current choice. Types are sorted by ID and
                        // shown as "ID - Name". For example, ID 5 named X becomes "5 - X", which
                        // TryGetIdFromDescriptor later splits back into 5.
                        case OBJECT_TYPE:
                            {
                                if (string.IsNullOrEmpty(field_value))
                                {
                                    field_value = DEFAULT_OBJECT_TYPE;
                                }

                                IEnumerable<ObjType> object_types = client.GetObjectTypes();
                                var object_type_descriptors = object_types
                                    .OrderBy(type => type.ID)
                                    .Select(type => $"{type.ID} - {type.Name}").ToList();
                                // The form's result becomes the action result. The chosen entry is
                                // written back to the caller through the ref parameter, which is
                                // passed here as the out argument.
                                return context.GetService<IFormTools>().ShowChooseFromListForm("Object Types", "Select an object type", object_type_descriptors, field_value, out field_value, "", context.OwnerWindowHandle);
                            }
                        case CLASS:
                            {
                                if (string.IsNullOrEmpty(field_value))
                                {
                                    field_value = DEFAULT_OBJECT_CLASS;
                                }

                                // Classes are listed per object type, so the Object Type builtin
                                // field must already hold a parsable value. Browsing Class while
                                // Object Type holds something like "abc" fails with a user
                                // message.
                                if (!TryGetIdFromDescriptor(current_field_set.BuiltinFields[OBJECT_TYPE].Value, out int object_type_id))
                                {
                                    context.Logger.LogWarning("A valid Object Type ID is required");
                                    context.LogUserErrorMessage("A valid Object Type ID is required");
                                    return ActionResult.Failed;
                                }

                                // Only the numeric type ID goes to the vault. The classes come
                                // back sorted by ID and in the same "ID - Name" form as the types,
                                // so the choice parses the same way.
                                IReadOnlyCollection<ObjectClass> object_classes = client.GetObjectClasses(object_type_id);
                                var object_class_descriptors = object_classes
                                    .OrderBy(@class => @class.ID)
                                    .Select(@class => $"{@class.ID} - {@class.Name}")
                                    .ToList();
                                return context.GetService<IFormTools>().ShowChooseFromListForm("Vault Classes", "Select a class", object_class_descriptors, field_value, out field_value, "", context.OwnerWindowHandle);
                            }
                    }
                }
                // Any other field name falls out of the switch; the client is still disposed by
                // the using block before NotImplemented is returned.
                return ActionResult.NotImplemented;
            }
            catch (Exception ex)
            {
                // Exceptions from the vault calls or the form are logged in full and shown to the
                // user by message only.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"Browse static field failed. Error={ex.Message}");
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// This function is executed when the UI requests that the connector return the upload fields available for custom fields.
        /// </summary>
        /// <returns>ActionResult</returns>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            try
            {
                // The top-level Sub Objects container, whose parent is the root, has no Class
                // field of its own, so custom fields are refused there. Every other field set,
                // including sets nested inside the container, continues and gets fields for its
                // own class.
                if (current_field_set.Name == SUB_OBJECTS && current_field_set.Parent == current_field_set.Root)
                {
                    context.Logger.LogInformation($"GetCustomUploadFields() is not supported in this field set");
                    return ActionResult.NotImplemented;
                }
                if (!_connector.CreateClient(context, connection_settings, out ClientWrapper client))
                {
                    return ActionResult.Failed;
                }
                using (client)
                {
                    context.Logger.LogInformation($"Getting Custom Fields");

                    // Reads the Class field of the current set, so the same method serves the main
                    // upload and each sub object; for example "1 - Other document" gives class 1.
                    if (!TryGetIdFromDescriptor(current_field_set.Fields[CLASS].Value, out int object_class_id))
                    {
                        context.Logger.LogWarning("A valid Class ID is required");
                        context.LogUserErrorMessage("A valid Class ID is required");
                        return ActionResult.Failed;
                    }
                    // The class supplies only the IDs of its associated properties. Names, data
                    // types and value-list flags come from the full property definition list,
                    // matched by ID below.
                    ExtendedObjectClass class_object_type = client.GetObjectClassById(object_class_id);
                    IEnumerable<PropertyDef> property_definitions = client.GetPropertyDefinitions();

                    // Add one field per class associated property
                    context.Logger.LogInformation($"Enumerating class associated properties");
                    foreach (AssociatedPropertyDef associated_property_def in class_object_type.AssociatedPropertyDefs)
                    {
                        // Linear search per associated property. An ID with no definition is
                        // logged and skipped rather than failing the whole list.
                        PropertyDef property_def = property_definitions.FirstOrDefault(p => p.ID == associated_property_def.PropertyDef);
                        if (property_def == null)
                        {
                            context.Logger.LogWarning($"Could not find property definition: Id={associated_property_def.PropertyDef}");
                            continue;
                        }

                        context.Logger.LogInformation($"Property: {property_def.Name} DataType: {property_def.DataType}");
                        string[] field_types = null;
                        // The data type picks the allowed field types, and the first entry becomes
                        // the default. Text gives String; Lookup gives Lookup, then Lookup By
                        // Display Value; Integer and Integer64 both give Integer. Any type not
                        // listed gets the full list, with String as the default.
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

                        // A name already present is left untouched, so calling again after the
                        // class changes only adds the new class's properties and keeps the
                        // existing ones. A class-required property is marked
                        // RequiredForDocumentTypeChange rather than Required. The last argument
                        // passes whether the property is based on a value list.
                        if (!custom_fields.Contains(property_def.Name))
                        {
                            ValueRequiredTypes value_required_type = associated_property_def.Required ? ValueRequiredTypes.RequiredForDocumentTypeChange : ValueRequiredTypes.None;
                            custom_fields.AddField(property_def.Name, "", true, field_types, field_types[0], 0, 0, value_required_type, property_def.BasedOnValueList);
                        }
                    }
                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // Any exception from the vault calls ends as Failed, with its message shown to the
                // user.
                context.LogUserErrorMessage($"GetCustomUploadFields Ex: {ex.Message}");
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Builds the property values for one new object from the class ID and the user's target
        /// fields. The class property comes first, then Single File Object when requested, then one
        /// value per non-ignored, non-empty field that names the title or a vault property.
        /// Exceptions from conversions or display-value lookups are not caught here; they reach the
        /// caller's handler.
        /// </summary>
        private static List<PropertyValue> GetPropertyValuesList(ILogger logger, ClientWrapper client, IEnumerable<PropertyDef> property_definitions, int class_id, bool single_file_document, IFieldsView<ITargetField> property_fields)
        {
            // Build up the list of properties that will be set on the uploaded document
            var property_value_list = new List<PropertyValue>();

            //Add Object Class (Required) property def 
            var object_class = new PropertyValue
            {
                PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefClass,
                TypedValue = new TypedValue
                {
                    DataType = MFDataType.Lookup,
                    Lookup = new Lookup()
                    {
                        Item = Convert.ToInt32(class_id),
                        Version = -1
                    }
                }
            };
            // Class is always the first entry, so even a form with no matching fields sends the
            // class.
            property_value_list.Add(object_class);

            // Only a true value adds the property. False omits it entirely instead of sending
            // false, so the Value assigned below always carries true. Sub objects always pass
            // false.
            if (single_file_document)
            {
                var single_file_document_type = new PropertyValue
                {
                    PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefSingleFileObject,
                    TypedValue = new TypedValue
                    {
                        DataType = MFDataType.Boolean,
                        Value = single_file_document             //true or false
                    }
                };
                property_value_list.Add(single_file_document_type);
            }

            // Iterates over the list of properties set by the user in the UI and adds each one
            // to the payload if the match a keyword in the M-Files document metadata.
            // "IgnoreProperty" checkboxes are also checked here
            foreach (ITargetField property in property_fields)
            {
                // Ignored fields and empty values are skipped before any name matching, so a
                // cleared value is never sent as a blank property.
                if (!property.IsIgnored && !string.IsNullOrEmpty(property.Value))
                {
                    // Set the title
                    if (property.Name == "Name or title")
                    {
                        // The title is matched by exact, case-sensitive name and mapped straight
                        // to the builtin title property, without consulting the property
                        // definitions.
                        var title_property = new PropertyValue
                        {
                            PropertyDef = (int)MFBuiltInPropertyDef.MFBuiltInPropertyDefNameOrTitle,
                            TypedValue = new TypedValue
                            {
                                DataType = MFDataType.Text,
                                Value = property.Value
                            }
                        };
                        property_value_list.Add(title_property);
                    }
                    else
                    {
                        logger.LogInformation($"Adding custom field: {property.Name}");
                        //Add the custom metadata
                        bool field_found = false;
                        // Names are compared ignoring case under the current culture, and the
                        // first matching definition is used. The break after adding stops the
                        // search there, so two definitions whose names differ only in case cannot
                        // both be set from one field.
                        foreach (PropertyDef property_def in property_definitions)
                        {
                            if (string.Equals(property.Name, property_def.Name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                logger.LogInformation($"ID: {property_def.ID} | Name: {property_def.Name} | DataType: {property_def.DataType}");
                                var property_value = new PropertyValue
                                {
                                    PropertyDef = property_def.ID
                                };
                                string new_property_value = property.Value;

                                // The vault data type, not the type the user picked, decides the
                                // conversion. The user's selected type only matters for lookups,
                                // where it chooses between ID and display-value resolution. Types
                                // without a case here, including Integer64, go to the default
                                // branch and are sent as Text.
                                switch (property_def.DataType)
                                {
                                    case MFDataType.Boolean:
                                        {
                                            // Boolean text goes through ConvertToBoolean, the same
                                            // conversion used for the Create Document and Single
                                            // File Document flags.
                                            bool new_value = new_property_value.ConvertToBoolean();
                                            logger.LogInformation($"Setting boolean field Value: {new_value}");
                                            property_value.TypedValue = new TypedValue { DataType = MFDataType.Boolean, Value = new_value };
                                        }
                                        break;
                                    case MFDataType.Float:
                                        {
                                            // Parsed with double.TryParse under the current
                                            // culture; a failed parse is logged as a warning
                                            // instead of throwing.
                                            bool result = double.TryParse(new_property_value, out double new_value);
                                            if (result)
                                            {
                                                logger.LogInformation($"Setting float field Value: {new_value}");
                                                property_value.TypedValue = new TypedValue { DataType = MFDataType.Float, Value = new_value };
                                            }
                                            else
                                            {
                                                logger.LogWarning("Couldn't parse float field Value: " + new_property_value);
                                            }
                                        }
                                        break;

                                    case MFDataType.Integer:
                                        {
                                            // Convert.ToInt32 throws on text that is not an
                                            // integer, such as "12a", and the exception leaves
                                            // this method; "42" becomes 42.
                                            int new_value = Convert.ToInt32(new_property_value);
                                            logger.LogInformation($"Setting integer field Value: {new_value}");
                                            property_value.TypedValue = new TypedValue { DataType = MFDataType.Integer, Value = new_value };
                                        }
                                        break;

                                    case MFDataType.Date:
                                        {
                                            // Values must be passed in the format "yyyy-mm-dd"
                                            string new_value = new_property_value.ConvertToDate().ToString("yyyy-MM-dd");
                                            logger.LogInformation("Setting date field Value: " + new_value);
                                            property_value.TypedValue = new TypedValue { DataType = MFDataType.Date, Value = new_value };
                                        }
                                        break;
                                    case MFDataType.Lookup:
                                        {
                                            // With Lookup By Display Value, the text is a
                                            // value-list item name resolved through the vault.
                                            // Otherwise the text itself is the item ID, so "17"
                                            // becomes item 17.
                                            if (property.SelectedType == LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE)
                                            {
                                                var lookup = FindPropertyLookupItemByDisplayValue(logger, client, property_def, new_property_value);
                                                logger.LogInformation("Setting lookup item = {ItemId}", lookup.Item);
                                                property_value.TypedValue = new TypedValue { DataType = MFDataType.Lookup, Lookup = lookup };
                                            }
                                            else
                                            {
                                                logger.LogInformation("Setting lookup field value = " + new_property_value);
                                                property_value.TypedValue = new TypedValue
                                                {
                                                    DataType = MFDataType.Lookup,
                                                    Lookup = new Lookup
                                                    {
                                                        Item = new_property_value.ConvertToInteger(),
                                                        Version = -1
                                                    }
                                                };
                                            }
                                        }
                                        break;
                                    case MFDataType.MultiSelectLookup:
                                        {
                                            if (property.SelectedType == MULTI_SELECT_LOOKUP_BY_DISPLAY_VALUE_FIELD_TYPE)
                                            {
                                                // Values are separated by "||"; empty entries are
                                                // dropped and each entry is trimmed, so "Red ||
                                                // Blue||" gives Red and Blue. Each name must exist
                                                // in the value list, or the lookup method throws.
                                                string[] display_values = new_property_value.Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToArray();
                                                var lookups = FindPropertyMultiLookupItemsByDisplayValue(logger, client, property_def, display_values);
                                                logger.LogInformation("Setting lookup items = {ItemIds}", string.Join(",", lookups.Select(x => x.Item)));
                                                property_value.TypedValue = new TypedValue { DataType = MFDataType.MultiSelectLookup, Lookups = lookups };
                                            }
                                            else
                                            {
                                                // The ID branch splits the same way, so "3||5" gives
                                                // lookups 3 and 5. The sequence is lazy: it is
                                                // enumerated once for the log line and again to
                                                // build the array.
                                                IEnumerable<string> lookups_ids = new_property_value
                                                    .Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries)
                                                    .Select(v => v.Trim());
                                                logger.LogInformation("Setting lookup field Value: " + string.Join(",", lookups_ids));

                                                property_value.TypedValue = new TypedValue
                                                {
                                                    DataType = MFDataType.MultiSelectLookup,
                                                    Lookups = lookups_ids.Select(
                                                        v => new Lookup
                                                        {
                                                            Item = v.ConvertToInteger(),
                                                            Version = -1
                                                        }
                                                    ).ToArray()
                                                };
                                            }
                                        }
                                        break;
                                    default:
                                        logger.LogInformation("Setting text field Value: " + new_property_value);
                                        // Text properties, and any data type without its own case,
                                        // are sent as Text holding the raw string.
                                        property_value.TypedValue = new TypedValue { DataType = MFDataType.Text, Value = new_property_value };
                                        break;
                                }
                                property_value_list.Add(property_value);
                                field_found = true;
                                break;
                            }
                        }
                        // A name that matches no property definition is only logged; the upload
                        // goes on without it.
                        if (!field_found)
                        {
                            logger.LogWarning("Class does not support the property: " + property.Name);
                        }
                    }
                }
            }
            return property_value_list;
        }

        /// <summary>
        /// Resolves one display name to a value-list item. It fetches the property's value list
        /// items and takes the first whose name equals the text, ignoring case. When none matches
        /// it throws, which aborts the whole property list and so the upload or sub-object creation
        /// that needed it.
        /// </summary>
        private static Lookup FindPropertyLookupItemByDisplayValue(
            ILogger logger, 
            ClientWrapper client, 
            PropertyDef property,
            string display_value)
        {
            logger.LogInformation("Fetching value list items for property '{Name}' (ValueList={ValueListId})", property.Name, property.ValueList);

            var value_list_items = client.GetValueListItems(property.ValueList, 1000);

            logger.LogDebug("Finding lookup item with display value '{DisplayValue}'", display_value);

            var value_list_item = value_list_items.FirstOrDefault(
                x => string.Equals(x.Name, display_value, StringComparison.CurrentCultureIgnoreCase)) ??
                throw new Exception($"Could not find lookup item with name '{display_value}'. PropertyName={property.Name}, ValueList={property.ValueList}");

            logger.LogDebug("Found lookup item. Id={Id}", value_list_item.ID);

            return new Lookup
            {
                Item = value_list_item.ID,
                Version = -1
            };
        }

        /// <summary>
        /// Same resolution as the single-value version, but the value list is fetched once for all
        /// names. Lookups come back in the order of display_values, and a repeated name yields a
        /// repeated item. The first name not found throws, so no partial list is returned.
        /// </summary>
        private static Lookup[] FindPropertyMultiLookupItemsByDisplayValue(
            ILogger logger, 
            ClientWrapper client,
            PropertyDef property,
            IReadOnlyList<string> display_values)
        {
            logger.LogInformation("Fetching value list items for property '{Name}' (ValueList={ValueListId})", property.Name, property.ValueList);

            var value_list_items = client.GetValueListItems(property.ValueList, 1000);

            var lookups = new List<Lookup>();
            foreach (var display_value in display_values)
            {
                logger.LogDebug("Finding lookup item with display value '{DisplayValue}'", display_value);

                var value_list_item = value_list_items.FirstOrDefault(
                    x => string.Equals(x.Name, display_value, StringComparison.CurrentCultureIgnoreCase)) ??
                    throw new Exception($"Could not find multi lookup item with name '{display_value}'. PropertyName={property.Name}, ValueList={property.ValueList}");

                logger.LogDebug("Found lookup item. Id={Id}", value_list_item.ID);

                lookups.Add(new Lookup
                {
                    Item = value_list_item.ID,
                    Version = -1
                });
            }

            return lookups.ToArray();
        }

        /// <summary>
        /// Creates one child object per active Sub Object field set and links each to parent when
        /// the parent's object type has an owner property. Returns true only when every set was
        /// processed. On any false return or exception, the finally block destroys the children
        /// created so far; deleting parent is left to the caller.
        /// </summary>
        private static bool CreateSubObjects(IContext context, ClientWrapper client, ObjectVersion parent, IEnumerable<IFieldSet> sub_object_field_sets)
        {
            // Stays true until the loop finishes, so every early return, including the validation
            // failures inside the loop, triggers cleanup in finally.
            bool remove_new_objects = true;
            List<ObjectVersion> created_objects = new List<ObjectVersion>();

            try
            {
                // All "Sub Objects" field sets inherit a "SubObject" template which restricts the allowed fields
                // to "Object Type" and "Class" in addition to any automatic fields defined at design time
                IEnumerable<ObjType> object_types = client.GetObjectTypes();

                // Object types are fetched once before the loop and reused to find the parent's
                // type for every child.
                foreach (IFieldSet sub_objects_field_set in sub_object_field_sets)
                {
                    // The connector base UI will always pass all field sets to the connector, even
                    // if it has been configured to show as hidden or disabled. Therefore, connectors
                    // must inspect the IFieldObject.IsIgnored property to determine the proper course
                    // of action.
                    if (((IFieldObject)sub_objects_field_set).IsIgnored)
                    {
                        context.Logger.LogDebug("Skipping ignored field set: Name='" + sub_objects_field_set.Name + "'");
                        continue;
                    }
                    // Field set templates is a feature of the connector base that allows connectors
                    // to provide functionality that can be added and removed via the Add/Remove
                    // Field Set functionality, but be restricted to a specific form and set of fields.
                    // It's a way to provide a form-rendering language, within the constraints allowed
                    // by the connector base UI. The template creates the (optional) structure and the
                    // "SubObject.gvfields" form definition limits the options. The user can still
                    // override disabled fields via the "Edit..." option on the Sub Objects field set.
                    if (sub_objects_field_set.Definition.TemplateName != SUB_OBJECT_TEMPLATE)
                    {
                        context.Logger.LogWarning("Skipping incorrectly configured field set, must be derrived from template 'Sub Object': Name='" + sub_objects_field_set.Name + "'");
                        continue;
                    }

                    context.Logger.LogInformation("Processing sub object field set '" + sub_objects_field_set.Name + "'");

                    // Each child needs both IDs. A bad value stops the whole batch at this set,
                    // and children from earlier sets are destroyed by the finally block.
                    if (!TryGetIdFromDescriptor(sub_objects_field_set.Fields[OBJECT_TYPE].Value, out int object_type_id))
                    {
                        context.Logger.LogWarning("A valid Object Type ID is required for sub object: FieldSetName='" + sub_objects_field_set.Name + "'");
                        context.LogUserErrorMessage("A valid Object Type ID is required for sub object: FieldSetName='" + sub_objects_field_set.Name + "'");
                        return false;
                    }
                    if (!TryGetIdFromDescriptor(sub_objects_field_set.Fields[CLASS].Value, out int object_class_id))
                    {
                        context.Logger.LogWarning("A valid Class ID is required for sub object: FieldSetName='" + sub_objects_field_set.Name + "'");
                        context.LogUserErrorMessage("A valid Class ID is required for sub object: FieldSetName='" + sub_objects_field_set.Name + "'");
                        return false;
                    }

                    client.GetObjectClassById(object_class_id);
                    IEnumerable<PropertyDef> property_definitions = client.GetPropertyDefinitions();

                    // Children take metadata from their own CustomFields. False is passed, so no
                    // single-file property is added for them.
                    List<PropertyValue> property_value_list = GetPropertyValuesList(context.Logger, client, property_definitions, object_class_id, false, sub_objects_field_set.CustomFields);
                    // The type looked up is the parent's, not the child's; its OwnerPropertyDef,
                    // when positive, is the property set on the child. A parent type absent from
                    // the list fails the batch.
                    ObjType current_object_type = object_types.FirstOrDefault(type => type.ID == parent.ObjVer.Type);
                    if (current_object_type == null)
                    {
                        context.Logger.LogWarning($"Could not find parent object type: ObjectTypeId={parent.ObjVer.Type}, FieldSetName='{sub_objects_field_set.Name}'");
                        context.LogUserErrorMessage($"Could not find parent object type: ObjectTypeId={parent.ObjVer.Type}, FieldSetName='{sub_objects_field_set.Name}'");
                        return false;
                    }
                    // Zero or less means no owner property, and the child is created without a
                    // link to the parent. Otherwise the property points at the parent's ID, so
                    // parent ID 120 gives a lookup to item 120.
                    if (current_object_type.OwnerPropertyDef > 0)
                    {
                        context.Logger.LogInformation($"Linking sub object to parent: OwnerPropertyDef={current_object_type.OwnerPropertyDef}, Value={parent.ObjVer.ID}");
                        PropertyValue ownerProperty = new PropertyValue
                        {
                            PropertyDef = current_object_type.OwnerPropertyDef,
                            TypedValue = new TypedValue
                            {
                                DataType = MFDataType.Lookup,
                                Lookup = new Lookup
                                {
                                    Item = parent.ObjVer.ID,
                                    Version = -1
                                }
                            }
                        };
                        property_value_list.Add(ownerProperty);
                    }

                    // The child is created from property values only; no file is attached to a sub
                    // object.
                    ObjectCreationInfo object_creation_info = new ObjectCreationInfo { PropertyValues = property_value_list.ToArray() };
                    ObjectVersion child = client.CreateObject(object_type_id, object_creation_info);
                    // Recorded right after creation so a later failure can destroy it.
                    created_objects.Add(child);
                }
                remove_new_objects = false;
                return true;
            }
            catch (Exception ex)
            {
                // An exception anywhere in the loop, such as an unmatched display value in a
                // child's fields, is logged and returns false, after which finally removes the
                // children.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Create sub object failed - " + ex.Message);
                return false;
            }
            finally
            {
                // Each destroy is tried separately and its exception only logged, so one failing
                // destroy does not stop the rest.
                if (remove_new_objects)
                {
                    // Because the create object call is disconnected, some caution is needed here.
                    // The create object call does not leave checked out objects, so the most appropriate
                    // thing to do is to destroy the document when creation fails.
                    context.Logger.LogWarning("Destroying created sub objects");
                    foreach (ObjectVersion child in created_objects)
                    {
                        try
                        {
                            client.DestroyObject(child.ObjVer.Type, child.ObjVer.ID);
                        }
                        catch(Exception ex)
                        {
                            context.Logger.LogWarning(ex, ex.ToString());
                        }
                    }
                }
            }
        }
        private static ActionResult UploadNewDocument(IContext context, ClientWrapper client, IFieldSet upload_field_set, string document_path, IDocumentReferenceCollection document_references)
        {
            // Both flags come from text values converted with ConvertToBoolean; their defaults are
            // "true".
            bool include_file = upload_field_set.Fields[CREATE_DOCUMENT].Value.ConvertToBoolean();
            bool single_file_document = upload_field_set.Fields[SINGLE_FILE_DOCUMENT].Value.ConvertToBoolean();
            // Get the object type UI's selection
            if (!TryGetIdFromDescriptor(upload_field_set.Fields[OBJECT_TYPE].Value, out int object_type_id))
            {
                context.Logger.LogWarning("A valid Object Type ID is required");
                context.LogUserErrorMessage("A valid Object Type ID is required");
                return ActionResult.Failed;
            }
            if (!TryGetIdFromDescriptor(upload_field_set.Fields[CLASS].Value, out int object_class_id))
            {
                context.Logger.LogWarning("A valid Class ID is required");
                context.LogUserErrorMessage("A valid Class ID is required");
                return ActionResult.Failed;
            }

            client.GetObjectClassById(object_class_id);
            IEnumerable<PropertyDef> property_definitions = client.GetPropertyDefinitions();

            // Property values are built before the file is opened, so a metadata conversion or
            // lookup error stops the upload before any file content is sent.
            List<PropertyValue> property_value_list = GetPropertyValuesList(context.Logger, client, property_definitions, object_class_id, single_file_document, upload_field_set.CustomFields);

            ObjectCreationInfo object_creation_info = new ObjectCreationInfo { PropertyValues = property_value_list.ToArray() };

            // When Create Document is false, no Files are set and document_path is not opened,
            // giving an object with metadata only.
            if (include_file)
            {
                context.Logger.LogInformation($"Opening file '{document_path}' for read");
                // The stream is closed right after the temporary upload and before CreateObject;
                // the object refers to the content only through the returned UploadInfo.
                using (FileStream file_stream_new = File.OpenRead(document_path))
                {
                    // This step uploads the caller provided file content into M-Files temporary upload storage
                    // and returns an object containing the fileid, itemid, and version for the item in the
                    // temporary storage.
                    UploadInfo upload = client.UploadTemporaryFile(file_stream_new, null);

                    // Associating the primary file to the document is performed by including an array of upload
                    // jobs in the object creation information object
                    object_creation_info.Files = new UploadInfo[] { upload };
                }
            }
            // Call M-Files to create the document within the M-Files vault
            ObjectVersion object_version = client.CreateObject(object_type_id, object_creation_info);

            // The ID and version reported to the caller are the ones CreateObject returned for the
            // new object.
            string object_id = object_version.ObjVer.ID.ToString();
            string version = object_version.ObjVer.Version.ToString();

            // Pass this information back to the calling DLL via the document_references parameter
            // Add each reference seperately using the document_references.Add method
            // The "Document ID" reference type is specifically for documents created either as primary content, or a new document
            document_references.Add(
                "ObjectId",
                "Document ID",
                object_id,
                object_id,
                object_id,
                DocumentReferenceTypes.DocumentId);

            document_references.Add(
                "ObjectTypeId",
                "Object Type ID",
                object_type_id.ToString(),
                object_type_id.ToString(),
                object_type_id.ToString(),
                DocumentReferenceTypes.None);

            document_references.Add(
                "Version",
                "Version",
                version,
                version,
                version,
                DocumentReferenceTypes.None
            );

            // Sub objects are created only after the references are added, and only when the
            // container is not ignored. A failure destroys the new document too and returns
            // Failed; an error during that destroy is just logged.
            if (!upload_field_set.FieldSets[SUB_OBJECTS].IsIgnored)
            {
                context.Logger.LogInformation($"Creating sub objects");
                if (!CreateSubObjects(context, client, object_version, upload_field_set.FieldSets[SUB_OBJECTS].FieldSets))
                {
                    try
                    {
                        context.Logger.LogWarning($"Creating sub objects failed, attempting to destroy document");
                        client.DestroyObject(object_version.ObjVer.Type, object_version.ObjVer.ID);
                    }
                    catch (Exception ex)
                    {
                        context.Logger.LogWarning(ex, ex.ToString());
                    }
                    return ActionResult.Failed;
                }
            }
            return ActionResult.Success;
        }
        /// <summary>
        /// Replaces the primary file of an existing object named by Parent Document, then checks
        /// the object in. Unlike Object Type and Class, Parent Document must be a bare integer:
        /// "42" works, while "42 - Name" fails the TryParse. Metadata fields are not applied on
        /// this path; only the file changes.
        /// </summary>
        private static ActionResult UploadDocumentRevision(IContext context, ClientWrapper client, IFieldSet field_set, string document_path, IDocumentReferenceCollection document_references)
        {
            // Get the parent vault object Id and class Id from UI
            if (!int.TryParse(field_set.BuiltinFields[PARENT_DOCUMENT].Value, out int object_id))
            {
                string parent_document_value = field_set.BuiltinFields[PARENT_DOCUMENT].Value;
                context.Logger.LogWarning($"Parent Document is not a valid number: Value={parent_document_value}");
                context.LogUserErrorMessage($"Parent Document is not a valid number: Value={parent_document_value}");
                return ActionResult.Failed;
            }
            // Get the object type UI's selection
            if (!TryGetIdFromDescriptor(field_set.BuiltinFields[OBJECT_TYPE].Value, out int object_type_id))
            {
                context.Logger.LogWarning("A valid Object Type ID is required");
                context.LogUserErrorMessage("A valid Object Type ID is required");
                return ActionResult.Failed;
            }
            if (!TryGetIdFromDescriptor(field_set.BuiltinFields[CLASS].Value, out int object_class_id))
            {
                context.Logger.LogWarning("A valid Class ID is required");
                context.LogUserErrorMessage("A valid Class ID is required");
                return ActionResult.Failed;
            }

            ObjectVersion object_version;
            // Records whether this method did the checkout, so the upload error path checks in
            // only what it checked out.
            var checked_out_here = false;
            // Check out the document for subsequent editing
            try
            {
                // Get the latest object version. To override the behavior to return the latest object, use "SetVersion" and specify a specific item version
                object_version = client.GetLatestVersion(object_type_id, object_id);
                // A document already checked out to the current user is used as is. One checked
                // out to someone else fails at once. Otherwise the latest version is checked out
                // here. The check-in further down runs in both successful cases, including for a
                // document that was already checked out before this call.
                if (object_version.ObjectCheckedOutToThisUser)
                {
                    context.Logger.LogInformation($"Document is checked out to current user, getting object info: Id={object_id}");
                    context.Logger.LogInformation($"Version = {object_version.ObjVer.Version}");
                }
                else
                {
                    if (object_version.ObjectCheckedOut)
                    {
                        context.Logger.LogWarning($"Parent document is checked out to another user");
                        context.LogUserErrorMessage($"Parent document is checked out to another user");
                        return ActionResult.Failed;
                    }
                    object_version = client.CheckOutLatest(object_type_id, object_id);
                    checked_out_here = true;
                    context.Logger.LogInformation($"Version = {object_version.ObjVer.Version}");
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Check-out document error - " + ex.Message);
                return ActionResult.Failed;
            }

            // Get the file id of the primary object file, this is required for some calls. A
            // document with no files gives null here, which fails inside the upload block below.
            ObjectFile file = object_version.Files.FirstOrDefault();

            // Upload file content to M-Files and associate it to the document
            try
            {
                context.Logger.LogInformation($"Opening file '{document_path}' for read");
                // The file is opened after checkout, so an unreadable path lands in the catch
                // below, which checks in a document this method checked out.
                using (FileStream file_stream_new = File.OpenRead(document_path))
                {
                    string new_file_extension = Path.GetExtension(document_path).Substring(1);
                    // Path.GetExtension keeps the dot, so ".pdf" becomes "pdf" after Substring(1)
                    // for a case-insensitive compare with the stored extension. A matching
                    // extension replaces the content of the existing file ID. A different one goes
                    // through a temporary upload, passing the object title, and then
                    // UpdateFileInfoLatest on the same file ID.
                    if (string.Equals(file.Extension, new_file_extension, StringComparison.CurrentCultureIgnoreCase))
                    {
                        object_version = client.UploadFileContentLatest(object_type_id, object_id, file.ID, file_stream_new);
                    }
                    else
                    {
                        UploadInfo upload = client.UploadTemporaryFile(file_stream_new, object_version.Title);
                        object_version = client.UpdateFileInfoLatest(object_type_id, object_id, file.ID, upload);
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Upload file error - " + ex.Message);
                // A document checked out above is checked in again, so it is not left locked.
                if (checked_out_here)
                {
                    try
                    {
                        client.CheckInLatest(object_type_id, object_id);
                    }
                    catch (Exception check_in_ex)
                    {
                        context.Logger.LogWarning(check_in_ex, check_in_ex.ToString());
                    }
                }
                return ActionResult.Failed;
            }

            // Check-in the document if there are any errors at this stage then alert the user
            try
            {
                // Check-in runs whether or not the checkout happened here. A failure is reported
                // and returns Failed, with no retry or further cleanup.
                object_version = client.CheckInLatest(object_type_id, object_id);
                context.Logger.LogInformation($"Version = {object_version.ObjVer.Version}");
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Check-in document error - " + ex.Message);
                return ActionResult.Failed;
            }

            // Pass this information back to the calling DLL via the document_references parameter
            // Add each reference seperately using the document_references.Add method
            // The "Document ID" reference type is specifically for documents created either as primary content, or a new document
            string new_object_id = object_id.ToString();
            // The version reported is the one returned by check-in, not the one from the upload
            // step.
            string new_version = object_version.ObjVer.Version.ToString();
            document_references.Add(
                "ObjectId",
                "Document ID",
                new_object_id,
                new_object_id,
                new_object_id,
                DocumentReferenceTypes.DocumentId
            );

            document_references.Add(
                "ObjectTypeId",
                "Object Type ID",
                object_type_id.ToString(),
                object_type_id.ToString(),
                object_type_id.ToString(),
                DocumentReferenceTypes.None
            );

            document_references.Add(
                "Version",
                "Version",
                new_version,
                new_version,
                new_version,
                DocumentReferenceTypes.None
            );

            // Unlike a new upload, the revision path also reports the ID of the file that was
            // replaced or updated.
            document_references.Add(
                "FileId",
                "File ID",
                file.ID.ToString(),
                file.ID.ToString(),
                file.ID.ToString(),
                DocumentReferenceTypes.None
            );
            return ActionResult.Success;
        }
        /// <summary>
        /// Reads the numeric part of an "ID - Name" descriptor. The text is split at the first " -
        /// " only, so "12 - A - B" yields "12" and gives 12, and a bare "7" gives 7. Null, empty,
        /// or "Doc - 3" return false with id set to 0.
        /// </summary>
        private static bool TryGetIdFromDescriptor(string descriptor, out int id)
        {
            string id_string = descriptor?.Split(new string[] { " - " }, 2, StringSplitOptions.None).FirstOrDefault();
            if (!string.IsNullOrEmpty(id_string) && int.TryParse(id_string, out id))
            {
                return true;
            }
            id = 0;
            return false;
        }

        /// <summary>
        /// This function is executed when the UI requests that the connector uploads a document to the target system
        /// </summary>
        /// <returns>ActionResult</returns>
        public ActionResult UploadDocument(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            IDocumentInfo document_info)
        {
            // Every failure path, including exceptions thrown out of the helpers, ends here as
            // Failed. The using block disposes the client whichever branch runs.
            try
            {
                if (!_connector.CreateClient(context, connection_settings, out ClientWrapper client))
                {
                    return ActionResult.Failed;
                }
                using (client)
                {
                    // A non-empty Parent Document selects the revision path. Create Document,
                    // Single File Document and Sub Objects only matter on the new-object path.
                    if (!string.IsNullOrEmpty(upload_field_set.BuiltinFields[PARENT_DOCUMENT].Value))
                    {
                        return UploadDocumentRevision(context, client, upload_field_set, document_path, document_references);
                    }
                    else
                    {
                        return UploadNewDocument(context, client, upload_field_set, document_path, document_references);
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"UploadDocument Ex: {ex.Message}");
                return ActionResult.Failed;
            }
        }
    }
}
